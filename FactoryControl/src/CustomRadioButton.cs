/*
 * Extends RadioButton with the same seven extra values as CustomButton: a size pair, two drawing
 * images, two brushes and a text. They are dependency properties that bind two-way by default.
 * Checking and group behaviour come unchanged from RadioButton, and nothing here reacts to the
 * values. The static constructor keys the default style to CustomRadioButton, so the control looks
 * for its own theme style rather than RadioButton's.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FactoryControl
{
	public class CustomRadioButton : RadioButton
	{
		/// <summary>
		/// Defaults to 0.0; setting it does not affect the inherited Width or layout unless a
		/// template uses it.
		/// </summary>
		public static readonly DependencyProperty WidthValueProperty =
			DependencyProperty.Register("WidthValue", typeof(double), typeof(CustomRadioButton),
				new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty HeightValueProperty =
			DependencyProperty.Register("HeightValue", typeof(double), typeof(CustomRadioButton),
				new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// DefaultImage and SelectedImage stay null until set, so a template showing them renders
		/// nothing by default.
		/// </summary>
		public static readonly DependencyProperty DefaultImageProperty =
			DependencyProperty.Register("DefaultImage", typeof(DrawingImage), typeof(CustomRadioButton),
				new FrameworkPropertyMetadata(default(DrawingImage), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty SelectedImageProperty =
			DependencyProperty.Register("SelectedImage", typeof(DrawingImage), typeof(CustomRadioButton),
				new FrameworkPropertyMetadata(default(DrawingImage), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty DefaultBrushProperty =
			DependencyProperty.Register("DefaultBrush", typeof(Brush), typeof(CustomRadioButton),
				new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty SelectedBrushProperty =
			DependencyProperty.Register("SelectedBrush", typeof(Brush), typeof(CustomRadioButton),
				new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>
		/// Defaults to an empty string rather than null, and is a separate value from the inherited
		/// Content.
		/// </summary>
		public static readonly DependencyProperty ContentTextProperty =
			DependencyProperty.Register("ContentText", typeof(string), typeof(CustomRadioButton),
				new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>
		/// The override is per type, so every instance picks up the style keyed to
		/// CustomRadioButton.
		/// </summary>
		static CustomRadioButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomRadioButton),
				new FrameworkPropertyMetadata(typeof(CustomRadioButton)));
		}
		/// <summary>
		/// Bindings, styles and XAML set the value through SetValue directly and bypass this
		/// setter, so logic added here would not run for them.
		/// </summary>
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
