namespace USB_Generic_HID_reference_application.Properties {
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Landeza_osissa_01 {
            get {
                object obj = ResourceManager.GetObject("Landeza osissa-01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Landeza_osissa_07 {
            get {
                object obj = ResourceManager.GetObject("Landeza osissa-07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Landeza_osissa_scaled_03 {
            get {
                object obj = ResourceManager.GetObject("Landeza osissa scaled-03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Landeza_osissa_scaled_04 {
            get {
                object obj = ResourceManager.GetObject("Landeza osissa scaled-04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Landeza_osissa_vasen {
            get {
                object obj = ResourceManager.GetObject("Landeza osissa vasen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon quhalogo {
            get {
                object obj = ResourceManager.GetObject("quhalogo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
