namespace CyveTix
{
    /// <summary>
    /// Opens a web address in the desktop's browser.
    /// </summary>
    public static class OpenIE
    {
        /// <summary>
        /// Hands url to the desktop's handler (shell on Windows, xdg-open elsewhere). Throws when
        /// it cannot be started; the caller decides what to show.
        /// </summary>
        public static void Open(string url)
        {
            common.Launch(url, "", null);
        }
    }
}
