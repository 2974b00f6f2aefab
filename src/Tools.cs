/*
 * Opens the given URL by starting Internet Explorer with it as the argument.
 */
namespace WP.GatherExpert
{
    public static class Tools
    {
        public static void VisitURL(string url)
        {
            System.Diagnostics.Process.Start("iexplore.exe", url);
        }
    }
}
