// Images the 019 dialogs read (placeholders: blank 16px PNG).
namespace DRAVAVEX.DorriNia.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DRAVAVEX.DorriNia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Karrow1_16px {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow1_16px", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Karrow2_16px {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow2_16px", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Karrow3_16px {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow3_16px", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Karrow4_16px {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow4_16px", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap k32_16px {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("k32_16px", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap k98_16px {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("k98_16px", resourceCulture)));
            }
        }
    }
}
