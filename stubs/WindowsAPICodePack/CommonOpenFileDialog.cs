// Stand-in for the WindowsAPICodePack folder picker, which is not to be had here: it hands the
// work on to WinForms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None,
        Ok,
        Cancel
    }

    public class CommonOpenFileDialog
    {
        /// <summary>
        /// Every caller picks a folder; the dialog is a folder picker either way.
        /// </summary>
        public bool IsFolderPicker { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The chosen folder, once ShowDialog has returned Ok.
        /// </summary>
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { Description = Title })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}
