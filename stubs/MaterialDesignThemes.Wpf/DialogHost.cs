// Stand-in for the MaterialDesignThemes library's DialogHost, which is not to be had here. It keeps
// the library's member names and shows the dialog content modally in a window over the main window.
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace MaterialDesignThemes.Wpf
{
    public delegate void DialogClosingEventHandler(object sender, DialogClosingEventArgs eventArgs);

    public class DialogSession
    {
        public DialogSession(object content)
        {
            Content = content;
        }

        public object Content { get; }
    }

    public class DialogClosingEventArgs
    {
        public DialogClosingEventArgs(DialogSession session, object parameter)
        {
            Session = session;
            Parameter = parameter;
        }

        public DialogSession Session { get; }

        public object Parameter { get; }

        public bool IsCancelled { get; private set; }

        /// <summary>
        /// Keeps the dialog open.
        /// </summary>
        public void Cancel()
        {
            IsCancelled = true;
        }
    }

    public static class DialogHost
    {
        /// <summary>
        /// Executed from inside the dialog content; its parameter becomes the dialog's result.
        /// </summary>
        public static readonly RoutedCommand CloseDialogCommand = new RoutedCommand("CloseDialog", typeof(DialogHost));

        public static Task<object> Show(object content)
        {
            return Show(content, null, null);
        }

        /// <summary>
        /// Returns once the dialog has closed, with the parameter of the CloseDialogCommand that
        /// closed it (null when the window was closed otherwise). The closing handler sees that
        /// parameter first and may cancel the close.
        /// </summary>
        public static Task<object> Show(object content, object dialogIdentifier, DialogClosingEventHandler closingEventHandler)
        {
            object result = null;
            var window = new Window
            {
                Content = content,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStyle = WindowStyle.ToolWindow,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current?.MainWindow
            };
            window.CommandBindings.Add(new CommandBinding(CloseDialogCommand, (sender, e) =>
            {
                var args = new DialogClosingEventArgs(new DialogSession(content), e.Parameter);
                closingEventHandler?.Invoke(window, args);
                if (!args.IsCancelled)
                {
                    result = e.Parameter;
                    window.Close();
                }
            }));
            window.ShowDialog();
            return Task.FromResult(result);
        }
    }
}
