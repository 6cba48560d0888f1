/*
 * Starts the app and wires up reporting before any window opens. A file path given on the command
 * line is stored in ConstValue. If another process with this name is running, the app brings that
 * process's window forward and exits at once. Otherwise it loads languages, reads the
 * PackageChannel setting into the platform enum, starts analytics and routes three kinds of
 * unhandled exceptions to SendExceptionTrack. Finally it opens ClientWindow when a file was given
 * and MainWindow when none was.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows;
using NodePad.Client.Util;
using GalaSoft.MvvmLight.Threading;
using NodePad.Client.View;
using NodePad.Client.ViewModel;
using System.Windows.Controls;
using GoogleAnalysis.Shared;
using System.Threading.Tasks;

namespace NodePad.Client
{
    public partial class App : Application
    {
        /// <summary>
        /// The as cast gives null rather than throwing when the "Locator" resource is not a
        /// ViewModelLocator.
        /// </summary>
        public static NodePad.Client.ViewModel.ViewModelLocator Locator => Application.Current.Resources["Locator"] as ViewModelLocator;

        /// <summary>
        /// Set in OnStartup from the PackageChannel setting; if parsing throws, it keeps its
        /// default value.
        /// </summary>
        public static DataServicesPlatform dataServicesPlatform;
        public App()
        {


            this.Exit += Application_Exit;
        }
        private void Application_Exit(object sender, ExitEventArgs e)
        {

        }

        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            // Only the first argument is used; any further arguments are ignored.
            if (e.Args.Length > 0)
            {
                ConstValue.IsOpen = true;
                ConstValue.FilePath = e.Args[0];
            }

            base.OnStartup(e);
            //判断软件是否已经启动 如果启动直接退出
            var processes = System.Diagnostics.Process.GetProcessesByName("NodePad.Client");
            // The list includes the current process, so a count of 2 means one other copy is
            // already running.
            if (processes.Count() > 1)
            {
                int currentId = System.Diagnostics.Process.GetCurrentProcess().Id;
                // Picks a process other than this one, falling back to the first entry only if
                // none differs.
                var other = processes.FirstOrDefault(p => p.Id != currentId) ?? processes[0];
                var targetHandle = other.MainWindowHandle;
                TopMostTool.ShowWindowAsync(targetHandle, 1); //显示
                TopMostTool.SetForegroundWindow(targetHandle);
                // Environment.Exit ends the process here, so neither window below is created.
                Environment.Exit(0);
            }
            // Any exception in this block is swallowed, and the steps after the throwing line are
            // skipped. For example, a missing or unknown PackageChannel makes Enum.Parse throw, so
            // analytics and all three handlers are left unregistered, but a window still opens.
            try
            {
                //初始化多语言
                LanguageHelper.LoadLanguage();

                // AppSettings returns null for a missing key, and Enum.Parse then throws.
                string platform = ConfigurationManager.AppSettings["PackageChannel"];
                dataServicesPlatform = (DataServicesPlatform)Enum.Parse(typeof(DataServicesPlatform), platform);


                // Init runs before Start.
                AnalysisServices.Init("UA-XXXXXXXXX-X", "便签记事本", "3.1.0", dataServicesPlatform);
                AnalysisServices.Start();
                this.DispatcherUnhandledException += this.App_DispatcherUnhandledException;

                TaskScheduler.UnobservedTaskException += this.TaskScheduler_UnobservedTaskException;

                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }
            catch (Exception)
            {
            }
            if (ConstValue.IsOpen)
            {
                var newWindow = new ClientWindow();
                newWindow.Show();
            }
            else
            {
                var newWindow = new MainWindow();
                newWindow.Show();
            }


        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // A terminating exception gets a fatal notice in front; the report is still sent
                // with isFatal false.
                if (e.IsTerminating)
                {
                    sb.Append("程序发生致命错误，将终止，请联系运营商！\n");
                }
                sb.Append("捕获未处理异常：");
                // ExceptionObject need not be an Exception; other objects are appended through
                // their ToString.
                if (e.ExceptionObject is Exception)
                {
                    sb.Append((e.ExceptionObject as Exception).ToString());
                }
                else
                {
                    sb.Append(e.ExceptionObject);
                }
                GoogleAnalysis.Shared.AnalysisServices.SendExceptionTrack(sb.ToString(), false);
            }
            catch { }
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            try
            {
                string str = "捕获线程内未处理异常：" + e.Exception.ToString();
                // SetObserved is called before reporting, so the runtime's unobserved-exception
                // policy does not apply even if the report throws.
                e.SetObserved();
                GoogleAnalysis.Shared.AnalysisServices.SendExceptionTrack(str, false);
            }
            catch { }
        }

        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                // Marking the exception handled keeps the dispatcher and the app running after the
                // error.
                e.Handled = true;
                GoogleAnalysis.Shared.AnalysisServices.SendExceptionTrack(e.Exception.ToString(), false);
            }
            catch { }
        }
    }
}
