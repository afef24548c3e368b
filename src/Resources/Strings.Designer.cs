namespace SimplestImageViewer.Resources {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SimplestImageViewer.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ABOUT_TAB_KEY_BINDING {
            get {
                return ResourceManager.GetString("ABOUT_TAB_KEY_BINDING", resourceCulture);
            }
        }
        
        public static string ABOUT_TAB_VERSION {
            get {
                return ResourceManager.GetString("ABOUT_TAB_VERSION", resourceCulture);
            }
        }
        
        public static string ABOUT_TITLE {
            get {
                return ResourceManager.GetString("ABOUT_TITLE", resourceCulture);
            }
        }
        
        public static string ABOUT_URL {
            get {
                return ResourceManager.GetString("ABOUT_URL", resourceCulture);
            }
        }
        
        public static string CONTROL_LABEL_ABOUT {
            get {
                return ResourceManager.GetString("CONTROL_LABEL_ABOUT", resourceCulture);
            }
        }
        
        public static string CONTROL_LABEL_SETTINGS {
            get {
                return ResourceManager.GetString("CONTROL_LABEL_SETTINGS", resourceCulture);
            }
        }
        
        public static string CONTROL_TITLE {
            get {
                return ResourceManager.GetString("CONTROL_TITLE", resourceCulture);
            }
        }
        
        public static string SETTINGS_GROUP_PAGE_LTR {
            get {
                return ResourceManager.GetString("SETTINGS_GROUP_PAGE_LTR", resourceCulture);
            }
        }
        
        public static string SETTINGS_GROUP_PAGE_RTL {
            get {
                return ResourceManager.GetString("SETTINGS_GROUP_PAGE_RTL", resourceCulture);
            }
        }
        
        public static string SETTINGS_GROUP_PAGE_SINGLE {
            get {
                return ResourceManager.GetString("SETTINGS_GROUP_PAGE_SINGLE", resourceCulture);
            }
        }
        
        public static string SETTINGS_GROUP_TRANSITION_METHOD {
            get {
                return ResourceManager.GetString("SETTINGS_GROUP_TRANSITION_METHOD", resourceCulture);
            }
        }
        
        public static string SETTINGS_GROUP_VALIGN {
            get {
                return ResourceManager.GetString("SETTINGS_GROUP_VALIGN", resourceCulture);
            }
        }
        
        public static string SETTINGS_GROUP_ZOOM_METHOD {
            get {
                return ResourceManager.GetString("SETTINGS_GROUP_ZOOM_METHOD", resourceCulture);
            }
        }
        
        public static string SETTINGS_INVERT_ZOOM {
            get {
                return ResourceManager.GetString("SETTINGS_INVERT_ZOOM", resourceCulture);
            }
        }
        
        public static string SETTINGS_LABEL_FOLDER_SPREAD {
            get {
                return ResourceManager.GetString("SETTINGS_LABEL_FOLDER_SPREAD", resourceCulture);
            }
        }
        
        public static string SETTINGS_LABEL_MISC {
            get {
                return ResourceManager.GetString("SETTINGS_LABEL_MISC", resourceCulture);
            }
        }
        
        public static string SETTINGS_LABEL_SPREAD_MODE {
            get {
                return ResourceManager.GetString("SETTINGS_LABEL_SPREAD_MODE", resourceCulture);
            }
        }
        
        public static string SETTINGS_LABEL_TRANSITION {
            get {
                return ResourceManager.GetString("SETTINGS_LABEL_TRANSITION", resourceCulture);
            }
        }
        
        public static string SETTINGS_LABEL_TRANSITION_PAGEMODE {
            get {
                return ResourceManager.GetString("SETTINGS_LABEL_TRANSITION_PAGEMODE", resourceCulture);
            }
        }
        
        public static string SETTINGS_LABEL_VALIGN {
            get {
                return ResourceManager.GetString("SETTINGS_LABEL_VALIGN", resourceCulture);
            }
        }
        
        public static string SETTINGS_LABEL_ZOOM {
            get {
                return ResourceManager.GetString("SETTINGS_LABEL_ZOOM", resourceCulture);
            }
        }
        
        public static string SETTINGS_MISC_CACHE_IMAGE {
            get {
                return ResourceManager.GetString("SETTINGS_MISC_CACHE_IMAGE", resourceCulture);
            }
        }
        
        public static string SETTINGS_MISC_MENUBAR_AUTO_COLLAPSE {
            get {
                return ResourceManager.GetString("SETTINGS_MISC_MENUBAR_AUTO_COLLAPSE", resourceCulture);
            }
        }
        
        public static string SETTINGS_MISC_SHOW_SINGLE_FIRST {
            get {
                return ResourceManager.GetString("SETTINGS_MISC_SHOW_SINGLE_FIRST", resourceCulture);
            }
        }
        
        public static string SETTINGS_PAGE_SINGLE {
            get {
                return ResourceManager.GetString("SETTINGS_PAGE_SINGLE", resourceCulture);
            }
        }
        
        public static string SETTINGS_PAGE_SPREAD_LTR {
            get {
                return ResourceManager.GetString("SETTINGS_PAGE_SPREAD_LTR", resourceCulture);
            }
        }
        
        public static string SETTINGS_PAGE_SPREAD_RTL {
            get {
                return ResourceManager.GetString("SETTINGS_PAGE_SPREAD_RTL", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_SPREAD_LEFT {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_SPREAD_LEFT", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_SPREAD_RIGHT {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_SPREAD_RIGHT", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_SPREAD_SINGLE {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_SPREAD_SINGLE", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_TRANSITION_BUTTON {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_TRANSITION_BUTTON", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_TRANSITION_POSITION {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_TRANSITION_POSITION", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_VALIGN_BOTTOM {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_VALIGN_BOTTOM", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_VALIGN_CENTER {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_VALIGN_CENTER", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_VALIGN_TOP {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_VALIGN_TOP", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_ZOOM_SIDE {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_ZOOM_SIDE", resourceCulture);
            }
        }
        
        public static string SETTINGS_RADIO_ZOOM_WHEEL {
            get {
                return ResourceManager.GetString("SETTINGS_RADIO_ZOOM_WHEEL", resourceCulture);
            }
        }
        
        public static string SETTINGS_SET_SPREAD_WHEN_FOLDER {
            get {
                return ResourceManager.GetString("SETTINGS_SET_SPREAD_WHEN_FOLDER", resourceCulture);
            }
        }
        
        public static string SETTINGS_TITLE {
            get {
                return ResourceManager.GetString("SETTINGS_TITLE", resourceCulture);
            }
        }
        
        public static string SETTINGS_TRANSITION_FORWARD_LEFT {
            get {
                return ResourceManager.GetString("SETTINGS_TRANSITION_FORWARD_LEFT", resourceCulture);
            }
        }
        
        public static string SETTINGS_TRANSITION_FORWARD_RIGHT {
            get {
                return ResourceManager.GetString("SETTINGS_TRANSITION_FORWARD_RIGHT", resourceCulture);
            }
        }
        
        public static string SETTINGS_TRANSITION_METHOD_BUTTON {
            get {
                return ResourceManager.GetString("SETTINGS_TRANSITION_METHOD_BUTTON", resourceCulture);
            }
        }
        
        public static string SETTINGS_TRANSITION_METHOD_SIDE {
            get {
                return ResourceManager.GetString("SETTINGS_TRANSITION_METHOD_SIDE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_ABOUT {
            get {
                return ResourceManager.GetString("TOOLTIP_ABOUT", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FIRST_BUTTON {
            get {
                return ResourceManager.GetString("TOOLTIP_FIRST_BUTTON", resourceCulture);
            }
        }
        
        public static string TOOLTIP_LAST_BUTTON {
            get {
                return ResourceManager.GetString("TOOLTIP_LAST_BUTTON", resourceCulture);
            }
        }
        
        public static string TOOLTIP_NEXT_BUTTON {
            get {
                return ResourceManager.GetString("TOOLTIP_NEXT_BUTTON", resourceCulture);
            }
        }
        
        public static string TOOLTIP_PREV_BUTTON {
            get {
                return ResourceManager.GetString("TOOLTIP_PREV_BUTTON", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SETTINGS {
            get {
                return ResourceManager.GetString("TOOLTIP_SETTINGS", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SINGLE {
            get {
                return ResourceManager.GetString("TOOLTIP_SINGLE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SPREAD_LTR {
            get {
                return ResourceManager.GetString("TOOLTIP_SPREAD_LTR", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SPREAD_RTL {
            get {
                return ResourceManager.GetString("TOOLTIP_SPREAD_RTL", resourceCulture);
            }
        }
        
        public static string TOOLTIP_ZOOMIN {
            get {
                return ResourceManager.GetString("TOOLTIP_ZOOMIN", resourceCulture);
            }
        }
        
        public static string TOOLTIP_ZOOMOUT {
            get {
                return ResourceManager.GetString("TOOLTIP_ZOOMOUT", resourceCulture);
            }
        }
    }
}
