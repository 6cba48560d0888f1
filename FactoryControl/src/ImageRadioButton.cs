/*
 * Adds a geometry and its display size to RadioButton as dependency properties. No default style
 * key is set, so it takes RadioButton's default style unless another style is applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FactoryControl
{
	public class ImageRadioButton : RadioButton
	{
		public static readonly DependencyProperty ImageProperty =
			DependencyProperty.Register("Image", typeof(Geometry), typeof(ImageRadioButton));

		/// <summary>
		/// Width and height each default to 15.0 and bind one-way by default.
		/// </summary>
		public static readonly DependencyProperty ImageWidthProperty =
			DependencyProperty.Register("ImageWidth", typeof(double), typeof(ImageRadioButton), new PropertyMetadata(15.0));

		public static readonly DependencyProperty ImageHeightProperty =
			DependencyProperty.Register("ImageHeight", typeof(double), typeof(ImageRadioButton), new PropertyMetadata(15.0));

		public Geometry Image
		{
			get { return (Geometry)GetValue(ImageProperty); }
			set { SetValue(ImageProperty, value); }
		}

		public double ImageWidth
		{
			get { return (double)GetValue(ImageWidthProperty); }
			set { SetValue(ImageWidthProperty, value); }
		}

		public double ImageHeight
		{
			get { return (double)GetValue(ImageHeightProperty); }
			set { SetValue(ImageHeightProperty, value); }
		}
	}
}
