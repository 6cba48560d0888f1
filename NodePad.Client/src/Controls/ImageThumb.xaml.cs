/*
 * An image the user can drag around a Canvas. The constructor asks for an image file before the
 * control is shown. The Loaded handler then wraps the chosen path in an ImageThumbViewModel as the
 * DataContext. Each thumb drag shifts the element's Canvas.Left and Canvas.Top by the drag deltas.
 */
namespace NodePad.Client.Controls
{
    /// <summary>
    /// ImageThumb.xaml 的交互逻辑
    /// </summary>
    public partial class ImageThumb : System.Windows.Controls.UserControl
    {
        public ImageThumb()
        {
            InitializeComponent();
            // The file picker opens while the control is being constructed, before it is shown. If
            // the user cancels, imgUrl stays empty and no image is shown.
            Microsoft.Win32.OpenFileDialog ctlOpenFile = new Microsoft.Win32.OpenFileDialog();
            ctlOpenFile.Filter = ("图片文件(JPG/GIF/PNG/BMP)|*.jpg;*.jpeg;*.png;*.bmp");
            if (ctlOpenFile.ShowDialog() == true)
            {
                
                imgUrl = ctlOpenFile.FileName;
            }
        }
        private string imgUrl = string.Empty;
        public static readonly System.Windows.DependencyProperty UrlProperty = System.Windows.DependencyProperty.Register("Url", typeof(string), typeof(ImageThumb));
        private void Thumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            // Canvas.Left and Canvas.Top must already be set, since an unset value reads as NaN
            // and adding the change keeps it NaN, so the element never moves.
            var thumb = e.Source as System.Windows.UIElement;
            System.Windows.Controls.Canvas.SetLeft(thumb, System.Windows.Controls.Canvas.GetLeft(thumb) + e.HorizontalChange);
            System.Windows.Controls.Canvas.SetTop(thumb, System.Windows.Controls.Canvas.GetTop(thumb) + e.VerticalChange);
        }

        private void imgThumb_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Loaded runs after the constructor's dialog, so imgUrl is final here; when it is
            // empty the DataContext is left unset.
            if (!string.IsNullOrEmpty(imgUrl))
            {
                DataContext = new ImageThumbViewModel(imgUrl);
            }
        }
    }
}
