// Stand-in for the Adsjumbo.Core ad service, which is not rebuilt here: it keeps the banner places
// it is given and shows no ads.
namespace Adsjumbo.Core
{
    public class AdsjumboCore
    {
        public string ApplicationId { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public string LocationName { get; set; }
    }

    public class AdsjumboHelper
    {
        private readonly AdsjumboCore[] adsjumboCores;

        public AdsjumboHelper(int interval, string appName, string appVersion, AdsjumboCore[] adsjumboCores)
        {
            this.adsjumboCores = adsjumboCores;
        }

        /// <summary>
        /// Moves the place of the banner at index.
        /// </summary>
        public void MoveAdsjumbo(int index, int left, int top)
        {
            adsjumboCores[index].Left = left;
            adsjumboCores[index].Top = top;
        }

        public void Close()
        {
        }
    }
}
