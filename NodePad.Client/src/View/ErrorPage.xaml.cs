/*
 * Code-behind that only loads the page's XAML.
 */
namespace NodePad.Client.View
{
    /// <summary>
    /// ErrorPage.xaml 的交互逻辑
    /// </summary>
    public partial class ErrorPage
    {
        public ErrorPage()
        {
            InitializeComponent();
        }
    }
}
