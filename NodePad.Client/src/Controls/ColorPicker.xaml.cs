/*
 * A swatch picker that recolors the text of a RichTextBox the host supplies. The constructor binds
 * the control to a new ColorPickerViewModel, whose list stays empty until SetFontColorItemSource
 * fills it. The host also sets PopupBox and GroundEnum, which picks foreground or background.
 * Picking a swatch closes the popup at once, then a queued step applies the brush to the whole
 * document, stores the color text on the toolbar view model and clears the selection.
 * FontStyleSelect only groups font settings as plain properties.
 */
using NodePad.Client.Model;
using System;
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;
using System.Drawing;

namespace NodePad.Client.Controls
{
    /// <summary>
    /// ColorPicker.xaml 的交互逻辑
    /// </summary>
    public partial class ColorPicker
    {
        public FontStyleSelect fontStyle { get; set; }

        public GroundEnum GroundEnum { get; set; }

        public ColorPicker()
        {
            InitializeComponent();
            DataContext = new ColorPickerViewModel();
        }


        [Description("RichTextBox")]
        [Category("ColorPicker")]
        public System.Windows.Controls.RichTextBox RichTextBox
        {
            get { return (System.Windows.Controls.RichTextBox)GetValue(RichTextBoxProperty); }
            set { SetValue(RichTextBoxProperty, value); }
        }

        /// <summary>
        /// Registered with empty metadata, so the default is null; the selection handler returns
        /// early while no RichTextBox is set.
        /// </summary>
        public static readonly System.Windows.DependencyProperty RichTextBoxProperty = System.Windows.DependencyProperty.Register("RichTextBox", typeof(System.Windows.Controls.RichTextBox), typeof(ColorPicker), new System.Windows.PropertyMetadata());

        [Description("RichTextBox")]
        [Category("ColorPicker")]
        public System.Windows.Controls.Primitives.Popup PopupBox
        {
            get { return (System.Windows.Controls.Primitives.Popup)GetValue(PopupBoxProperty); }
            set { SetValue(PopupBoxProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty PopupBoxProperty = System.Windows.DependencyProperty.Register("PopupBox", typeof(System.Windows.Controls.Primitives.Popup), typeof(ColorPicker), new System.Windows.PropertyMetadata());
        private void ListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Clearing the selection below raises SelectionChanged again with index -1, and this
            // return keeps that reset from being treated as a pick.
            if (ColorList.SelectedIndex == -1)
            {
                return;
            }
            // Queued on the dispatcher, so this runs after the handler returns; the popup is
            // closed below before the color is applied.
            ColorList.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (RichTextBox == null)
                {
                    return;
                }
                ColorItemViewModel obj = ColorList.SelectedItem as ColorItemViewModel;
                System.Windows.Media.SolidColorBrush brush = new System.Windows.Media.SolidColorBrush(obj.Color);
                // The range covers the whole document, from ContentStart to ContentEnd, so every
                // character is recolored, not just the user's selection.
                System.Windows.Documents.TextRange txtRange = new System.Windows.Documents.TextRange(RichTextBox.Document.ContentStart, RichTextBox.Document.ContentEnd);
                if (GroundEnum == GroundEnum.ForeGround)
                {
                    txtRange.ApplyPropertyValue(System.Windows.Documents.TextElement.ForegroundProperty, brush);
                    // Color.ToString gives the #AARRGGBB form, for example #FFC20000 for the
                    // swatch built from #C20000.
                    App.Locator.UcToolbar.CurrentForeColor = obj.Color.ToString();
                }
                else if (GroundEnum == GroundEnum.Background)
                {
                    txtRange.ApplyPropertyValue(System.Windows.Documents.TextElement.BackgroundProperty, brush);
                    App.Locator.UcToolbar.CurrentBackColor = obj.Color.ToString();
                }
                // Resetting lets the same swatch be picked again, because picking an already
                // selected item raises no SelectionChanged.
                ColorList.SelectedIndex = -1;
            }));

            if (PopupBox != null)
            {
                PopupBox.IsOpen = false;
            }
        }
    }

    /// <summary>
    /// 字体样式
    /// </summary>
    public class FontStyleSelect
    {
        /// <summary>
        /// 字体样式
        /// </summary>
        public System.Windows.Media.FontFamily fontFamily { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        public double fontSize { get; set; }

        /// <summary>
        /// 字体前景色
        /// </summary>
        public System.Windows.Media.SolidColorBrush ForeGround { get; set; }

        /// <summary>
        /// 字体背景色
        /// </summary>
        public System.Windows.Media.SolidColorBrush BackGround { get; set; }

        /// <summary>
        /// 粗体
        /// </summary>
        public bool IsBold { get; set; }

        /// <summary>
        /// 下划线
        /// </summary>
        public bool IsUnderLine { get; set; }

    }
}
