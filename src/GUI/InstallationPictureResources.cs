namespace IxriLin.GUI
{
    /// <summary>
    /// The header and background pictures of the wizard pages, standard and partner variants,
    /// from InstallationPictureResources.resx.
    /// </summary>
    internal static class InstallationPictureResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("IxriLin.GUI.InstallationPictureResources", typeof(InstallationPictureResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Banner at the top of the data pages, 500 x 60.
        /// </summary>
        internal static System.Drawing.Bitmap HeaderStandard
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("HeaderStandard"); }
        }

        internal static System.Drawing.Bitmap HeaderPartner
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("HeaderPartner"); }
        }

        /// <summary>
        /// Background of the start and end pages, 500 x 312.
        /// </summary>
        internal static System.Drawing.Bitmap BackgroundStandard
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BackgroundStandard"); }
        }

        internal static System.Drawing.Bitmap BackgroundPartner
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BackgroundPartner"); }
        }
    }
}
