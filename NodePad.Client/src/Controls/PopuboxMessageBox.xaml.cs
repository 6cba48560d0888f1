/*
 * Confirmation dialog for deleting the current memo. Confirm deletes each note file, then the
 * memo's folder, removes the memo from the list, clears the current memo and its notes, and closes
 * the dialog. Cancel only closes it.
 */
using MaterialDesignThemes.Wpf;
using NodePad.Client.Model;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;

namespace NodePad.Client.Controls
{
    /// <summary>
    /// PopuboxMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class PopuboxMessageBox
    {

        public PopuboxMessageBox()
        {
            InitializeComponent();
        }

        private void btnConfirm_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            foreach (var item in App.Locator.MainNew.CurrentMemoItem.NodeItems)
            {
                File.Delete(item.FileFullName);
            }
            // Directory.Delete without the recursive flag throws if the folder still holds files,
            // which is why the note files are deleted first.
            Directory.Delete(Path.Combine(ConstValue.CurrentDirectory, App.Locator.MainNew.CurrentMemoItem.Name));
            App.Locator.MainNew.MemoItemModels.Remove(App.Locator.MainNew.CurrentMemoItem);
            // Cleared only after Remove, which needs the current memo reference to find the item.
            App.Locator.MainNew.CurrentMemoItem = null;
            App.Locator.MainNew.NodeItems.Clear();
            DialogHost.CloseDialogCommand.Execute(null, this);
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogHost.CloseDialogCommand.Execute(null, this);
        }
    }
}
