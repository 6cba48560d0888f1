/*
 * Menu user control whose code-behind only loads its XAML.
 */
namespace NodePad.Client.Controls
{
    /// <summary>
    /// UCMenu.xaml 的交互逻辑
    /// </summary>
    public partial class UCMenu
    {
        public UCMenu()
        {
            InitializeComponent();
        }
    }
}
