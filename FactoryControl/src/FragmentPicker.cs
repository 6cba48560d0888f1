/*
 * A Slider whose template holds two inner sliders marking the ends of a range, a rectangle filling
 * the span between them, and a grid whose first two columns place that rectangle. Every move of
 * either inner slider recomputes the column widths from the slider values and ActualWidth, and so
 * do Loaded and each width change. A move that would shrink the span to 10 pixels or less is
 * undone. The control's own Value follows the mouse while the left button is held, and each inner
 * move raises a bubbling routed event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Shapes;

namespace FactoryControl
{
	public class FragMentPicker : Slider
	{
		/// <summary>
		/// Template parts found by name in OnApplyTemplate; they stay null until the template is
		/// applied.
		/// </summary>
		public Slider _sliderLeft;
		public Rectangle _rectangle;

		public Slider _sliderRight;
		public Grid _gridLayout;
		public Slider _sliderActual;
		public static readonly DependencyProperty BeginValueProperty =
			DependencyProperty.Register("BeginValue",
			typeof(double), typeof(FragMentPicker), new FrameworkPropertyMetadata(0.0,
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnBeginValuePropertyChanged));

		public static readonly DependencyProperty EndValueProperty =
			DependencyProperty.Register("EndValue",
			typeof(double), typeof(FragMentPicker), new FrameworkPropertyMetadata(0.0,
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty ActulaValueProperty =
			DependencyProperty.Register("ActulaValue",
			typeof(double), typeof(FragMentPicker), new FrameworkPropertyMetadata(0.0,
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		private static void OnBeginValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{

			(d as FragMentPicker).OnBeginValueChanged((double)e.OldValue, (double)e.NewValue);

		}
		private void OnBeginValueChanged(double oldValue, double newValue)
		{

		}


		public double BeginValue
		{
			get { return (double)GetValue(BeginValueProperty); }
			set { SetValue(BeginValueProperty, value); }
		}
		public double EndValue
		{
			get { return (double)GetValue(EndValueProperty); }
			set { SetValue(EndValueProperty, value); }
		}
		public double ActulaValue
		{
			get { return (double)GetValue(ActulaValueProperty); }
			set { SetValue(ActulaValueProperty, value); }
		}
		/// <summary>
		/// May stay true if the button is released outside the control; the LeftButton check in
		/// OnMouseMove stops Value from moving once the button is up.
		/// </summary>
		private bool IsMouseDown = false;
		/// <summary>
		/// Raised after every ValueChanged of the left inner slider, including a rejected move,
		/// with this control as source and plain RoutedEventArgs.
		/// </summary>
		public static readonly RoutedEvent SliderLeft_ValueChangedEvent =
			EventManager.RegisterRoutedEvent(
			name: "SliderLeft_ValueChangedEvent",
			routingStrategy: RoutingStrategy.Bubble,
			handlerType: typeof(RoutedPropertyChangedEventArgs<double>),
			ownerType: typeof(FragMentPicker));

		public static readonly RoutedEvent SliderRigth_ValueChangedEvent =
			EventManager.RegisterRoutedEvent(
			name: "SliderRigth_ValueChangedEvent",
			routingStrategy: RoutingStrategy.Bubble,
			handlerType: typeof(RoutedPropertyChangedEventArgs<double>),
			ownerType: typeof(FragMentPicker));
		static FragMentPicker()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(FragMentPicker),
				new FrameworkPropertyMetadata(typeof(FragMentPicker)));
		}
		/// <summary>
		/// Layout is applied on Loaded because ActualWidth is still 0 before the first layout pass.
		/// </summary>
		public FragMentPicker()
		{
			this.Loaded += FragMentPicker_Loaded;
		}

		private void FragMentPicker_Loaded(object sender, RoutedEventArgs e)
		{
			ApplyValuesChanges();
		}

		/// <summary>
		/// Only width matters here because every computed column width is a fraction of
		/// ActualWidth.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{

			if (sizeInfo.WidthChanged)
			{
				ApplyValuesChanges();
			}
			base.OnRenderSizeChanged(sizeInfo);
		}

		/// <summary>
		/// Scales both inner values by this control's Maximum, so the inner sliders must share its
		/// range. Example: with ActualWidth 200, Maximum 100, left 20 and right 60, the widths are
		/// 40 and 120 and the middle is 80. Column 0 becomes 40 px, and column 1 and the rectangle
		/// become 80 px. With right at 24 the middle is 8, so the method returns false and leaves
		/// the layout unchanged.
		/// </summary>
		private bool ApplyValuesChanges()
		{
			if (this.Maximum == 0) { return false; }
			if (this._sliderLeft == null || this._sliderRight == null) { return false; }
			var valueLeft = this._sliderLeft.Value;
			var valueRight = this._sliderRight.Value;

			var leftWidth = this.ActualWidth * (valueLeft / this.Maximum);
			var rightWidth = this.ActualWidth * (valueRight / this.Maximum);
			var middleWidth = rightWidth - leftWidth;
			// A right value of 0 or a span of 10 px or less is rejected. middleWidth is negative
			// when the handles cross, so crossing is rejected too.
			if (rightWidth == 0 || middleWidth <= 10)
			{

				return false;
			}
			else
			{
				_rectangle.Width = middleWidth;

				_gridLayout.ColumnDefinitions[0].Width = new GridLength(leftWidth);
				_gridLayout.ColumnDefinitions[1].Width = new GridLength(middleWidth);
				return true;
			}
		}
		private Thumb thumbLeft;
		private Thumb thumbRight;
		/// <summary>
		/// The template must contain elements named SliderLeft, SliderRight and SliderActual, each
		/// a Slider, since they are used directly below.
		/// </summary>
		public override void OnApplyTemplate()
		{
			this._sliderLeft = this.Template.FindName("SliderLeft", this) as Slider;
			this._rectangle = this.Template.FindName("Rectangle", this) as Rectangle;
			this._sliderRight = this.Template.FindName("SliderRight", this) as Slider;
			this._gridLayout = this.Template.FindName("GridLayout", this) as Grid;
			this._sliderActual = this.Template.FindName("SliderActual", this) as Slider;
			// The inner sliders' templates are built here so that PART_Track can be found and its
			// Thumb read; before ApplyTemplate their visual trees may not exist.
			_sliderLeft.ApplyTemplate();
			_sliderRight.ApplyTemplate();
			var trackLeft = this._sliderLeft.Template.FindName("PART_Track", this._sliderLeft) as Track;
			var trackRight = this._sliderRight.Template.FindName("PART_Track", this._sliderRight) as Track;
			thumbLeft = trackLeft.Thumb;
			thumbRight = trackRight.Thumb;

			this._sliderLeft.ValueChanged += SliderLeft_ValueChanged;
			this._sliderRight.ValueChanged += SliderRight_ValueChanged;
			this._sliderActual.ValueChanged += _sliderActual_ValueChanged;
			thumbLeft.PreviewMouseDown += ThumbLeft_PreviewMouseDown;
			thumbRight.PreviewMouseDown += ThumbLeft_PreviewMouseDown;
			base.OnApplyTemplate();
		}

		private void ThumbLeft_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{

		}

		/// <summary>
		/// Maps the press position linearly onto Value: a press at x = 50 on a 200 px control with
		/// Maximum 100 sets Value to 25. Minimum is not used, so the mapping assumes it is 0.
		/// </summary>
		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			IsMouseDown = true;

			var point = e.GetPosition(this);
			this.Value = point.X / this.ActualWidth * this.Maximum;
			base.OnPreviewMouseLeftButtonDown(e);
		}

		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			IsMouseDown = false;
			base.OnPreviewMouseLeftButtonUp(e);
		}

		/// <summary>
		/// Follows the pointer only between a left press on this control and the button's release.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (IsMouseDown && e.LeftButton == MouseButtonState.Pressed)
			{
				var point = e.GetPosition(this);
				this.Value = point.X / this.ActualWidth * this.Maximum;
			}
			base.OnMouseMove(e);
		}

		private void _sliderActual_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{

		}

		/// <summary>
		/// If the new position is rejected, the drag is cancelled and the handle goes back to its
		/// old value; the routed event is still raised either way.
		/// </summary>
		private void SliderRight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// The handler is detached while OldValue is restored so that the reset does not
			// re-enter this method and run ApplyValuesChanges again.
			if (!ApplyValuesChanges() && thumbRight != null)
			{
				thumbRight.CancelDrag();
				this._sliderRight.ValueChanged -= SliderRight_ValueChanged;
				this._sliderRight.Value = e.OldValue;
				this._sliderRight.ValueChanged += SliderRight_ValueChanged;
			}
			RoutedEventArgs args = new RoutedEventArgs(SliderRigth_ValueChangedEvent, this);
			this.RaiseEvent(args);
		}

		private void SliderLeft_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Same rollback as for the right handle: cancel the drag, detach the handler, restore
			// OldValue, then reattach.
			if (!ApplyValuesChanges() && thumbLeft != null)
			{
				thumbLeft.CancelDrag();
				this._sliderLeft.ValueChanged -= SliderLeft_ValueChanged;
				this._sliderLeft.Value = e.OldValue;
				this._sliderLeft.ValueChanged += SliderLeft_ValueChanged;
			}
			RoutedEventArgs args = new RoutedEventArgs(SliderLeft_ValueChangedEvent, this);
			this.RaiseEvent(args);
		}

		/// <summary>
		/// CLR wrapper so handlers can be attached with += or in XAML; they are stored on this
		/// element for the left-handle event.
		/// </summary>
		public event RoutedEventHandler CustomSliderLeft_ValueChanged
		{
			add
			{
				this.AddHandler(SliderLeft_ValueChangedEvent, value);
			}
			remove
			{
				this.RemoveHandler(SliderLeft_ValueChangedEvent, value);
			}
		}
		public event RoutedEventHandler CustomSliderRight_ValueChanged
		{
			add
			{
				this.AddHandler(SliderRigth_ValueChangedEvent, value);
			}
			remove
			{
				this.RemoveHandler(SliderRigth_ValueChangedEvent, value);
			}
		}
	}
}
