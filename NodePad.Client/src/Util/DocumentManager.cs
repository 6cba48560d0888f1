/*
 * Opens and saves the content of one RichTextBox. OpenDocument loads a chosen file over the whole
 * document. SaveDocument writes to the remembered path, or asks for one when none is set.
 * SaveDocumentAs always asks. The remembered path and CurrentFileName change together, and only
 * after a load or save succeeds.
 */
using Microsoft.Win32;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace NodePad.Client.Util
{
    /// <summary>
    /// 打开、保存编辑器中的记事本文件（DataFormats.XamlPackage 格式的 *.xaml）
    /// </summary>
    public class DocumentManager
    {
        private const string Filter = "(*.xaml)|*.xaml";
        private readonly RichTextBox richTextBox;
        /// <summary>
        /// Null until an open or save-as succeeds; SaveDocument checks it to decide whether to ask
        /// for a path.
        /// </summary>
        private string currentFile;

        public DocumentManager(RichTextBox richTextBox)
        {
            this.richTextBox = richTextBox;
        }

        /// <summary>
        /// 当前文件名，不含扩展名
        /// </summary>
        public string CurrentFileName { get; private set; }

        /// <summary>
        /// 选择文件并加载到编辑器，未选择时返回 false
        /// </summary>
        public bool OpenDocument()
        {
            var dialog = new OpenFileDialog { Filter = Filter };
            if (dialog.ShowDialog() != true)
            {
                return false;
            }
            using (Stream stream = File.OpenRead(dialog.FileName))
            {
                // The range spans the whole document, so loading replaces all existing content. If
                // Load throws, SetCurrentFile is not reached and the previous path stays.
                new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Load(stream, DataFormats.XamlPackage);
            }
            SetCurrentFile(dialog.FileName);
            return true;
        }

        /// <summary>
        /// 保存到当前文件，没有时先选择路径
        /// </summary>
        public void SaveDocument()
        {
            if (currentFile == null)
            {
                SaveDocumentAs();
                return;
            }
            Save(richTextBox.Document, currentFile);
        }

        /// <summary>
        /// 选择路径并保存
        /// </summary>
        public void SaveDocumentAs()
        {
            // Pre-fills the name without extension, or leaves it empty when no file is known yet.
            var dialog = new SaveFileDialog { Filter = Filter, FileName = CurrentFileName ?? string.Empty };
            if (dialog.ShowDialog() == true)
            {
                Save(richTextBox.Document, dialog.FileName);
                // Set after Save, so a failed write leaves the remembered path unchanged.
                SetCurrentFile(dialog.FileName);
            }
        }

        /// <summary>
        /// 以 DataFormats.XamlPackage 格式写入文件，已有的文件被覆盖
        /// </summary>
        public static void Save(FlowDocument document, string fileName)
        {
            // FileMode.Create truncates an existing file or creates a new one. The static form is
            // used to write files that have no editor, such as new empty notes.
            using (Stream stream = new FileStream(fileName, FileMode.Create))
            {
                new TextRange(document.ContentStart, document.ContentEnd).Save(stream, DataFormats.XamlPackage);
            }
        }

        private void SetCurrentFile(string fileName)
        {
            currentFile = fileName;
            CurrentFileName = Path.GetFileNameWithoutExtension(fileName);
        }
    }
}
