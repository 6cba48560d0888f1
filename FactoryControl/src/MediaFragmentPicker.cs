/*
 * Extends Slider into a range picker. Its template supplies two inner sliders marking a segment's
 * start and end, a middle thumb that drags the whole segment, a grid whose columns are resized to
 * draw it, and a further slider whose value feeds ActulaValue. OnApplyTemplate must run first to
 * find these parts and hook their events. After that, load, width changes, end-slider moves and
 * middle drags all go through ApplyValuesChanges, which converts slider values to pixels. The
 * outer Slider's own Value is set from the mouse position and mirrored into ActulaValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FactoryControl
{
    public class MediaFragmentPicker : Slider
    {
        /// <summary>
        /// Template parts are found by name in OnApplyTemplate and stay null until a template is
        /// applied.
        /// </summary>
        private Slider _sliderLeft;
        private Thumb _thumbMiddle;
        private Slider _sliderRight;
        private Grid _gridLayout;
        private Slider _ellipse;

        static MediaFragmentPicker()
        {
            // Each property defaults to 0.0 and binds two-way by default, so a plain binding
            // writes changes back to its source.
            BeginValueProperty = DependencyProperty.Register("BeginValue", typeof(double), typeof(MediaFragmentPicker),
                 new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(MediaFragmentPicker),
                 new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            ActulaValueProperty = DependencyProperty.Register("ActulaValue", typeof(double), typeof(MediaFragmentPicker),
                 new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            // Makes the control look up a default style keyed by its own type instead of Slider's,
            // and that style's template must provide the named parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MediaFragmentPicker), new FrameworkPropertyMetadata(typeof(MediaFragmentPicker)));
        }

        public MediaFragmentPicker()
        {
            Loaded += MediaFragmentPicker_Loaded;
        }

        private void MediaFragmentPicker_Loaded(object sender, RoutedEventArgs e)
        {
            // Lays out the segment once the control has a real ActualWidth.
            ApplyValuesChanges();
        }

        #region //依赖属性注册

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

        public static readonly DependencyProperty BeginValueProperty;
        public static readonly DependencyProperty EndValueProperty;
        public static readonly DependencyProperty ActulaValueProperty;

        #endregion

        #region //在宽度发生变化时,绘制layout

        /// <summary>
        ///  根据left,middle,right,值 修改 layout
        /// </summary>
        private bool ApplyValuesChanges()
        {
            // Guards the divisions below, and returning false here also makes the value-changed
            // handlers revert their slider.
            if (this.Maximum==0)
            {
                return false;
            }

            double valueLeft = _sliderLeft.Value;
            double valueRight = _sliderRight.Value;

            // Values map linearly to pixels against Maximum alone. With ActualWidth 340, Maximum
            // 100, left 20 and right 25, leftWidth is 68, rightWidth 85 and middleWidth 17, which
            // passes the check.
            double leftWidth = ActualWidth * (valueLeft / Maximum);
            double rightWidth = ActualWidth * (valueRight / Maximum);
            double middleWidth = rightWidth - leftWidth;
            // 长度不能小于17个像素
            if (rightWidth!=0&& middleWidth < 17 )
            {
                return false;
            }
            _thumbMiddle.Width = middleWidth;
            // Column 1 offsets the segment by the left width and column 2 holds the segment, so
            // the template's grid needs at least three columns.
            _gridLayout.ColumnDefinitions[1].Width = new GridLength(leftWidth);
            _gridLayout.ColumnDefinitions[2].Width = new GridLength(middleWidth);

            return true;
        }

        #endregion

        //在加载完成模板的时候注册几个控件的事件
        public override void OnApplyTemplate()
        {
            // The template must contain Slider parts named ThumbLeft, ThumbRight and Ellipse, a
            // Thumb named ThumbMiddle and a Grid named GridLayout, because handlers are attached
            // to all of them right after lookup.
            _sliderLeft = Template.FindName("ThumbLeft", this) as Slider;

            _thumbMiddle = Template.FindName("ThumbMiddle", this) as Thumb;

            _sliderRight = Template.FindName("ThumbRight", this) as Slider;
            _gridLayout = Template.FindName("GridLayout", this) as Grid;
            _ellipse = Template.FindName("Ellipse", this) as Slider;
            _sliderLeft.ValueChanged += SliderLeft_ValueChanged;
            _sliderRight.ValueChanged += SliderRight_ValueChanged;
            _ellipse.ValueChanged += _ellipse_ValueChanged;
            _thumbMiddle.DragDelta += ThumbMiddle_DragDelta;
            base.OnApplyTemplate();
        }

        private void _ellipse_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Copies the Ellipse slider's value into ActulaValue, the same property OnValueChanged
            // writes.
            ActulaValue = _ellipse.Value;
        }

        // 在控件尺寸发生变化时
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            // Only width enters the pixel conversion, so height changes skip the relayout.
            if (sizeInfo.WidthChanged)
            {
                ApplyValuesChanges();
            }
            base.OnRenderSizeChanged(sizeInfo);
        }

        #region //event handle

        /// <summary>
        ///  movie thumb
        /// </summary>
        private void ThumbMiddle_DragDelta(object sender, DragDeltaEventArgs e)
        {
            double horizontalChange = e.HorizontalChange;
            double valueLeft = _sliderLeft.Value;
            double valueRight = _sliderRight.Value;
            // Converts the pixel drag into value units. Dragging 40 pixels on a 400-pixel control
            // with Maximum 100 shifts both ends by 10.
            double deltaValue = horizontalChange / ActualWidth * Maximum;
            valueLeft = valueLeft + deltaValue;
            valueRight = valueRight + deltaValue;

            // 超出两端时整段停靠到边上，长度不变
            if (valueLeft < Minimum)
            {
                valueRight += Minimum - valueLeft;
                valueLeft = Minimum;
            }
            if (valueRight > Maximum)
            {
                valueLeft -= valueRight - Maximum;
                valueRight = Maximum;
            }

            // The pair is applied only when both ends fit after docking.
            if (valueLeft >= Minimum && valueRight <= Maximum)
            {
                // Handlers are detached while both values change. Otherwise setting left before
                // right could run the 17-pixel check on an interim pair and have
                // SliderLeft_ValueChanged revert it. Layout is then applied once for the final
                // pair.
                _sliderLeft.ValueChanged -= SliderLeft_ValueChanged;
                _sliderRight.ValueChanged -= SliderRight_ValueChanged;
                _sliderLeft.Value = valueLeft;
                _sliderRight.Value = valueRight;

                ApplyValuesChanges();

                _sliderLeft.ValueChanged += SliderLeft_ValueChanged;
                _sliderRight.ValueChanged += SliderRight_ValueChanged;
            }
        }

        /// <summary>
        ///  sliders right values changed 
        /// </summary>
        private void SliderRight_ValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ApplyValuesChanges())
            {
                // Restoring the old value raises ValueChanged again, which re-runs
                // ApplyValuesChanges on the restored value.
                _sliderRight.Value = e.OldValue;
            }
        }

        /// <summary>
        /// slidder left values changed
        /// </summary>
        private void SliderLeft_ValueChanged(object sender,
            RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ApplyValuesChanges())
            {
                // Same rule as the right slider: a left value that would shrink the segment below
                // 17 pixels is undone.
                _sliderLeft.Value = e.OldValue;
            }
        }

      

        /// <summary>
        ///  test on Sldier's interface method
        /// </summary>
        protected override void OnValueChanged(double oldValue, double newValue)
        {
            // Keeps ActulaValue in step with the outer Slider's Value before the base class raises
            // ValueChanged.
            ActulaValue = newValue;
            base.OnValueChanged(oldValue, newValue);
        }

        /// <summary>
        ///  test on Sldier's interface method
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            Point point = e.GetPosition(this);
            // Preview events tunnel, so a press anywhere on the control, template parts included,
            // first moves Value to the pointer. For example, X 100 on a 400-pixel control with
            // Maximum 60 gives 15.
            double value = point.X / ActualWidth * Maximum;
            this.Value = value;
            base.OnPreviewMouseDown(e);
        }

        /// <summary>
        /// test on Sldier's interface method
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);
        }

        /// <summary>
        /// test on Sldier's  interface method
        /// </summary>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
        }

        #endregion
    }

    /// <summary>
    /// 类型枚举
    /// </summary>
    public enum TabItemType
    {
        Left  = 0,
        Middle = 1,
        Right = 2
    }
}
