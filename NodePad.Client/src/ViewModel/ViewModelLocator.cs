namespace NodePad.Client.ViewModel
{
    /// <summary>
    /// App.xaml 中的资源 "Locator"。视图模型在第一次取用时创建并保留，
    /// 因此 MainViewModel 在 OnStartup 加载语言之后才创建。
    /// </summary>
    public class ViewModelLocator
    {
        private MainViewModel mainNew;
        private UcToolbarViewModel ucToolbar;

        public MainViewModel MainNew => mainNew ?? (mainNew = new MainViewModel());

        public UcToolbarViewModel UcToolbar => ucToolbar ?? (ucToolbar = new UcToolbarViewModel());
    }
}
