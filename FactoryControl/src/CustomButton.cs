/*
 * Extends Button with seven extra values held as dependency properties that a style or template
 * can bind to: a width and height, a default and a selected drawing image, a default and a
 * selected brush, and a text. Each one is registered with BindsTwoWayByDefault, so a binding on it
 * writes back to its source unless a Mode is given. The static constructor makes WPF look up the
 * default style under this class's own key instead of Button's. The wrappers only call GetValue
 * and SetValue, so no code runs when a value changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FactoryControl
{
	public class CustomButton : Button
	{
		/// <summary>
		/// Starts at 0.0 and is separate from the inherited Width; the class itself never copies
		/// one into the other.
		/// </summary>
		public static readonly DependencyProperty WidthValueProperty =
			DependencyProperty.Register("WidthValue", typeof(double), typeof(CustomButton),
				new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty HeightValueProperty =
			DependencyProperty.Register("HeightValue", typeof(double), typeof(CustomButton),
				new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Defaults to null, so both images are empty until one is assigned.
		/// </summary>
		public static readonly DependencyProperty DefaultImageProperty =
			DependencyProperty.Register("DefaultImage", typeof(DrawingImage), typeof(CustomButton),
				new FrameworkPropertyMetadata(default(DrawingImage), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty SelectedImageProperty =
			DependencyProperty.Register("SelectedImage", typeof(DrawingImage), typeof(CustomButton),
				new FrameworkPropertyMetadata(default(DrawingImage), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Both brushes start as the shared Brushes.White instance, which is frozen and cannot be
		/// modified in place.
		/// </summary>
		public static readonly DependencyProperty DefaultBrushProperty =
			DependencyProperty.Register("DefaultBrush", typeof(Brush), typeof(CustomButton),
				new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty SelectedBrushProperty =
			DependencyProperty.Register("SelectedBrush", typeof(Brush), typeof(CustomButton),
				new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty ContentTextProperty =
			DependencyProperty.Register("ContentText", typeof(string), typeof(CustomButton),
				new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Without this override the control would take Button's default style and ignore a style
		/// keyed to CustomButton.
		/// </summary>
		static CustomButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomButton),
				new FrameworkPropertyMetadata(typeof(CustomButton)));
		}
		public double WidthValue
		{
			get { return (double)GetValue(WidthValueProperty); }
			set { SetValue(WidthValueProperty, value); }
		}
		public double HeightValue
		{
			get { return (double)GetValue(HeightValueProperty); }
			set { SetValue(HeightValueProperty, value); }
		}

		public DrawingImage DefaultImage
		{
			get { return (DrawingImage)GetValue(DefaultImageProperty); }
			set { SetValue(DefaultImageProperty, value); }
		}

		public DrawingImage SelectedImage
		{
			get { return (DrawingImage)GetValue(SelectedImageProperty); }
			set { SetValue(SelectedImageProperty, value); }
		}
		public Brush DefaultBrush
		{
			get { return (Brush)GetValue(DefaultBrushProperty); }
			set { SetValue(DefaultBrushProperty, value); }
		}

		public Brush SelectedBrush
		{
			get { return (Brush)GetValue(SelectedBrushProperty); }
			set { SetValue(SelectedBrushProperty, value); }
		}

		public string ContentText
		{
			get { return (string)GetValue(ContentTextProperty); }
			set { SetValue(ContentTextProperty, value); }
		}
	}
}
