// Stand-in for the WMSkin.WPF library, which is not to be had here: its WMRichTextBox, a RichTextBox
// that reports the Run at the caret after a mouse click or a key has moved the caret.
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace WMSkin.WPF.Controls
{
    public class WMRichTextBox : RichTextBox
    {
        /// <summary>
        /// Raised with the Run at the caret after a mouse click has placed the caret.
        /// </summary>
        public static event Action<Run> RunAction;

        /// <summary>
        /// Raised with the Run at the caret after a key has moved the caret.
        /// </summary>
        public static event Action<Run> KeyDownAction;

        public WMRichTextBox()
        {
            // Handled events too: the editor's own handlers, which move the caret, run first and
            // mark the events handled.
            AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler((s, e) => Raise(RunAction)), true);
            AddHandler(KeyDownEvent, new KeyEventHandler((s, e) => Raise(KeyDownAction)), true);
        }

        private void Raise(Action<Run> action)
        {
            if (CaretPosition.Parent is Run run)
            {
                action?.Invoke(run);
            }
        }
    }
}
