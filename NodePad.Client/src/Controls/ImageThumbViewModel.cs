/*
 * Wraps an image path as a BitmapImage for binding. The path must be absolute, or the Uri
 * constructor throws.
 */
using System;
using System.Windows.Media;

namespace NodePad.Client.Controls
{
    public class ImageThumbViewModel
    {
        private ImageSource imageSource;
        public ImageSource ImageSource
        {
            get{ return imageSource; }
        }

        public ImageThumbViewModel(string url)
        {
            imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Absolute));
        }
    }
}
