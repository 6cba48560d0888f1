/*
 * Popup code-behind that only holds a NodeItem in CollectionItem, a field-backed property that
 * raises no change notification.
 */
using NodePad.Client.Model;

namespace NodePad.Client.Controls
{
    /// <summary>
    /// Popubox.xaml 的交互逻辑
    /// </summary>
    public partial class Popubox
    {
        NodeItem collectionItem;

        public NodeItem CollectionItem
        {
            get { return collectionItem; }
            set { collectionItem = value; }
        }


        public Popubox()
        {

            InitializeComponent();
        }

    }
}
