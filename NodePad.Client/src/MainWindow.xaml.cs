/*
 * Main window of a notes app: a category list on the left, a note list for the selected category,
 * and a RichTextBox that edits the selected note. Each category is a folder under
 * ConstValue.CurrentDirectory and each note a .xaml file in it, saved as a XamlPackage when focus
 * leaves the editor or the selection changes. The note in the editor is tracked through
 * App.Locator.MainNew.CurrentNodeItem, and the save paths only run while it is non-null, so
 * handlers clear it whenever the editor must not be written back. Messenger tokens let other views
 * delete items, insert images, clear the document and switch pages, and renaming is done in place
 * through a TextBox found in the selected list item's template.
 */
using Adsjumbo.Core;
using GalaSoft.MvvmLight.Messaging;
using NodePad.Client.Controls;
using NodePad.Client.Model;
using NodePad.Client.ViewModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace NodePad.Client
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stays null when ShowAdsjumbo is false, which is why every use goes through the
        /// null-conditional operator.
        /// </summary>
        AdsjumboHelper adsjumboHelper;
        /// <summary>
        /// Built around richtextBox, so its open and save operations act on the editor's document.
        /// </summary>
        private readonly Util.DocumentManager _documentManager;
        /// <summary>
        /// Horizontal DPI divided by 96, set in MainWindow_Loaded; for example 144 DPI gives 1.5.
        /// Stays 1 until the window has loaded.
        /// </summary>
        private double dpixRatio = 1;
        /// <summary>
        /// Shared by category and note renaming; whichever of SelectedMemoItem or SelectedNodeItem
        /// ran last decides which TextBox this is.
        /// </summary>
        private TextBox txtBox;
        /// <summary>
        /// Category being renamed, set by SelectedMemoItem and read by MemoLostFocus.
        /// </summary>
        private MemoItemModel editMemoItemModel;
        /// <summary>
        /// Note being renamed, set by SelectedNodeItem and read by NodeLostFocus.
        /// </summary>
        private NodeItem editNodeItemModel;
        public MainWindow()
        {
            InitializeComponent();
            _documentManager = new Util.DocumentManager(this.richtextBox);
            // Toolbar and editor start disabled and are only enabled by fileList_SelectionChanged
            // once a note is selected.
            this.ucToolbar.IsEnabled = false;
            this.richtextBox.IsEnabled = false;
            this.ucToolbar.RichTextBox = this.richtextBox;
            // Autosave hook: leaving the editor writes the current note to its file.
            this.richtextBox.LostFocus += RichtextBox_LostFocus;
            //注册
            Messenger.Default.Register<NodeItem>(this, Util.MessageTokenHelper.DeleteNodeItem, DeleteNodeItemExcuted);
            // Each registration ties a Messenger token to a handler on this window, so other views
            // can act on the editor without holding a reference to it.
            Messenger.Default.Register<object>(this, Util.MessageTokenHelper.DeleteCategoryItem, DeleteCategoryItemExcuted);
            Messenger.Default.Register<Image>(this, Util.MessageTokenHelper.InsertImage, InsertImageExcuted);
            Messenger.Default.Register<object>(this, Util.MessageTokenHelper.ClearDocument, ClearDocumentExcuted);
            Messenger.Default.Register<int>(this, Util.MessageTokenHelper.PageChangeToken, PageChangeTokenExcuted);

            this.Loaded += MainWindow_Loaded;
            this.Closed += MainWindow_Closed;
            this.SizeChanged += MainWindow_SizeChanged;
            // Caps the window at the size a maximized window has on the primary screen.
            this.MaxHeight = System.Windows.SystemParameters.MaximizedPrimaryScreenHeight;
            this.MaxWidth = System.Windows.SystemParameters.MaximizedPrimaryScreenWidth;
        }

        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the 600-pixel-high panels vertically centred. For a window 800 high, y = (800
            // - 600) / 2 = 100.
            var y = ((int)ActualHeight - 600) / 2;

            adsjumboHelper?.MoveAdsjumbo(0, 0, y);
            // The 160 matches the panel Width given in MainWindow_Loaded, so for a window 1000
            // wide the second panel sits at x = 840, flush with the right edge.
            adsjumboHelper?.MoveAdsjumbo(1, (int)ActualWidth - 160, y);
        }

        private void MainWindow_Closed(object sender, EventArgs e)
        {
            adsjumboHelper?.Close();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads the real DPI from the window handle, which only exists after the window has
            // loaded.
            var gx = System.Drawing.Graphics.FromHwnd(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            this.dpixRatio = gx.DpiX / 96;
            gx.Dispose();
            // Without the option the window is set to 800 wide and no helper is created.
            if (!App.Locator.MainNew.ShowAdsjumbo)
            {
                this.Width = 800;
                return;
            }
            // The helper is built on the UI thread: a pool thread queues it through
            // Dispatcher.Invoke at Loaded priority and waits for it to run.
            Task.Run(() =>
            {
                this.Dispatcher.Invoke(() =>
                {
                    // The right-hand entry's Left is scaled by dpixRatio; at 1.5 it becomes 960 *
                    // 1.5 = 1440.
                    adsjumboHelper = new AdsjumboHelper(30, "备忘录记事本", "3.1.0", new AdsjumboCore[]{
                    new AdsjumboCore(){ApplicationId="YOUR_ADSJUMBO_APP_ID",Width=160,Height=600,Left=0,Top=0,LocationName ="左上"}
                    ,new AdsjumboCore(){ApplicationId="YOUR_ADSJUMBO_APP_ID",Width=160,Height=600,Left=(int)(960*this.dpixRatio),Top=0,LocationName ="右上"}
                });

                }, System.Windows.Threading.DispatcherPriority.Loaded);
            });
        }

        private void DeleteCategoryItemExcuted(object obj)
        {
            // Stays disabled until categoryList_SelectionChanged selects another category.
            this.btnAddNodeItem.IsEnabled = false;
        }

        /// <summary>
        /// 清空文档
        /// </summary>
        /// <param name="obj"></param>
        private void ClearDocumentExcuted(object obj)
        {
            // SendKeys delivers Backspace to whichever control has keyboard focus, so the editor
            // takes focus first.
            this.richtextBox.Focus();
            // Selecting everything before the Backspace makes the single keystroke delete the
            // whole document.
            this.richtextBox.SelectAll();
            System.Windows.Forms.SendKeys.SendWait("{Backspace}");
            // Resets the toolbar so it stops showing the formatting of the deleted text.
            this.ucToolbar.InitStyle();
        }
        private void InsertImageExcuted(Image image)
        {
            // Only a caret inside a Run is handled; at any other position no image is inserted,
            // but the editor still gets focus.
            var run = this.richtextBox.CaretPosition.Parent;
            var para = this.richtextBox.CaretPosition.Paragraph;
            if (run is Run)
            {
                Run startRun = run as Run;
                // Number of characters between the caret and the end of the Run. For "Hello" with
                // the caret after "He" this is 3.
                var shortCount = this.richtextBox.CaretPosition.GetOffsetToPosition(startRun.ContentEnd);
                // Text before the caret; with the example, Substring(0, 5 - 3) gives "He".
                Run frontRun = new Run(startRun.Text.Substring(0, startRun.Text.Length - shortCount));
                RunSetting(startRun, frontRun);
                // Text after the caret; with the example, Substring(2, 5 - 2) gives "llo". Both
                // new runs copy the old run's formatting through RunSetting.
                Run behindRun = new Run(startRun.Text.Substring(startRun.Text.Length - shortCount, startRun.Text.Length - frontRun.Text.Length));
                RunSetting(startRun, behindRun);
                para.Inlines.InsertBefore(startRun, frontRun);
                // The image container is placed at the start of the original run, between the two
                // new runs that are inserted around that run.
                new InlineUIContainer(image, startRun.ContentStart);
                para.Inlines.InsertAfter(startRun, behindRun);
                //FlowDocument将Inlines中移除
                para.Inlines.Remove(startRun);
            }
            this.richtextBox.Focus();
        }
        /// <summary>
        /// Copies the character formatting that the toolbar can change from oldRun onto run, so the
        /// split text looks the same after the image goes in.
        /// </summary>
        private void RunSetting(Run oldRun, Run run)
        {
            run.FontSize = oldRun.FontSize;
            run.FontFamily = oldRun.FontFamily;
            run.Foreground = oldRun.Foreground;
            run.Background = oldRun.Background;
            run.FontWeight = oldRun.FontWeight;
            run.FontStyle = oldRun.FontStyle;
            run.TextDecorations = oldRun.TextDecorations;
        }

        /// <summary>
        /// Replaces the editor's document with an empty one and locks the editor. The payload is
        /// ignored, which lets categoryList_SelectionChanged call it with null.
        /// </summary>
        private void DeleteNodeItemExcuted(NodeItem obj)
        {
            this.richtextBox.Document = new FlowDocument();
            this.ucToolbar.IsEnabled = false;
            this.richtextBox.IsEnabled = false;
        }


        private void OpenDocument(object sender, ExecutedRoutedEventArgs e)
        {
            // Only a successful open adds a note. The new NodeItem shares the editor's current
            // Document.
            if (_documentManager.OpenDocument())
            {
                if (this.categoryList.SelectedItem == null)
                    this.fileList.SelectedIndex = 0;
                int index = 0;
                // The new note goes to the end of the list. An empty collection is replaced first,
                // and in both cases index equals the old count.
                if (App.Locator.MainNew.CurrentMemoItem.NodeItems.Count > 0)
                {
                    index = App.Locator.MainNew.CurrentMemoItem.NodeItems.Count;
                }
                else
                {
                    App.Locator.MainNew.CurrentMemoItem.NodeItems = new System.Collections.ObjectModel.ObservableCollection<NodeItem>();
                }
                // No FileFullName is set, so SaveCommandExcuted's File.Exists check is false and
                // the automatic saves skip this note.
                NodeItem node = new NodeItem() { ID = Guid.NewGuid().ToString(), Name = _documentManager.CurrentFileName, ToolTip = _documentManager.CurrentFileName, Index = index, FlowDocument = this.richtextBox.Document };
                App.Locator.MainNew.CurrentMemoItem.NodeItems.Add(node);
                // Cleared so that fileList_SelectionChanged does not write the opened file over the
                // note selected before.
                App.Locator.MainNew.CurrentNodeItem = null;
                this.fileList.SelectedIndex = index;
            }
        }

        private void SaveDocumentAs(object sender, ExecutedRoutedEventArgs e)
        {
            _documentManager.SaveDocumentAs();
        }

        /// <summary>
        /// The command this handler serves is only enabled when the document holds non-whitespace
        /// text; a document with only images counts as empty.
        /// </summary>
        private void SaveDocument_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var contents = new System.Windows.Documents.TextRange(this.richtextBox.Document.ContentStart, this.richtextBox.Document.ContentEnd);
            e.CanExecute = !string.IsNullOrWhiteSpace(contents.Text);
        }

        private void SaveDocument(object sender, ExecutedRoutedEventArgs e)
        {
            _documentManager.SaveDocument();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting the first category and then its first note fires the SelectionChanged
            // handlers below, which load that note into the editor.
            this.categoryList.SelectedIndex = 0;
            this.fileList.SelectedIndex = 0;
        }
        /// <summary>
        /// Reaches the WinForms WebBrowser's private COM object by reflection and sets its Silent
        /// property to hide. It returns without effect if the field is missing or not yet
        /// populated.
        /// </summary>
        public void SuppressScriptErrors(System.Windows.Forms.WebBrowser webBrowser, bool hide)
        {

            System.Reflection.FieldInfo fiComWebBrowser = typeof(System.Windows.Forms.WebBrowser).GetField("_axIWebBrowser2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            if (fiComWebBrowser == null) return;

            object objComWebBrowser = fiComWebBrowser.GetValue(webBrowser);

            if (objComWebBrowser == null) return;

            objComWebBrowser.GetType().InvokeMember("Silent", System.Reflection.BindingFlags.SetProperty, null, objComWebBrowser, new object[] { hide });

        }

        private void categoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The open note is written to its file before switching categories, because after the
            // switch its Document is replaced.
            if (App.Locator.MainNew.CurrentNodeItem != null)
            {
                App.Locator.MainNew.CurrentNodeItem.FlowDocument = this.richtextBox.Document;
                SaveCommandExcuted(App.Locator.MainNew.CurrentNodeItem.FileFullName);

                this.DeleteNodeItemExcuted(null);
            }
            // Cleared so that the note-list change which follows does not save the emptied editor
            // over a note.
            App.Locator.MainNew.CurrentNodeItem = null;
            foreach (var item in e.AddedItems)
            {
                App.Locator.MainNew.CurrentMemoItem = item as MemoItemModel;
                // Points the view model's NodeItems at the new category's notes, and allows adding
                // notes again.
                App.Locator.MainNew.NodeItems = (item as MemoItemModel).NodeItems;
                this.btnAddNodeItem.IsEnabled = true;
            }
        }
        private void fileList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Removed items are handled before added ones, so the old note is written out before
            // LoadFlowDocument replaces the editor content.
            foreach (var item in e.RemovedItems)
            {
                //保存
                if (App.Locator.MainNew.CurrentNodeItem != null)
                {
                    (item as NodeItem).FlowDocument = this.richtextBox.Document;
                    // The editor content is saved under the removed item's file name, not under
                    // CurrentNodeItem's.
                    SaveCommandExcuted((item as NodeItem).FileFullName);
                }
                this.richtextBox.IsReadOnly = true;
            }
            foreach (var item in e.AddedItems)
            {
                App.Locator.MainNew.CurrentNodeItem = item as NodeItem;
                //加载载新的模型
                LoadFlowDocument((item as NodeItem).FileFullName);
                // Editing is only re-enabled after the new note's content has been loaded, and
                // InitStyle resets the toolbar for it.
                this.richtextBox.IsReadOnly = false;
                this.ucToolbar.IsEnabled = true;
                this.richtextBox.IsEnabled = true;
                this.ucToolbar.InitStyle();
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="fileName"></param>
        private void SaveCommandExcuted(string fileName)
        {
            // Only an existing file is overwritten; FileMode.Create truncates it. A null or
            // missing path does nothing, because File.Exists returns false for both.
            if (File.Exists(fileName))
            {
                using (Stream stream = new FileStream(fileName, FileMode.Create))
                {
                    var contents = new System.Windows.Documents.TextRange(this.richtextBox.Document.ContentStart, this.richtextBox.Document.ContentEnd);
                    // XamlPackage keeps the formatting and embedded images together in one stream.
                    contents.Save(stream, DataFormats.XamlPackage);
                }
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="fileName"></param>
        private void LoadFlowDocument(string fileName)
        {
            // A missing or null path leaves the editor content as it was.
            if (File.Exists(fileName))
            {
                using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    var contents = new System.Windows.Documents.TextRange(this.richtextBox.Document.ContentStart, this.richtextBox.Document.ContentEnd);
                    // Loading into a range that spans the whole document replaces everything the
                    // editor held.
                    contents.Load(stream, DataFormats.XamlPackage);
                }
            }
        }

        /// <summary>
        /// 当失去焦点时保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RichtextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Nothing is saved when no note is open, such as after a category switch or the delete
            // handler.
            if (App.Locator.MainNew.CurrentNodeItem != null)
            {
                App.Locator.MainNew.CurrentNodeItem.FlowDocument = this.richtextBox.Document;
                SaveCommandExcuted(App.Locator.MainNew.CurrentNodeItem.FileFullName);
            }
        }


        private void btnEvaluation_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(@"ms-windows-store://pdp/?productid=YOUR_STORE_PRODUCT_ID");
        }
        /// <summary>
        /// 展开更多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMore_Click(object sender, RoutedEventArgs e)
        {
            // The main page and the "more" page are shown one at a time; PageChangeTokenExcuted
            // switches back.
            this.MainPage.Visibility = Visibility.Collapsed;
            this.MorePage.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 返回主界面
        /// </summary>
        /// <param name="obj"></param>
        private void PageChangeTokenExcuted(int obj)
        {
            // The int payload is not used; any message on this token returns to the main page.
            this.MainPage.Visibility = Visibility.Visible;
            this.MorePage.Visibility = Visibility.Collapsed;
        }

        private void menuRename_Click(object sender, RoutedEventArgs e)
        {
            SelectedMemoItem();
        }
        private void TxtBox_LostFocus(object sender, RoutedEventArgs e)
        {
            MemoLostFocus();
        }
        /// <summary>
        /// Ends category renaming: it renames the category's folder on disk and then updates the
        /// model names.
        /// </summary>
        private void MemoLostFocus()
        {
            editMemoItemModel.IsSelected = false;
            // The category's current folder path, built from CurrentMemoItem.Name.
            string oldname = Path.Combine(ConstValue.CurrentDirectory, App.Locator.MainNew.CurrentMemoItem.Name);
            if (string.IsNullOrWhiteSpace(txtBox.Text))
            {
                // A blank entry falls back to the old folder name, which then matches oldname and
                // ends the method.
                txtBox.Text = Path.GetFileNameWithoutExtension(oldname);
            }
            string newName = Path.Combine(ConstValue.CurrentDirectory, txtBox.Text);
            // If Enter already renamed the folder, CurrentMemoItem.Name has been updated, so the
            // LostFocus call that follows lands here and returns.
            if (oldname == newName)
            {
                return;
            }
            // Renaming onto an existing folder is refused and the TextBox shows the old name
            // again.
            if (Directory.Exists(newName))
            {
                txtBox.Text = App.Locator.MainNew.CurrentMemoItem.Name;
                return;
            }
            Directory.Move(oldname, newName);
            editMemoItemModel.Name = txtBox.Text;
            App.Locator.MainNew.CurrentMemoItem.Name = txtBox.Text;
            foreach (var item in editMemoItemModel.NodeItems)
            {
                item.FileFullName = Path.Combine(ConstValue.CurrentDirectory, editMemoItemModel.Name, item.Name + ".xaml");
            }
        }
        /// <summary>
        /// Depth-first search: each child is tested before its own subtree and before its later
        /// siblings. Returns the first match, or null if there is none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {


            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first direct logical child that is a DependencyObject, cast to childItem, or
        /// null. Unlike FindVisualChild it does not search deeper.
        /// </summary>
        private childItem FindLogicalChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            foreach (object child in LogicalTreeHelper.GetChildren(obj))
            {
                if (child is DependencyObject)
                    return (childItem)child;
            }
            return null;
        }

        private void MetroMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SelectedNodeItem();
        }
        /// <summary>
        /// Starts renaming the selected note through the TextBox in its list item template.
        /// </summary>
        private void SelectedNodeItem()
        {
            // Forces layout so the item container and its template exist before ContainerFromItem
            // and the visual search run.
            this.fileList.UpdateLayout();
            DependencyObject item = this.fileList.ItemContainerGenerator.ContainerFromItem(this.fileList.SelectedItem);
            txtBox = FindVisualChild<TextBox>(item);
            // Removing each handler before adding it keeps a single subscription, however often
            // the same TextBox enters rename mode.
            txtBox.LostFocus -= NodeTxtBox_LostFocus;
            txtBox.LostFocus += NodeTxtBox_LostFocus;
            txtBox.KeyDown -= NodeTxtBox_KeyDown;
            txtBox.KeyDown += NodeTxtBox_KeyDown;
            editNodeItemModel = (this.fileList.SelectedItem as NodeItem);

            editNodeItemModel.IsSelected = true;
            // NodeLostFocus reads the old file path from CurrentNodeItem, so it is pointed at the
            // note being renamed.
            App.Locator.MainNew.CurrentNodeItem = editNodeItemModel;
            txtBox.SelectAll();
            txtBox.Focus();
        }
        private void NodeTxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // A blank name keeps focus and ignores the key, so Enter cannot commit an empty name.
            if (string.IsNullOrWhiteSpace(txtBox.Text))
            {
                txtBox.Focus();
                return;
            }
            if (e.Key == Key.Enter)
            {
                NodeLostFocus();
            }
        }

        /// <summary>
        /// Starts renaming the selected category, like SelectedNodeItem but for categoryList. It
        /// leaves CurrentMemoItem unchanged; that is set by categoryList_SelectionChanged.
        /// </summary>
        private void SelectedMemoItem()
        {
            this.categoryList.UpdateLayout();
            DependencyObject item = this.categoryList.ItemContainerGenerator.ContainerFromItem(this.categoryList.SelectedItem);
            txtBox = FindVisualChild<TextBox>(item);
            txtBox.LostFocus -= TxtBox_LostFocus;
            txtBox.LostFocus += TxtBox_LostFocus;
            txtBox.KeyDown -= TxtBox_KeyDown;
            txtBox.KeyDown += TxtBox_KeyDown;
            editMemoItemModel = (this.categoryList.SelectedItem as MemoItemModel);

            editMemoItemModel.IsSelected = true;
            txtBox.SelectAll();
            txtBox.Focus();
        }

        private void TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtBox.Text))
            {
                txtBox.Focus();
                return;
            }
            if (e.Key == Key.Enter)
            {
                MemoLostFocus();
            }
        }

        private void NodeTxtBox_LostFocus(object sender, RoutedEventArgs e)
        {
            NodeLostFocus();
        }
        /// <summary>
        /// Ends note renaming: it moves the note's .xaml file and then updates the names in the
        /// model.
        /// </summary>
        private void NodeLostFocus()
        {
            editNodeItemModel.IsSelected = false;
            string oldname = App.Locator.MainNew.CurrentNodeItem.FileFullName;
            if (string.IsNullOrWhiteSpace(txtBox.Text))
            {
                txtBox.Text = Path.GetFileNameWithoutExtension(oldname);
            }
            // The new path is always in the current category's folder.
            string newName = Path.Combine(ConstValue.CurrentDirectory, App.Locator.MainNew.CurrentMemoItem.Name, txtBox.Text + ".xaml");
            if (oldname == newName)
            {
                // After Enter has renamed the file, FileFullName already holds the new path, so
                // the LostFocus that follows returns here and does not move the file again.
                return;
            }
            // Renaming onto an existing note file is refused and the old name is shown again.
            if (File.Exists(newName))
            {
                txtBox.Text = App.Locator.MainNew.CurrentNodeItem.Name;
                return;
            }
            File.Move(oldname, newName);
            editNodeItemModel.Name = txtBox.Text;
            App.Locator.MainNew.CurrentNodeItem.FileFullName = newName;
            App.Locator.MainNew.CurrentNodeItem.Name = txtBox.Text;
            // Updates the Name of the list entry with the same ID; the loop stops at the first
            // match.
            foreach (var item in App.Locator.MainNew.NodeItems)
            {
                if (item.ID == editNodeItemModel.ID)
                {
                    item.Name = txtBox.Text;
                    break;
                }
            }
        }
        private void addMemoItem_Click(object sender, RoutedEventArgs e)
        {
            // Creates a category, puts it at the top of the list, makes its folder on disk, and
            // opens it for renaming.
            var MemoItemModels = App.Locator.MainNew.MemoItemModels;
            var name = GetName(DialogEnum.Category);

            // GetName has already made the name unique; this is a second check that appends "1" if
            // it still clashes.
            if (MemoItemModels.Where(c => c.Name == name).Count() > 0)
                name += "1";
            MemoItemModel item = new MemoItemModel()
            {
                ID = Guid.NewGuid().ToString(),
                Name = name,
                ToolTip = name,
                Index = MemoItemModels.Count,
                NodeItems = new System.Collections.ObjectModel.ObservableCollection<NodeItem>(),
                IsSelected = true
            };
            MemoItemModels.Insert(0, item);
            Directory.CreateDirectory(Path.Combine(ConstValue.CurrentDirectory, name));
            this.categoryList.SelectedItem = item;
            SelectedMemoItem();
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        /// <param name="_dialogEnum"></param>
        /// <returns></returns>
        private string GetName(DialogEnum _dialogEnum)
        {
            // Builds a default name for a new category or note from a language resource B. Every
            // existing name containing B is counted and the count is appended: with "B" and "B1"
            // present it returns "B2", or "B21" if "B2" already exists.
            string name = string.Empty;
            int i = 0;

            if (_dialogEnum == DialogEnum.Category)
            {
                name = Util.LanguageHelper.GetValue("AddFolder");
                foreach (var item in App.Locator.MainNew.MemoItemModels)
                {
                    if (item.Name.Contains(name))
                        i++;
                }
                if (i > 0)
                {
                    name += i.ToString();
                }
                if (App.Locator.MainNew.MemoItemModels.Where(c => c.Name == name).Count() > 0)
                    name += "1";
            }
            else if (_dialogEnum == DialogEnum.File)
            {
                name = Util.LanguageHelper.GetValue("AddFile");
                foreach (var item in App.Locator.MainNew.NodeItems)
                {
                    if (item.Name.Contains(name))
                        i++;
                }
                if (i > 0)
                {
                    name += i.ToString();
                }
                if (App.Locator.MainNew.NodeItems.Where(c => c.Name == name).Count() > 0)
                    name += "1";
            }
            return name;

        }
        /// <summary>
        /// Writes an empty XamlPackage straight away because SaveCommandExcuted only overwrites
        /// files that already exist. Without this file the new note would never be autosaved. A
        /// failure here is shown to the user, and the note stays listed but with no file.
        /// </summary>
        private void NodeItem_Click(object sender, RoutedEventArgs e)
        {
            var name = GetName(DialogEnum.File);
            if (App.Locator.MainNew.NodeItems.Where(c => c.Name == name).Count() > 0)
                name += "1";
            NodeItem nodeItem = new NodeItem()
            {
                ID = Guid.NewGuid().ToString(),
                Name = name,
                ToolTip = name,
                Index = App.Locator.MainNew.NodeItems.Count,
                FileFullName = System.IO.Path.Combine(ConstValue.CurrentDirectory, App.Locator.MainNew.CurrentMemoItem.Name, name + ".xaml"),
                FlowDocument = new FlowDocument()
            };
            App.Locator.MainNew.NodeItems.Insert(0, nodeItem);
            // Creates the category folder when it is missing, so the FileStream below has a
            // directory to write into.
            if (!Directory.Exists(System.IO.Path.Combine(ConstValue.CurrentDirectory, App.Locator.MainNew.CurrentMemoItem.Name)))
            {
                Directory.CreateDirectory(System.IO.Path.Combine(ConstValue.CurrentDirectory, App.Locator.MainNew.CurrentMemoItem.Name));
            }
            try
            {
                // The new note's FlowDocument is empty, so this writes an empty XamlPackage.
                using (Stream stream = new FileStream(nodeItem.FileFullName, FileMode.OpenOrCreate))
                {
                    var contents = new System.Windows.Documents.TextRange(nodeItem.FlowDocument.ContentStart, nodeItem.FlowDocument.ContentEnd);
                    contents.Save(stream, DataFormats.XamlPackage);
                }
            }
            catch (Exception ex)
            {
                Util.ErrorHelper.Show(ex);
            }

            // Selecting the new note makes fileList_SelectionChanged save the previous note and
            // load this one, and then rename mode starts.
            this.fileList.SelectedItem = nodeItem;
            SelectedNodeItem();
        }

        private void Min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Ends the process at once with exit code 0 instead of closing the window through WPF.
            Environment.Exit(0);
        }

        private void Max_Click(object sender, RoutedEventArgs e)
        {
            // A minimized window also takes the else branch and returns to Normal.
            if (WindowState == WindowState.Normal)
            {
                this.WindowState = WindowState.Maximized;
            }
            else
            {
                this.WindowState = WindowState.Normal;
            }
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is only called while the left button is down, since it requires a pressed
            // left button.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();

            // A double click toggles maximized through the same code as the maximize button.
            if (e.ClickCount == 2)
                Max_Click(null, null);
        }

        private void Shrink_Click(object sender, RoutedEventArgs e)
        {
            // A width of exactly 1 pixel counts as a collapsed category column. Toggling sets it
            // to 120 or 1 and moves the tool element to column 0 or 1.
            if (this.category.Width == new GridLength(1))
            {
                this.category.Width = new GridLength(120);
                this.tool.SetValue(Grid.ColumnProperty, 0);
            }
            else
            {
                this.category.Width = new GridLength(1);
                this.tool.SetValue(Grid.ColumnProperty, 1);
            }
        }

        private void GridSplitter_MouseMove(object sender, MouseEventArgs e)
        {
            // While the splitter is dragged, the tool element's column follows the same rule as
            // Shrink_Click: column 1 when the category column is 1 pixel wide, otherwise column 0.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (this.category.Width == new GridLength(1))
                {
                    this.tool.SetValue(Grid.ColumnProperty, 1);
                }
                else
                {
                    this.tool.SetValue(Grid.ColumnProperty, 0);
                }
            }
        }
    }
}
