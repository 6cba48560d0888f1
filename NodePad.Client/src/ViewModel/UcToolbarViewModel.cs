/*
 * Backs the toolbar: text and background colours, installed font families, font sizes, and
 * commands for inserting an image and clearing the canvas. Setting either brush raises a property
 * change and then runs a callback that the owner assigns. The commands do not touch the document
 * themselves; they send messages under MessageTokenHelper tokens through the default MvvmLight
 * messenger.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using NodePad.Client.Util;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Path = System.IO.Path;

namespace NodePad.Client.ViewModel
{
    /// <summary>
    /// 功能区操作
    /// </summary>
    public class UcToolbarViewModel : ViewModelBase
    {
        #region 文本颜色，背景颜色
        private string currentForeColor = "#000000";
        /// <summary>
        /// 文本颜色
        /// </summary>
        public string CurrentForeColor
        {
            get
            {
                // A null assignment is replaced by black on the next read, so bindings never
                // receive null.
                if (currentForeColor==null)
                {
                    currentForeColor = "#000000";
                }
                return currentForeColor;
            }
            set
            {
                // MvvmLight Set stores the value and raises PropertyChanged only when it differs
                // from the current one.
                Set(ref currentForeColor, value);
            }
        }
        private string currentBackColor = "#FFFFFF";

        public string CurrentBackColor
        {
            get
            {
                if (currentBackColor == null)
                {
                    currentBackColor = "#FFFFFF";
                }
                return currentBackColor;
            }
            set
            {
                Set(ref currentBackColor, value);
            }
        }
        /// <summary>
        /// Assigned by the owner and invoked after every assignment to ForeSelectedBrush, even when
        /// Set found no change.
        /// </summary>
        public Action ForeBrushChangeAction { get; set; }
        private SolidColorBrush foreSelectedBrush = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// 文本颜色
        /// </summary>
        public SolidColorBrush ForeSelectedBrush
        {
            get { return foreSelectedBrush; }
            set
            {
                Set(ref foreSelectedBrush, value);
                ForeBrushChangeAction?.Invoke();
            }
        }
        public Action BackBrushChangeAction { get; set; }
        SolidColorBrush backSelectedBrush = new SolidColorBrush(Colors.White);
        /// <summary>
        /// 背景颜色
        /// </summary>
        public SolidColorBrush BackSelectedBrush
        {
            get { return backSelectedBrush; }
            set 
            { 
                Set(ref backSelectedBrush, value);
                BackBrushChangeAction?.Invoke();
            }
        }
        #endregion

        #region 字体大小

        private List<string> GetFontFamily()
        {
            //字体集合
            List<string> listFontFamily = new List<string>();

            //获得电脑安装的字体集合
            InstalledFontCollection myFont = new InstalledFontCollection();
            //获取字体
            foreach (var font in myFont.Families.ToList())
            {
                // Inserting at index 0 reverses the enumeration order, so families read as A, B, C
                // end up as C, B, A.
                listFontFamily.Insert(0, font.Name);
            }
            myFont.Dispose();
            return listFontFamily;
        }

        public ObservableCollection<string> FontFamilys
        {
            // Each read enumerates the installed fonts again and returns a new collection, so
            // changes made to a returned collection are not kept.
            get { return new ObservableCollection<string>(GetFontFamily()); }
        }

        public ObservableCollection<double> FontSizes
        {
            get { return new ObservableCollection<double>(GetFontSizes()); }
        }

        private List<double> GetFontSizes()
        {
            List<double> listFontSize = new List<double>();
            // Even sizes from 10 up to 38; 40 is excluded, which gives 15 entries.
            for (int i = 10; i < 40; i+=2)
            {
                listFontSize.Add(i);
            }
            return listFontSize;
        }
        #endregion

        #region 插入图片
        public RelayCommand InsertImgCommand
        {
            // A new command is built on every read; without a CanExecute condition it is always
            // enabled.
            get { return new RelayCommand(InsertImgCommandExcuted); }
        }
        /// <summary>
        /// 插入图片
        /// </summary>
        void InsertImgCommandExcuted()
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "(*.jpg,*.png,*.jpeg,*.bmp)|*.jpg;*.png;*.jpeg;*.bmp";
                var result = dialog.ShowDialog();
                if (result == true)
                {
                    Image image = new Image();
                    image.Stretch = Stretch.Fill;
                    image.Source = new BitmapImage(new Uri(dialog.FileName, UriKind.Absolute));

                    // A fixed 100 by 100 size with Stretch.Fill squeezes the picture into a square
                    // whatever its aspect ratio.
                    image.Width = 100;
                    image.Height = 100;
                    image.RenderTransform = new ScaleTransform { ScaleX = 1, ScaleY = 1 };
                    // Recipients registered for Image with the InsertImage token receive this
                    // control; nothing here adds it to a canvas.
                    Messenger.Default.Send(image, MessageTokenHelper.InsertImage);
                }
            }
            catch (Exception ex)
            {
                // Errors from the file dialog or from loading the bitmap are shown through
                // ErrorHelper instead of propagating.
                ex.Show();
            }
        }
        #endregion


        #region 清空画布
        public RelayCommand DeleteCommand
        {
            get { return new RelayCommand(DeleteCommandExcuted); }
        }
        /// <summary>
        /// 清空画布
        /// </summary>
        void DeleteCommandExcuted()
        {
            // The null payload carries no data; only the ClearDocument token matters to recipients
            // registered for object.
            Messenger.Default.Send<object>(null, MessageTokenHelper.ClearDocument);
        }

        #endregion
    }
}
