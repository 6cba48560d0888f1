/*
 * Backs the name dialog and acts on its result. DialogViewModel carries the entered name and a
 * purpose fixed at construction. RootDialog.ClosingEventHandler runs when the dialog closes. It
 * changes the disk first and then the models held by App.Locator.MainNew. If a disk step throws,
 * the models are left as they were.
 */
using GalaSoft.MvvmLight;
using MaterialDesignThemes.Wpf;
using NodePad.Client.Controls;
using NodePad.Client.Model;
using NodePad.Client.Util;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Documents;

namespace NodePad.Client.ViewModel
{
    /// <summary>
    /// SampleDialog 的用途
    /// </summary>
    public enum DialogEnum
    {
        Category,
        File,
        RenameCategory,
        RenameFile
    }

    /// <summary>
    /// SampleDialog 中输入的名称
    /// </summary>
    public class DialogViewModel : ViewModelBase
    {
        private string name;

        public DialogViewModel(DialogEnum dialogEnum)
        {
            DialogEnum = dialogEnum;
        }

        public DialogEnum DialogEnum { get; }

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }
    }

    public static class RootDialog
    {
        /// <summary>
        /// SampleDialog 以 true 关闭时按其用途新增类别或记事本，或重命名当前类别或记事本；
        /// 名称为空时对话框不关闭。其他对话框直接关闭。
        /// </summary>
        public static void ClosingEventHandler(object sender, DialogClosingEventArgs eventArgs)
        {
            // Returns without change unless the content is a SampleDialog with a DialogViewModel
            // and the close parameter is boolean true; a parameter of false, for example, just
            // closes.
            var dialog = (eventArgs.Session.Content as SampleDialog)?.DataContext as DialogViewModel;
            if (dialog == null || !Equals(eventArgs.Parameter, true))
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(dialog.Name))
            {
                // Cancelling keeps the dialog open so the name can be corrected; a whitespace-only
                // name counts as empty.
                eventArgs.Cancel();
                return;
            }
            var main = App.Locator.MainNew;
            string name = dialog.Name;
            switch (dialog.DialogEnum)
            {
                case DialogEnum.Category:
                    // CreateDirectory does not fail on an existing folder, so a repeated name adds
                    // a second model for the same folder.
                    Directory.CreateDirectory(Path.Combine(ConstValue.CurrentDirectory, name));
                    // Index takes the count before the insert. Example: with 3 categories, the new
                    // one gets Index 3 but is shown first.
                    main.MemoItemModels.Insert(0, new MemoItemModel()
                    {
                        ID = Guid.NewGuid().ToString(),
                        Name = name,
                        ToolTip = name,
                        Index = main.MemoItemModels.Count,
                        NodeItems = new ObservableCollection<NodeItem>()
                    });
                    break;
                case DialogEnum.File:
                    // Needs CurrentMemoItem to be set; the folder is created in case it does not
                    // exist yet.
                    string folder = Path.Combine(ConstValue.CurrentDirectory, main.CurrentMemoItem.Name);
                    Directory.CreateDirectory(folder);
                    NodeItem nodeItem = new NodeItem()
                    {
                        ID = Guid.NewGuid().ToString(),
                        Name = name,
                        ToolTip = name,
                        Index = main.NodeItems.Count,
                        FileFullName = Path.Combine(folder, name + ".xaml")
                    };
                    // An empty note file is written before the model is added; a note of the same
                    // name in this folder is overwritten.
                    DocumentManager.Save(new FlowDocument(), nodeItem.FileFullName);
                    main.NodeItems.Insert(0, nodeItem);
                    break;
                case DialogEnum.RenameCategory:
                    var memoItem = main.CurrentMemoItem;
                    // Directory.Move throws if the target exists, and the model then keeps its old
                    // name.
                    Directory.Move(Path.Combine(ConstValue.CurrentDirectory, memoItem.Name), Path.Combine(ConstValue.CurrentDirectory, name));
                    memoItem.Name = name;
                    memoItem.ToolTip = name;
                    foreach (var item in memoItem.NodeItems)
                    {
                        // Paths are rebuilt from each note's Name because the folder has moved.
                        item.FileFullName = Path.Combine(ConstValue.CurrentDirectory, name, item.Name + ".xaml");
                    }
                    break;
                case DialogEnum.RenameFile:
                    var node = main.CurrentNodeItem;
                    // File.Move throws if a note with the new name exists; the node then keeps its
                    // old path and name.
                    string newName = Path.Combine(ConstValue.CurrentDirectory, main.CurrentMemoItem.Name, name + ".xaml");
                    File.Move(node.FileFullName, newName);
                    node.FileFullName = newName;
                    node.Name = name;
                    node.ToolTip = name;
                    break;
            }
        }
    }
}
