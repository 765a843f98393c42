// Strongly typed access to dneCleansing's own images (Properties/Resources.resx, blank placeholders).
namespace DRAVAVEX.DorriNia.Properties {
    using System;
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DRAVAVEX.DorriNia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static System.Drawing.Bitmap Karrow1_16px {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow1_16px", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Karrow2_16px {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow2_16px", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Karrow3_16px {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow3_16px", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Karrow4_16px {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Karrow4_16px", resourceCulture))); }
        }
    }
}
