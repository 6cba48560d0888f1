/*
 * One color swatch for the picker's list: a WPF Color plus its text form, both raising
 * PropertyChanged through MvvmLight's Set so a bound swatch can redraw.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace NodePad.Client.Controls
{
    /// <summary>
    /// 颜色块
    /// </summary>
    public class ColorItemViewModel : ViewModelBase
    {
        #region 私有字段

        /// <summary>
        /// 颜色
        /// </summary>
        private Color color;

        /// <summary>
        /// 颜色
        /// </summary>
        private string colorStr;

        #endregion

        #region 公共字段

        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set
            {
                // Set raises PropertyChanged only when the value differs; the false argument stops
                // a PropertyChangedMessage from also being broadcast through the Messenger.
                this.Set(ref color, value, false);
            }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public string ColorStr
        {
            get { return colorStr; }
            set
            {
                this.Set(ref colorStr, value, false);
            }
        }

        /// <summary>
        /// 点击新颜色
        /// </summary>
        public RelayCommand ColorCommand
        {
            get
            {
                return new RelayCommand(ColorCommandExcuted);
            }
        }

        #endregion

        #region 私有方法

        private void ColorCommandExcuted()
        {
        }

        #endregion
    }
}
