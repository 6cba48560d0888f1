/*
 * Dialog code-behind that moves the caret in txtName to the end of the text after every change.
 */
using GalaSoft.MvvmLight.Messaging;
using MaterialDesignThemes.Wpf;
using System.Windows.Controls;

namespace NodePad.Client.Controls
{
    /// <summary>
    /// SampleDialog.xaml 的交互逻辑
    /// </summary>
    public partial class SampleDialog
    {
        public SampleDialog()
        {
            InitializeComponent();
        }

        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtName.SelectionStart = txtName.Text.Length;
        }
    }
}
