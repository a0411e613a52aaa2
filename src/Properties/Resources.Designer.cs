namespace ObmeRen.Properties {
    using System;
    using System.Drawing;

    /// <summary>
    /// Strongly-typed access to the images and icons in Resources.resx.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ObmeRen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Icon appicon {
            get { return (Icon)ResourceManager.GetObject("appicon"); }
        }

        internal static Bitmap Icon_64x64 {
            get { return (Bitmap)ResourceManager.GetObject("Icon_64x64"); }
        }

        internal static Bitmap SSLCerts_64x64 {
            get { return (Bitmap)ResourceManager.GetObject("SSLCerts_64x64"); }
        }

        internal static Bitmap SentinelOneIcon_48x48 {
            get { return (Bitmap)ResourceManager.GetObject("SentinelOneIcon_48x48"); }
        }

        internal static Bitmap Status_Major_Icon_16x16 {
            get { return (Bitmap)ResourceManager.GetObject("Status_Major_Icon_16x16"); }
        }

        internal static Bitmap critSpinner_16x16 {
            get { return (Bitmap)ResourceManager.GetObject("critSpinner_16x16"); }
        }

        internal static Bitmap normalSpinner_16x16 {
            get { return (Bitmap)ResourceManager.GetObject("normalSpinner_16x16"); }
        }

        internal static Bitmap warnSpinner16x16 {
            get { return (Bitmap)ResourceManager.GetObject("warnSpinner16x16"); }
        }

        internal static Bitmap spinner {
            get { return (Bitmap)ResourceManager.GetObject("spinner"); }
        }

        internal static Bitmap dropImage {
            get { return (Bitmap)ResourceManager.GetObject("dropImage"); }
        }
    }
}
