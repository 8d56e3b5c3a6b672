namespace DrawTools.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DrawTools.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all resource lookups
        /// using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Icon Desktop
        {
            get
            {
                object obj = ResourceManager.GetObject("Desktop", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_circle_1
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_circle_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_circle_2
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_circle_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_circle_3
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_circle_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_ellipse1_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_ellipse1_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_ellipse2_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_ellipse2_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_ellipse3_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_ellipse3_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_false_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_false_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_free1_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_free1_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_free2_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_free2_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_free3_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_free3_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_line_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_line_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_rect1_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_rect1_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_rect2_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_rect2_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_rect3_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_rect3_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_true_new
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_true_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoom_fullscreen
        {
            get
            {
                object obj = ResourceManager.GetObject("zoom_fullscreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoom_main
        {
            get
            {
                object obj = ResourceManager.GetObject("zoom_main", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoom_restore
        {
            get
            {
                object obj = ResourceManager.GetObject("zoom_restore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout_main
        {
            get
            {
                object obj = ResourceManager.GetObject("zoomout_main", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
