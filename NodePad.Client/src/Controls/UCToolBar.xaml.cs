/*
 * Turns toolbar controls into formatting on a WMRichTextBox and mirrors the caret's formatting
 * back into those controls. The host must assign RichTextBox before Loaded, because the Loaded
 * handlers wire the undo/redo targets, the TextChanged handler and the color picker to it. Font
 * size, font family and the bold, italic and underline toggles each apply to a TextRange that
 * covers the whole document, not the selection. The two color buttons share one handler, which
 * sets up the picker and opens a popup; the popup closes when either button loses focus. Static
 * WMRichTextBox events update the combo boxes and the shared toolbar colors when nothing is
 * selected.
 */
using FactoryControl;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using WMSkin.WPF.Controls;

namespace NodePad.Client.Controls
{
    /// <summary>
    /// UCToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class UCToolBar : UserControl
    {
        /// <summary>
        /// Hooks the focus-loss handlers that close the color popup, and the Loaded and Unloaded
        /// handlers.
        /// </summary>
        public UCToolBar()
        {
            InitializeComponent();
            this.btnBackground.LostFocus += btnBackground_LostFocus;
            this.btnForeground.LostFocus += BtnForeground_LostFocus;
            this.Loaded += UCToolBar_Loaded;
            this.Unloaded += ucToolbar_Unloaded;
        }

        /// <summary>
        /// Precondition: RichTextBox is already set, since the TextChanged subscription
        /// dereferences it.
        /// </summary>
        private void UCToolBar_Loaded(object sender, RoutedEventArgs e)
        {
            // Undo and redo get the box as CommandTarget, so the routed commands act on it
            // whatever element holds focus.
            btnBold.CommandParameter = RichTextBox;
            btnUndo.CommandTarget = RichTextBox;
            btnRedo.CommandTarget = RichTextBox;
            this.RichTextBox.TextChanged += RichTextBox_TextChanged;

            // When this changes the selection from none to the first font,
            // fontfamily_SelectionChanged runs and applies that family to the whole document.
            if(fontfamily.Items.Count > 0)
            {
                fontfamily.SelectedIndex = 0;
            }
        }

        private void RichTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// 初始化样式
        /// </summary>
        public void InitStyle()
        {
            var txt = fontsize.SelectedItem.ToString();
            if (txt != null)
            {
                if (double.TryParse(txt, out double size))
                {
                    // If the first block is not a Paragraph (or there are no blocks), the cast
                    // gives null and a new paragraph is added after any existing blocks.
                    var para = RichTextBox.Document.Blocks.FirstBlock as System.Windows.Documents.Paragraph;
                    if (para == null)
                    {
                        para = new System.Windows.Documents.Paragraph();
                        RichTextBox.Document.Blocks.Add(para);
                        FontFamily fontFamily = new FontFamily(this.fontfamily.SelectedItem.ToString());
                        Run run = new Run();
                        run.FontSize = size;
                        run.FontFamily = fontFamily;
                        // The foreground comes from the foreground button's Foreground and the
                        // background from the background button's Background.
                        run.Foreground = btnForeground.Foreground;
                        run.Background = btnBackground.Background;
                        if (btnBold.IsChecked == true)
                        {
                            run.FontWeight = FontWeights.Bold;
                        }
                        else
                        {
                            run.FontWeight = FontWeights.Normal;
                        }
                        if (btnUnderLine.IsChecked == true)
                        {
                            run.TextDecorations = TextDecorations.Underline;
                        }
                        else
                        {
                            // A null collection means the run has no decoration.
                            run.TextDecorations = null;
                        }
                        if (btnItalic.IsChecked == true)
                        {
                            run.FontStyle = FontStyles.Italic;
                        }
                        else
                        {
                            run.FontStyle = FontStyles.Normal;
                        }
                        para.Inlines.Add(run);
                    }
                    else if(para.Inlines.FirstInline != null)
                    {
                        // Changing these selections raises the SelectionChanged handlers, which
                        // reapply size and family to the whole document.
                        fontsize.SelectedItem = para.Inlines.FirstInline.FontSize;
                        fontfamily.SelectedItem = para.Inlines.FirstInline.FontFamily.Source;
                        // Colors are kept as brush strings on the shared toolbar view model; a run
                        // with no brush gives null.
                        App.Locator.UcToolbar.CurrentForeColor = para.Inlines.FirstInline.Foreground?.ToString();
                        App.Locator.UcToolbar.CurrentBackColor = para.Inlines.FirstInline.Background?.ToString();
                        btnBold.IsChecked = para.Inlines.FirstInline.FontWeight == FontWeights.Bold;
                        btnItalic.IsChecked = para.Inlines.FirstInline.FontStyle == FontStyles.Italic;
                        if(para.Inlines.FirstInline.TextDecorations != null)
                        {
                            // SequenceEqual compares element by element with the standard
                            // underline collection, so a strikethrough or any extra decoration
                            // leaves the toggle unchecked.
                            btnUnderLine.IsChecked = para.Inlines.FirstInline.TextDecorations.SequenceEqual(TextDecorations.Underline);
                        }
                        else
                        {
                            btnUnderLine.IsChecked = false;
                        }
                        
                    }
                    RichTextBox.Focus();
                } 
            }

        }

        private void BtnForeground_LostFocus(object sender, RoutedEventArgs e)
        {
            colorPopup.IsOpen = false;
        }

        /// <summary>
        /// 文本框
        /// </summary>
        public WMRichTextBox RichTextBox { get; set; }

        /// <summary>
        /// Applies the chosen size to all text; "14" becomes 14.0, while text that fails TryParse
        /// changes nothing. Any exception, such as a null SelectedItem while the list resets, is
        /// swallowed.
        /// </summary>
        private void fontsize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (RichTextBox == null)
            {
                return;
            }

            try
            {
                var txt = fontsize.SelectedItem.ToString();
                if (txt != null)
                {
                    if (double.TryParse(txt, out double fontsize))
                    {
                        var range = new TextRange(RichTextBox.Document.ContentStart, RichTextBox.Document.ContentEnd);
                        // Control.FontSizeProperty is an added owner of
                        // TextElement.FontSizeProperty, so the range accepts it as a text
                        // property.
                        range.ApplyPropertyValue(FontSizeProperty, fontsize);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void Run_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the size handler: the family named by the selected item is applied to
        /// the entire document, and errors are swallowed.
        /// </summary>
        private void fontfamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (RichTextBox == null)
                {
                    return;
                }

                // A blank font name is skipped rather than used to build a FontFamily.
                if (!string.IsNullOrWhiteSpace(fontfamily.SelectedItem.ToString()))
                {
                    FontFamily fontFamily = new FontFamily(fontfamily.SelectedItem.ToString());
                    TextRange range = new TextRange(RichTextBox.Document.ContentStart, RichTextBox.Document.ContentEnd);
                    range.ApplyPropertyValue(FontFamilyProperty, fontFamily);
                }
            }
            catch (Exception)
            {
            }
        }

        private void ucToolbar_Loaded(object sender, RoutedEventArgs e)
        {
            // Hands the picker the text box and the popup.
            ColorPicker.RichTextBox = RichTextBox;
            ColorPicker.PopupBox = colorPopup;
            // These events are reached through the type, not through this RichTextBox instance, so
            // they are left again on Unloaded.
            WMRichTextBox.RunAction += RunActionHandler;
            WMRichTextBox.KeyDownAction += KeyDownActionHandler;
        }

        /// <summary>
        /// A static event keeps a reference to each subscribed handler, so removing them here
        /// releases this control.
        /// </summary>
        private void ucToolbar_Unloaded(object sender, RoutedEventArgs e)
        {
            WMRichTextBox.RunAction -= RunActionHandler;
            WMRichTextBox.KeyDownAction -= KeyDownActionHandler;
        }
        /// <summary>
        /// Only with an empty selection (a bare caret) is the run's size, family and colors copied
        /// into the toolbar; with a selection the toolbar keeps its current values.
        /// </summary>
        private void KeyDownActionHandler(Run run)
        {
            if (RichTextBox.Selection.IsEmpty)
            {
                fontsize.SelectedItem = run.FontSize;
                fontfamily.SelectedItem = run.FontFamily.Source;
                App.Locator.UcToolbar.CurrentForeColor = run.Foreground?.ToString();
                App.Locator.UcToolbar.CurrentBackColor = run.Background?.ToString();
            } 
        }

        /// <summary>
        /// Same mirroring as KeyDownActionHandler, driven by the RunAction event.
        /// </summary>
        private void RunActionHandler(Run run)
        {
            if (RichTextBox.Selection.IsEmpty)
            {
                fontsize.SelectedItem = run.FontSize;
                fontfamily.SelectedItem = run.FontFamily.Source;
                App.Locator.UcToolbar.CurrentForeColor = run.Foreground?.ToString();
                App.Locator.UcToolbar.CurrentBackColor = run.Background?.ToString();
            }  
        }

        /// <summary>
        /// Returns null for null or whitespace input; otherwise BrushConverter parses strings such
        /// as "#FFFF0000" or "Red", and it throws on text it cannot parse.
        /// </summary>
        private Brush GetBrush(string color)
        {
            BrushConverter brushConverter = new BrushConverter();
            Brush brush = null;
            if (!string.IsNullOrWhiteSpace(color))
            {
                brush = (Brush)brushConverter.ConvertFromString(color);
            }
            return brush;
        }

        #region 文字颜色,背景颜色
        /// <summary>
        /// Shared by both color buttons; the sender's Name picks whether the picker edits the
        /// background or the foreground.
        /// </summary>
        private void btnBackground_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Name == "btnBackground")
            {
                ColorPicker.GroundEnum = GroundEnum.Background;
            }
            else if (btn.Name == "btnForeground")
            {
                ColorPicker.GroundEnum = GroundEnum.ForeGround;
            }

            if(ColorPicker.DataContext != null)
            {
                (ColorPicker.DataContext as ColorPickerViewModel).SetFontColorItemSource(this.ColorPicker.GroundEnum);

            }

            //固定设置样式
            ColorPicker.fontStyle = new FontStyleSelect()
            {
                fontFamily = new FontFamily(fontfamily.SelectedItem.ToString()),
                fontSize = double.Parse(fontsize.SelectedItem.ToString()),
                BackGround = btnBackground.Background as SolidColorBrush,
                ForeGround= btnForeground.Background as SolidColorBrush
            };
            colorPopup.IsOpen = true;
        }
        private void btnBackground_LostFocus(object sender, RoutedEventArgs e)
        {
            colorPopup.IsOpen = false;
        }
        #endregion

