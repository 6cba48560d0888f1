/*
 * About page whose back button asks through Messenger for page 0.
 */
using GalaSoft.MvvmLight.Messaging;
using NodePad.Client.Util;
using System.Windows;

namespace NodePad.Client.View
{
    /// <summary>
    /// 更多（关于）页
    /// </summary>
    public partial class More
    {
        public More()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 返回主界面
        /// </summary>
        private void Back_Click(object sender, RoutedEventArgs e)
        {
            // The message type int and the token must both match the receiver's registration, or
            // nothing receives it.
            Messenger.Default.Send<int>(0, MessageTokenHelper.PageChangeToken);
        }
    }
}
