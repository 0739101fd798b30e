namespace Privenex.Privenex.SetiUploader.Properties
{
    /// <summary>
    /// Iconos y bitmaps del programa (Properties/Resources.resx): iconos de la bandeja y las
    /// imagenes de estado de las grillas.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Privenex.Privenex.SetiUploader.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Icon desconectado
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("desconectado", resourceCulture); }
        }

        internal static System.Drawing.Icon Login
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Login", resourceCulture); }
        }

        internal static System.Drawing.Icon error
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("error", resourceCulture); }
        }

        internal static System.Drawing.Bitmap blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("blue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap red
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("red", resourceCulture); }
        }

        internal static System.Drawing.Bitmap yellow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("yellow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap grey
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("grey", resourceCulture); }
        }

        internal static System.Drawing.Bitmap green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Error19
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Error19", resourceCulture); }
        }

        internal static System.Drawing.Bitmap skyblue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("skyblue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap violet
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("violet", resourceCulture); }
        }

        internal static System.Drawing.Bitmap square_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("square_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap square_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("square_blue", resourceCulture); }
        }
    }
}