        #region 加粗等

        /// <summary>
        /// Each toggle handler passes only which property to reapply; SetStyle reads the state of
        /// all three toggles.
        /// </summary>
        private void btnItalic_Checked(object sender, RoutedEventArgs e)
        {
            SetStyle(FontIsCheckEnum.Italic);
        }

        private void btnBold_Checked(object sender, RoutedEventArgs e)
        {
            SetStyle(FontIsCheckEnum.Bold);
        }

        private void btnUnderLine_Checked(object sender, RoutedEventArgs e)
        {
            SetStyle(FontIsCheckEnum.UnderLine);
        }


        /// <summary>
        /// Works out weight, decoration and style from all three toggles, then applies just the one
        /// named by checkEnum to the whole document; Bold with btnBold checked sets
        /// FontWeights.Bold on every run.
        /// </summary>
        private void SetStyle(FontIsCheckEnum checkEnum)
        {

            if (RichTextBox == null)
            {
                return;
            }

            FontWeight fontWeight = FontWeights.Normal;
            TextDecorationCollection decorationCollection = null;
            FontStyle style = FontStyles.Normal;
            if (btnBold.IsChecked == true)
            {
                fontWeight = FontWeights.Bold;
            }
            else
            {
                fontWeight = FontWeights.Normal;
            }
            if (btnUnderLine.IsChecked == true)
            {
                decorationCollection = TextDecorations.Underline;
            }
            else
            {
                decorationCollection = null;
            }
            if (btnItalic.IsChecked == true)
            {
                style = FontStyles.Italic;
            }
            else
            {
                style = FontStyles.Normal;
            }

            TextRange range = new TextRange(RichTextBox.Document.ContentStart, RichTextBox.Document.ContentEnd);
            switch (checkEnum)
            {
                case FontIsCheckEnum.Bold:
                    range.ApplyPropertyValue(FontWeightProperty, fontWeight);
                    break;
                case FontIsCheckEnum.UnderLine:
                    // Applying a null collection removes underlining from the whole range.
                    range.ApplyPropertyValue(Inline.TextDecorationsProperty, decorationCollection);

                    break;
                case FontIsCheckEnum.Italic:
                    range.ApplyPropertyValue(FontStyleProperty, style);
                    break;
                // Never reached for the three defined enum members.
                default:
                    break;
            }
        }

        #endregion


        
    }

    /// <summary>
    /// 判断是粗体，下划线，斜体
    /// </summary>
    public enum FontIsCheckEnum
    {
        /// <summary>
        /// Picks the single property SetStyle reapplies.
        /// </summary>
        Bold,
        UnderLine,
        Italic
    }
}
