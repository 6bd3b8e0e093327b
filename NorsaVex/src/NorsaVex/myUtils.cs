namespace NorsaVex
{
    public static class myUtils
    {
        /// <summary>
        /// The app-relative folder under which uploads are stored: the site's root.
        /// </summary>
        public static string getStorageLocation()
        {
            return "~/";
        }
    }
}
