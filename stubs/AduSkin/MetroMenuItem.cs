// Stand-in for the AduSkin skin library, which is not to be had here: its MetroMenuItem as a plain MenuItem.
namespace AduSkin.Controls.Metro
{
    public class MetroMenuItem : System.Windows.Controls.MenuItem
    {
    }
}
