/*
 * Plain properties without change notification, so bindings do not see values changed after they
 * read them.
 */
namespace NodePad.Client.ViewModel
{
    /// <summary>
    /// ErrorPage 显示的标题和错误信息
    /// </summary>
    public class ErrorViewModel
    {
        public string TitleMessage { get; set; }

        public string ErrorMessage { get; set; }
    }
}
