// Stand-in for the GoogleAnalysis.Shared analytics service, which is not rebuilt here: it sends
// nothing anywhere and only writes what it is given to Trace.
using System.Diagnostics;

namespace GoogleAnalysis.Shared
{
    public enum DataServicesPlatform
    {
        Windows
    }

    public static class AnalysisServices
    {
        public static void Init(string trackingId, string appName, string appVersion, DataServicesPlatform platform)
        {
            Trace.WriteLine($"AnalysisServices.Init {appName} {appVersion} {platform}");
        }

        public static void Start()
        {
            Trace.WriteLine("AnalysisServices.Start");
        }

        public static void SendExceptionTrack(string description, bool isFatal)
        {
            Trace.WriteLine("AnalysisServices.SendExceptionTrack " + description);
        }
    }
}
