/*
 * Builds the swatch list the ColorPicker shows. SetFontColorItemSource replaces ListColor with
 * sixteen swatches: one palette for foreground, another for every other GroundEnum value. The two
 * palettes differ only in their first three entries. Each hex string becomes a WPF Color and its
 * #AARRGGBB text.
 */
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Media;

namespace NodePad.Client.Controls
{
    public class ColorPickerViewModel : ViewModelBase
    {
        public ColorPickerViewModel()
        {
        }

        /// <summary>
        /// 颜色集合
        /// </summary>
        private ObservableCollection<ColorItemViewModel> listColor = new ObservableCollection<ColorItemViewModel>();

        /// <summary>
        /// 颜色集合
        /// </summary>
        public ObservableCollection<ColorItemViewModel> ListColor
        {
            get
            {
                return listColor;
            }
            set
            {
                listColor = value;
                // Replacing the whole collection needs this notification, since bound lists would
                // otherwise keep showing the old instance.
                RaisePropertyChanged("ListColor");
            }
        }


        /// <summary>
        /// 设置前景色背景色值
        /// </summary>
        /// <param name="groundEnum"></param>
        public void SetFontColorItemSource(GroundEnum groundEnum)
        {
            // Background and any other value take the else branch.
            if (groundEnum == GroundEnum.ForeGround)
            {
                List<ColorItemViewModel> lstColorViewModel = new List<ColorItemViewModel>();
                foreach (var item in new List<string> {"#E9E9E9", "#CCCCCC", "#9F9F9F", "#6B6B6B", "#000000", "#C20000",
                    "#F43232", "#FB6500", "#FFC100", "#FFFF02", "#90D246","#00B14B","#6DDFFF","#0091FF","#001D62","#712AA2"})
                {
                    ColorItemViewModel colorItem = new ColorItemViewModel();
                    // FromHtml parses #RRGGBB with alpha 255, so "#C20000" yields A=255, R=194,
                    // G=0, B=0; those four bytes are copied into a WPF Color.
                    var color = ColorTranslator.FromHtml(item);
                    colorItem.Color = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                    // The text form is taken from the WPF Color, so "#C20000" is stored as
                    // "#FFC20000".
                    colorItem.ColorStr = colorItem.Color.ToString();
                    lstColorViewModel.Add(colorItem);
                }
                // The list is built first and wrapped once, so the ListColor setter raises a
                // single change instead of one per item.
                ListColor = new ObservableCollection<ColorItemViewModel>(lstColorViewModel);
            }
            else
            {
                List<ColorItemViewModel> lstColorViewModel = new List<ColorItemViewModel>();
                foreach (var item in new List<string> {"#FFFFFF", "#E9E9E9", "#B3B3B3", "#6B6B6B", "#000000", "#C20000",
                    "#F43232", "#FB6500", "#FFC100", "#FFFF02", "#90D246","#00B14B","#6DDFFF","#0091FF","#001D62","#712AA2"})
                {
                    ColorItemViewModel colorItem = new ColorItemViewModel();
                    var color = ColorTranslator.FromHtml(item);
                    colorItem.Color = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                    colorItem.ColorStr = colorItem.Color.ToString();
                    lstColorViewModel.Add(colorItem);
                }
                ListColor = new ObservableCollection<ColorItemViewModel>(lstColorViewModel);
            }
        }
    }
}
