/*
 * Extends ToggleButton with the same extra values as the other custom buttons plus two corner
 * radii, and drives visual states from its checked state. When loaded it jumps to OpenLoaded or
 * CloseLoaded to match IsChecked, and each later check or uncheck moves it to Open or Close. All
 * state changes go through ElementBase.GoToState without transitions, so a template must define
 * these state names for anything visible to change.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace FactoryControl
{
	public class CustomToggleButton : ToggleButton
	{
		public static readonly DependencyProperty WidthValueProperty =
			DependencyProperty.Register("WidthValue", typeof(double), typeof(CustomToggleButton),
				new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty HeightValueProperty =
			DependencyProperty.Register("HeightValue", typeof(double), typeof(CustomToggleButton),
				new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty DefaultImageProperty =
			DependencyProperty.Register("DefaultImage", typeof(DrawingImage), typeof(CustomToggleButton),
				new FrameworkPropertyMetadata(default(DrawingImage), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty SelectedImageProperty =
			DependencyProperty.Register("SelectedImage", typeof(DrawingImage), typeof(CustomToggleButton),
				new FrameworkPropertyMetadata(default(DrawingImage), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Unlike the other properties, DefaultBrush uses plain PropertyMetadata, so bindings to it
		/// are one-way unless a Mode is given.
		/// </summary>
		public static readonly DependencyProperty DefaultBrushProperty =
			DependencyProperty.Register("DefaultBrush", typeof(Brush), typeof(CustomToggleButton),
				new PropertyMetadata(Brushes.White));

		public static readonly DependencyProperty SelectedBrushProperty =
			DependencyProperty.Register("SelectedBrush", typeof(Brush), typeof(CustomToggleButton),
				new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty ContentTextProperty =
			DependencyProperty.Register("ContentText", typeof(string), typeof(CustomToggleButton),
				new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// ElementBase.Property strips "Property" from the name, so this registers "CornerRadius"
		/// with 10 on every corner; the CLR wrapper below must keep that name for XAML to reach it.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty = ElementBase.Property<CustomToggleButton, CornerRadius>("CornerRadiusProperty", new CornerRadius(10.0));
		/// <summary>
		/// Registered as "BorderCornerRadius", defaulting to 12 on every corner.
		/// </summary>
		public static readonly DependencyProperty BorderCornerRadiusProperty = ElementBase.Property<CustomToggleButton, CornerRadius>("BorderCornerRadiusProperty", new CornerRadius(12.0));
		public CustomToggleButton()
		{
			// Loaded can fire again when the control re-enters the visual tree, and the state is
			// re-synced each time. IsChecked.Value requires IsChecked to be true or false at that
			// point; a null (indeterminate) value throws InvalidOperationException.
			Loaded += delegate (object sender, RoutedEventArgs e)
			{
				ElementBase.GoToState(this, IsChecked.Value ? "OpenLoaded" : "CloseLoaded");
			};
		}

		public CornerRadius CornerRadius
		{
			get
			{
				return (CornerRadius)GetValue(CornerRadiusProperty);
			}
			set
			{
				SetValue(CornerRadiusProperty, value);
			}
		}
		public CornerRadius BorderCornerRadius
		{
			get
			{
				return (CornerRadius)GetValue(BorderCornerRadiusProperty);
			}
			set
			{
				SetValue(BorderCornerRadiusProperty, value);
			}
		}
		/// <summary>
		/// Keys the default style to this type so ToggleButton's own style is not used.
		/// </summary>
		static CustomToggleButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomToggleButton),
				new FrameworkPropertyMetadata(typeof(CustomToggleButton)));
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

		/// <summary>
		/// ToggleButton has already set IsChecked before calling this. The visual state is switched
		/// before base raises Checked, so Checked handlers see the new state.
		/// </summary>
		protected override void OnChecked(RoutedEventArgs e)
		{
			ElementBase.GoToState(this, "Open");
			base.OnChecked(e);
		}

		protected override void OnUnchecked(RoutedEventArgs e)
		{
			// Same order as OnChecked: visual state first, then the Unchecked event.
			ElementBase.GoToState(this, "Close");
			base.OnUnchecked(e);
		}
	}
}
