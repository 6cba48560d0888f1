/*
 * Loads one rich-text document from ConstValue.FilePath in XAML package format into the editor
 * when the window is built, and writes the whole document back to that path when the save command
 * runs. Both directions use a range covering the full document.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace NodePad.Client
{
    /// <summary>
    /// ClientWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ClientWindow : Window
    {
        public ClientWindow()
        {
            InitializeComponent();
            ucToolbar.RichTextBox = richtextBox;
            // Because loading runs in the constructor, a missing or unreadable file makes creating
            // the window throw.
            LoadDocument();
        }

        private void LoadDocument()
        {
            try
            {

                //打开
                using (Stream stream = new FileStream(ConstValue.FilePath, FileMode.Open, FileAccess.Read))
                {

                    TextRange range = new TextRange(this.richtextBox.Document.ContentStart, this.richtextBox.Document.ContentEnd);
                    // The range spans the entire document, so loading replaces all existing
                    // content.
                    range.Load(stream, DataFormats.XamlPackage);

                }


            }
            catch (Exception ex)
            {
                // Every failure, including a missing file, is rethrown with the original kept as
                // the inner exception.
                throw new Exception("文件读取失败", ex);
            }

        }
        private void SaveDocument(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {

            this.SaveCommandExcuted();

        }
        private void SaveCommandExcuted()
        {

            // FileMode.Create truncates or creates the file on open, so old content is gone before
            // saving starts.
            using (Stream stream = new FileStream(ConstValue.FilePath, FileMode.Create))
            {
                TextRange range = new TextRange(this.richtextBox.Document.ContentStart, this.richtextBox.Document.ContentEnd);

                range.Save(stream, DataFormats.XamlPackage);

            }




        }


    }
}
