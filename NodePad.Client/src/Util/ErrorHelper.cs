/*
 * Shows error text in a Material Design dialog on the DialogHost named RootDialog, and falls back
 * to a plain message box if that throws. Both public extension methods pass their text to
 * ShowAsync without waiting on it, so callers carry on while the dialog is open.
 */
using MaterialDesignThemes.Wpf;
using NodePad.Client.View;
using NodePad.Client.ViewModel;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace NodePad.Client.Util
{
    public static class ErrorHelper
    {
        public static void Show(this Exception exception)
        {
             // Joins the message and stack trace with a CRLF so the dialog shows both.
             ShowAsync(exception.Message+"\r\n"+ exception.StackTrace).GetAwaiter();
        }
        public static void ShowMessage(this string message,string titleMessage=null)
        {
             // Returns at once because the awaiter is discarded; the dialog or fallback box
             // appears asynchronously.
             ShowAsync(message,titleMessage).GetAwaiter();
        }
        static async Task ShowAsync(string message, string titleMessage = null)
        {
            try
            {
                ErrorPage errorPage = new ErrorPage
                {
                    DataContext = new ErrorViewModel
                    {
                        ErrorMessage = message,
                        TitleMessage=titleMessage,

                    }
                };
                await DialogHost.Show(errorPage, "RootDialog", RootDialog.ClosingEventHandler);
            }
            catch (Exception)
            {
                // This is a fallback when the dialog cannot be shown; it shows the error itself.
                MessageBox.Show(message, titleMessage);
            }
        }
    }
}
