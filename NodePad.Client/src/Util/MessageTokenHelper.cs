/*
 * Token strings for Messenger; a message only reaches receivers registered with the same token and
 * message type.
 */
namespace NodePad.Client.Util
{
    /// <summary>
    /// Messenger 消息的令牌
    /// </summary>
    public static class MessageTokenHelper
    {
        public const string DeleteNodeItem = "DeleteNodeItem";
        public const string DeleteCategoryItem = "DeleteCategoryItem";
        public const string InsertImage = "InsertImage";
        public const string ClearDocument = "ClearDocument";
        /// <summary>
        /// More sends the int 0 with this token to go back to the main page.
        /// </summary>
        public const string PageChangeToken = "PageChangeToken";
    }
}
