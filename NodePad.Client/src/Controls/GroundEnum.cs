/*
 * Names the two places a chosen text color can apply to.
 */
namespace NodePad.Client.Controls
{
    /// <summary>
    /// 颜色用于文字前景还是背景
    /// </summary>
    public enum GroundEnum
    {
        /// <summary>
        /// Spelled with a capital G; code must use this exact name.
        /// </summary>
        ForeGround,
        Background
    }
}
