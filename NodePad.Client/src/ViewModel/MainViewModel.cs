/*
 * Builds the main window's state from the folder tree under ConstValue.CurrentDirectory. Each
 * subfolder becomes a MemoItemModel, and each file in it becomes a NodeItem, both sorted
 * newest-created first. On a first run with no subfolders, InitLoad creates two folders and saves
 * one FlowDocument into each before the scan. The commands then work on disk and on these
 * collections directly, or open dialogs through the "RootDialog" host. Editor work such as
 * inserting an image, clearing text and deletion notices goes to other views through Messenger
 * tokens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.WindowsAPICodePack.Dialogs;
using NodePad.Client.Controls;
using NodePad.Client.Model;
using NodePad.Client.Util;

namespace NodePad.Client.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Set from ViewModelBase raises PropertyChanged only when the new value differs from the
        /// stored one, so assigning the same collection again notifies nobody.
        /// </summary>
        private  ObservableCollection<MemoItemModel> memoItemModels;
        /// <summary>
        /// 目录显示集合
        /// </summary>
        public  ObservableCollection<MemoItemModel> MemoItemModels
        {
            get {return memoItemModels; }
            set { Set(ref memoItemModels, value); }
        }
        /// <summary>
        /// InitLoad points this at the first folder's own NodeItems collection rather than a copy,
        /// so removing an item here also removes it from that MemoItemModel.
        /// </summary>
        private  ObservableCollection<NodeItem> nodeItems;
        /// <summary>
        /// 笔记显示集合
        /// </summary>
        public  ObservableCollection<NodeItem> NodeItems
        {
            get { return nodeItems; }
            set { Set(ref nodeItems, value); }
        }

        private MemoItemModel currentMemoItem;
        /// <summary>
        /// 当前选中的目录
        /// </summary>
        public MemoItemModel CurrentMemoItem
        {
            get { return currentMemoItem; }
            set { Set(ref currentMemoItem, value); }
        }

        private NodeItem currentNodeItem;
        /// <summary>
        /// 当前选中的笔记
        /// </summary>
        public NodeItem CurrentNodeItem
        {
            get { return currentNodeItem; }
            set { Set(ref currentNodeItem, value); ; }
        }

        private bool showAdsjumbo;
        /// <summary>
        /// 是否展示广告
        /// </summary>
        public bool ShowAdsjumbo
        {
            get { return showAdsjumbo; }
            set { Set(ref showAdsjumbo, value); }
        }


        /// <summary>
        /// The folder scan and any first-run file creation run synchronously here, during
        /// construction, before the ad flag is set.
        /// </summary>
        public MainViewModel()
        {
            InitLoad();
            // Ads are turned on only for the Windows data-services platform; elsewhere
            // ShowAdsjumbo stays false.
            if (App.dataServicesPlatform== GoogleAnalysis.Shared.DataServicesPlatform.Windows)
            {
                ShowAdsjumbo = true;
            }
        }

        private void InitLoad()
        {
            // The root has to exist first, because the GetDirectories call below throws
            // DirectoryNotFoundException for a missing path.
            if (!Directory.Exists(ConstValue.CurrentDirectory))
            {
                Directory.CreateDirectory(ConstValue.CurrentDirectory);
            }

            #region 首次运行
            var dir = new DirectoryInfo(ConstValue.CurrentDirectory);

            var dirs = dir.GetDirectories();
            // Zero subfolders is the first-run signal; loose files in the root are not counted, so
            // a root with only files is still seeded.
            if (dirs.Count() <= 0)
            {
                //创建一个目录和自述文件

                Directory.CreateDirectory(Path.Combine(ConstValue.CurrentDirectory, LanguageHelper.GetValue("NodePad")));
                Directory.CreateDirectory(Path.Combine(ConstValue.CurrentDirectory, LanguageHelper.GetValue( "MemoRandum")));
                // The seeded note is named from the localized NodePad string plus "1.xaml" and
                // goes into the MemoRandum folder; its body is one centred paragraph holding a
                // line break and then the localized welcome text.
                using (Stream sw = new FileStream(Path.Combine(ConstValue.CurrentDirectory, LanguageHelper.GetValue("MemoRandum"),  LanguageHelper.GetValue("NodePad") + "1.xaml"), FileMode.Create))
                {
                    var document = new FlowDocument();
                    var paragraph = new Paragraph();
                    paragraph.TextAlignment = TextAlignment.Center;
                    var run = new Run("\r\n"+ LanguageHelper.GetValue("Welcome"));
                    paragraph.Inlines.Add(run);
                    document.Blocks.Add(paragraph);
                    TextRange textRange = new TextRange(document.ContentStart, document.ContentEnd);
                    // XamlPackage writes the range in package form, so these .xaml files hold
                    // package data rather than plain XAML text, and reading them back needs
                    // TextRange.Load with the same format.
                    textRange.Save(sw, DataFormats.XamlPackage);
                }

                // The NodePad folder gets an empty document saved in the same format, so each
                // seeded folder starts with one note.
                using (Stream st = new FileStream(Path.Combine(ConstValue.CurrentDirectory, LanguageHelper.GetValue("NodePad"), LanguageHelper.GetValue("NodePad") + "1.xaml"), FileMode.Create))
                {
                    var document = new FlowDocument();
                    TextRange textRange = new TextRange(document.ContentStart, document.ContentEnd);
                    textRange.Save(st, DataFormats.XamlPackage);
                }
            }
            #endregion

            // The folders are read again after seeding so that the new ones are included;
            // whichever folder has the latest creation time lands at index 0 and becomes the
            // current one below.
            dirs = dir.GetDirectories().OrderByDescending(d => d.CreationTime).ToArray();
            List<MemoItemModel> memolist = new List<MemoItemModel>();

            for (int i = 0; i < dirs.Count(); i++)
            {
                // ID is a fresh GUID on every load, so IDs do not carry over between runs; Index
                // is the position in the newest-first order.
                MemoItemModel memoItemModel = new MemoItemModel()
                {
                    ID = Guid.NewGuid().ToString(),
                    Name = dirs[i].Name,
                    ToolTip = dirs[i].Name,
                    Index = i,
                    NodeItems = new ObservableCollection<NodeItem>()
                };
                var files = dirs[i].GetFiles();
                files = files.OrderByDescending(f => f.CreationTime).ToArray();
                for (int j = 0; j < files.Count(); j++)
                {

                    // Only the last dot-separated part counts as the extension. "a.b.xaml" gives
                    // endstring ".xaml" and onlyName "a.b"; a name with no dot is kept whole.
                    // ToolTip keeps the full file name.
                    string endstring = Path.GetExtension(files[j].Name);
                    string onlyName= files[j].Name.Substring(0, files[j].Name.Length - endstring.Length);
                    NodeItem nodeItem = new NodeItem()
                    {
                        ID = Guid.NewGuid().ToString(),
                        Name = onlyName,
                        ToolTip = files[j].Name,
                        Index = j
                    };
                    // Only an empty FlowDocument is attached here, and the file at FileFullName is
                    // not read during the scan; FileFullName is the only link back to the note's
                    // content on disk.
                    nodeItem.FlowDocument = new FlowDocument();
                    nodeItem.FileFullName = Path.Combine(dirs[i].FullName, files[j].Name);
                    memoItemModel.NodeItems.Add(nodeItem);
                }

                memolist.Add(memoItemModel);
            }
            // When the list is empty, MemoItemModels, CurrentMemoItem and NodeItems keep their
            // null defaults.
            if (memolist.Count > 0)
            {
                MemoItemModels = new ObservableCollection<MemoItemModel>(memolist);
                CurrentMemoItem = memolist[0];
                NodeItems = CurrentMemoItem.NodeItems;
            }

        }

        /// <summary>
        /// Each read of this property builds a new RelayCommand with no CanExecute check, so the
        /// command is always enabled.
        /// </summary>
        public RelayCommand AddCategoryCommand
        {
            get
            {
                return new RelayCommand(AddCategoryCommandExcuted);
            }
        }

        /// <summary>
        /// The awaited dialog result is discarded here; any follow-up on close is left to
        /// RootDialog.ClosingEventHandler and to the DialogViewModel built with
        /// DialogEnum.Category.
        /// </summary>
        private async void AddCategoryCommandExcuted()
        {
            var view = new SampleDialog()
            {
                DataContext = new DialogViewModel(DialogEnum.Category)
            };

            await MaterialDesignThemes.Wpf.DialogHost.Show(view, "RootDialog", RootDialog.ClosingEventHandler);
        }
        public RelayCommand AddFileCommand
        {
            get
            {
                return new RelayCommand(AddFileCommandExcuted);
            }
        }

        /// <summary>
        /// Same flow as adding a category; only DialogEnum.File differs, and nothing about the
        /// current folder is passed in.
        /// </summary>
        private async void AddFileCommandExcuted()
        {

            var view = new SampleDialog()
            {
                DataContext = new DialogViewModel(DialogEnum.File)
            };

            await MaterialDesignThemes.Wpf.DialogHost.Show(view, "RootDialog", RootDialog.ClosingEventHandler);

        }

        /// <summary>
        /// 删除目录命令
        /// </summary>
        public RelayCommand<MemoItemModel> DeleteMemoItemCommand
        {
            get
            {
                return new RelayCommand<MemoItemModel>(DeleteMemoItemCommandExcuted);
            }
        }

        /// <summary>
        /// Only an empty folder is deleted here. A folder that holds files only gets the
        /// confirmation popup, and this method does not act on its result. Both the path and the
        /// list removal use obj.
        /// </summary>
        private async void DeleteMemoItemCommandExcuted(MemoItemModel obj)
        {
            // A null parameter shows the localized reminder and returns before any disk access or
            // message is sent.
            if (obj == null)
            {
                MessageBox.Show(LanguageHelper.GetValue("DeletedSelectedRemin"));
                return;
            }
            // The folder path is rebuilt from the display Name, so this depends on Name still
            // matching the folder name that InitLoad read from disk.
            var pathprefix = Path.Combine(ConstValue.CurrentDirectory, obj.Name);
            // GetFiles counts only files directly inside the folder.
            var files = new DirectoryInfo(pathprefix).GetFiles();
            if (files.Count() > 0)
            {
                var popuboxMessageBox = new PopuboxMessageBox();
                var result = await MaterialDesignThemes.Wpf.DialogHost.Show(popuboxMessageBox);
                // The dialog's closing parameter is only written to the console, with null printed
                // as NULL.
                Console.WriteLine("Dialog was closed, the CommandParameter used to close it was: " + (result ?? "NULL"));
            }
            else
            {
                Directory.Delete(pathprefix);
                MemoItemModels.Remove(obj);
            }
            // Selection is cleared and DeleteCategoryItem is sent in both branches, whether or not
            // the folder was removed.
            CurrentMemoItem = null;
            //发送数据
            Messenger.Default.Send<object>(null, MessageTokenHelper.DeleteCategoryItem);
        }

        /// <summary>
        /// 删除笔记
        /// </summary>
        public RelayCommand<NodeItem> DeleteNodeItemCommand
        {
            get
            {
                return new RelayCommand<NodeItem>(DeleteNodeItemCommandExcuted);
            }
        }

        private void DeleteNodeItemCommandExcuted(NodeItem obj)
        {
            if (obj == null)
            {
                MessageBox.Show(LanguageHelper.GetValue("DeletedSelectedRemin"));
                return;
            }
            // The item leaves the list before the file is deleted, so if File.Delete throws, the
            // list and the disk no longer agree.
            NodeItems.Remove(obj);
            File.Delete(obj.FileFullName);
            // The backing field is cleared without going through the setter, so bindings to
            // CurrentNodeItem get no change notice from this line.
            currentNodeItem = null;
            // Listeners receive the removed item itself through the DeleteNodeItem token, after
            // the file is already gone.
            Messenger.Default.Send<NodeItem>(obj, MessageTokenHelper.DeleteNodeItem);
        }

        /// <summary>
        /// 文件另存命令
        /// </summary>
        public RelayCommand<NodeItem> SaveAsCurrentFileCommand
        {
            get
            {
                return new RelayCommand<NodeItem>(SaveAsCurrentFileCommandExcuted);
            }
        }

        private void SaveAsCurrentFileCommandExcuted(NodeItem obj)
        {
            if (obj != null)
            {
                CommonOpenFileDialog folderBrowserDialog = new CommonOpenFileDialog();
                folderBrowserDialog.IsFolderPicker = true;
                if (folderBrowserDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    // The copy always gets the .xaml extension and the note's Name, whatever the
                    // source extension was; a file of that name already in the target folder
                    // triggers the suffixed name below.
                    var newpath = Path.Combine(folderBrowserDialog.FileName, obj.Name + ".xaml");
                    if (File.Exists(newpath))
                    {
                        // On a clash, 副本 and a 14-digit yyyyMMddHHmmss timestamp go between Name
                        // and .xaml, so two saves of the same note within one second produce the
                        // same name.
                        newpath = Path.Combine(folderBrowserDialog.FileName, obj.Name) + "副本" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xaml";
                    }
                    // Without the overwrite flag, File.Copy throws IOException if even the
                    // timestamped name already exists.
                    File.Copy(obj.FileFullName, newpath);
                }
            }
        }

        /// <summary>
        /// 文件全部另存命令
        /// </summary>
        public RelayCommand SaveAllCommand
        {
            get
            {
                return new RelayCommand(SaveAllCommandExcuted);
            }
        }

        private void SaveAllCommandExcuted()
        {
            CommonOpenFileDialog folderBrowserDialog = new CommonOpenFileDialog();
            folderBrowserDialog.IsFolderPicker = true;
            if (folderBrowserDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // Folders are read from disk again rather than from MemoItemModels, so this copies
                // whatever subfolders currently exist under the root.
                var mainFilepath = new DirectoryInfo(ConstValue.CurrentDirectory);
                var memodirectorys = mainFilepath.GetDirectories();
                for (int i = 0; i < memodirectorys.Count(); i++)
                {
                    var newpath = Path.Combine(folderBrowserDialog.FileName, memodirectorys[i].Name);
                    if (Directory.Exists(newpath))
                    {
                        // An existing target folder gets the timestamp appended straight to its
                        // name, for example "Notes" plus 14 digits, so the copies go into a new
                        // folder instead of mixing with older ones.
                        newpath += DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                    Directory.CreateDirectory(newpath);

                    var files = memodirectorys[i].GetFiles();
                    for (int j = 0; j < files.Count(); j++)
                    {
                        string doc = Path.Combine(newpath, files[j].Name);
                        // Only top-level files are copied; nested folders inside a category are
                        // not walked.
                        File.Copy(files[j].FullName, doc);
                    }
                }
            }
        }

        /// <summary>
        /// 文件夹特定保存
        /// </summary>
        public RelayCommand<MemoItemModel> SaveSelectedDirectoryCommand
        {
            get
            {
                return new RelayCommand<MemoItemModel>(SaveSelectedDirectoryCommandExcuted);
            }
        }

        /// <summary>
        /// Unlike SaveAll, an existing target folder is reused as it is, and a note of the same name
        /// already there is overwritten.
        /// </summary>
        private void SaveSelectedDirectoryCommandExcuted(MemoItemModel obj)
        {
            if (obj != null)
            {
                CommonOpenFileDialog folderBrowserDialog = new CommonOpenFileDialog();
                folderBrowserDialog.IsFolderPicker = true;
                // The picker's title shows which category is being exported.
                folderBrowserDialog.Title = obj.Name;
                if (folderBrowserDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    var tempmemodirectory = new DirectoryInfo(Path.Combine(ConstValue.CurrentDirectory, obj.Name));
                    var files = tempmemodirectory.GetFiles();
                    var newpath = Path.Combine(folderBrowserDialog.FileName, obj.Name);
                    if (!Directory.Exists(newpath))
                    {
                        Directory.CreateDirectory(newpath);
                    }
                    for (int j = 0; j < files.Count(); j++)
                    {
                        string doc = Path.Combine(newpath, files[j].Name);
                        // The overwrite flag replaces a same-named note in the target, which is
                        // why the folder check above only creates and never renames.
                        File.Copy(files[j].FullName, doc, true);
                    }
                }
            }
        }

        /// <summary>
        /// 重命名目录命令
        /// </summary>
        public RelayCommand<MemoItemModel> RenameMemoItemFolderCommand
        {
            get
            {
                return new RelayCommand<MemoItemModel>(RenameMemoItemFolderCommandExcuted);
            }
        }

        /// <summary>
        /// obj is not handed to the dialog; the DialogViewModel only receives
        /// DialogEnum.RenameCategory.
        /// </summary>
        private async void RenameMemoItemFolderCommandExcuted(MemoItemModel obj)
        {
            var view = new SampleDialog()
            {
                DataContext = new DialogViewModel(DialogEnum.RenameCategory)
            };

            await MaterialDesignThemes.Wpf.DialogHost.Show(view, "RootDialog", RootDialog.ClosingEventHandler);
        }

        /// <summary>
        /// 重命名笔记命令
        /// </summary>
        public RelayCommand<NodeItem> RenameNodeItemFolderCommand
        {
            get
            {
                return new RelayCommand<NodeItem>(RenameNodeItemFolderCommandExcuted);
            }
        }

        /// <summary>
        /// As with folder renaming, only DialogEnum.RenameFile reaches the dialog, not the selected
        /// NodeItem.
        /// </summary>
        private async void RenameNodeItemFolderCommandExcuted(NodeItem obj)
        {
            var view = new SampleDialog()
            {
                DataContext = new DialogViewModel(DialogEnum.RenameFile)
            };

            await MaterialDesignThemes.Wpf.DialogHost.Show(view, "RootDialog", RootDialog.ClosingEventHandler);
        }


        public RelayCommand InsertImgCommand
        {
            get
            {
                return new RelayCommand(InsertImgCommandExcuted);
            }
        }

        private void InsertImgCommandExcuted()
        {

            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            // The filter allows five raster extensions in one group; the dialog offers no other
            // file types.
            dialog.Filter = "(*.jpg,*.png,*.jpeg,*.bmp,*.gif)|*.jpg;*.png;*.jpeg;*.bmp;*.gif";
            var dialogResult = dialog.ShowDialog();
            if (dialogResult == true)
            {
                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                // With Fill stretch and a fixed 100 by 100 size, every image is scaled to that
                // square regardless of its aspect ratio, starting at a scale of 1 on both axes.
                image.Stretch = System.Windows.Media.Stretch.Fill;
                image.Source = GetBitmapImage(dialog.FileName);
                image.Width = 100;
                image.Height = 100;
                image.RenderTransform = new System.Windows.Media.ScaleTransform { ScaleX = 1, ScaleY = 1 };
                // The view-model has no access to the editor; the image goes out through the
                // InsertImage token to the recipient registered for it.
                Messenger.Default.Send<System.Windows.Controls.Image>(image, MessageTokenHelper.InsertImage);
            }
        }

        public static System.Windows.Media.Imaging.BitmapImage GetBitmapImage(string filePath)
        {
            // All bytes are read up front, so the image file is not held open; the MemoryStream
            // stays undisposed because it remains the bitmap's source.
            byte[] imagedata = File.ReadAllBytes(filePath);
            System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = new MemoryStream(imagedata);
            bitmapImage.EndInit();
            return bitmapImage;
        }

        public RelayCommand DeleteCommand
        {
            get
            {
                return new RelayCommand(DeleteCommandExcuted);
            }
        }

        /// <summary>
        /// 删除选中文本区的内容
        /// </summary>
        private void DeleteCommandExcuted()
        {
            // Sends null under ClearDocument; what gets cleared is decided by the recipient of
            // that token.
            Messenger.Default.Send<object>(null, MessageTokenHelper.ClearDocument);
        }
    }
}
