namespace Alto.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alto.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap AbortDisabled {
            get {
                object obj = ResourceManager.GetObject("AbortDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AbortHover {
            get {
                object obj = ResourceManager.GetObject("AbortHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AbortNormal {
            get {
                object obj = ResourceManager.GetObject("AbortNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AbortSelected {
            get {
                object obj = ResourceManager.GetObject("AbortSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AboutHover {
            get {
                object obj = ResourceManager.GetObject("AboutHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AboutLogoForCRIWARE {
            get {
                object obj = ResourceManager.GetObject("AboutLogoForCRIWARE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AboutNormal {
            get {
                object obj = ResourceManager.GetObject("AboutNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AboutSelected {
            get {
                object obj = ResourceManager.GetObject("AboutSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddDisabled {
            get {
                object obj = ResourceManager.GetObject("AddDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddHover {
            get {
                object obj = ResourceManager.GetObject("AddHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddNormal {
            get {
                object obj = ResourceManager.GetObject("AddNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddSelected {
            get {
                object obj = ResourceManager.GetObject("AddSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Adx2Hover {
            get {
                object obj = ResourceManager.GetObject("Adx2Hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Adx2Normal {
            get {
                object obj = ResourceManager.GetObject("Adx2Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Adx2Selected {
            get {
                object obj = ResourceManager.GetObject("Adx2Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllCheckedDisabled {
            get {
                object obj = ResourceManager.GetObject("AllCheckedDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllCheckedHot {
            get {
                object obj = ResourceManager.GetObject("AllCheckedHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllCheckedNormal {
            get {
                object obj = ResourceManager.GetObject("AllCheckedNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllCheckedPressed {
            get {
                object obj = ResourceManager.GetObject("AllCheckedPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllUncheckedDisabled {
            get {
                object obj = ResourceManager.GetObject("AllUncheckedDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllUncheckedHot {
            get {
                object obj = ResourceManager.GetObject("AllUncheckedHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllUncheckedNormal {
            get {
                object obj = ResourceManager.GetObject("AllUncheckedNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllUncheckedPressed {
            get {
                object obj = ResourceManager.GetObject("AllUncheckedPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_ALTOSTUDIO_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_ALTOSTUDIO_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_ALTOSTUDIO_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_ALTOSTUDIO_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_DISCORD_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_DISCORD_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_DISCORD_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_DISCORD_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_DISCORD_PRESSED {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_DISCORD_PRESSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_FACEBOOK_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_FACEBOOK_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_FACEBOOK_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_FACEBOOK_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_FACEBOOK_PRESSED {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_FACEBOOK_PRESSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_INSTAGRAM_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_INSTAGRAM_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_INSTAGRAM_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_INSTAGRAM_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_INSTAGRAM_PRESSED {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_INSTAGRAM_PRESSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_LINKEDIN_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_LINKEDIN_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_LINKEDIN_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_LINKEDIN_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_LINKEDIN_PRESSED {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_LINKEDIN_PRESSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_TSUGILOGO_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_TSUGILOGO_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_TSUGILOGO_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_TSUGILOGO_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_TWITTER_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_TWITTER_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_TWITTER_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_TWITTER_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_TWITTER_PRESSED {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_TWITTER_PRESSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_WEBSITE_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_WEBSITE_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_WEBSITE_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_WEBSITE_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_WEBSITE_PRESSED {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_WEBSITE_PRESSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_YOUTUBE_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_YOUTUBE_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_YOUTUBE_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_YOUTUBE_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_ABOUT_YOUTUBE_PRESSED {
            get {
                object obj = ResourceManager.GetObject("ALTO_ABOUT_YOUTUBE_PRESSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_CLOSE_BTN_DISABLED {
            get {
                object obj = ResourceManager.GetObject("ALTO_CLOSE_BTN_DISABLED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_CLOSE_BTN_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_CLOSE_BTN_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_CLOSE_BTN_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_CLOSE_BTN_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_CLOSE_BTN_SELECTED {
            get {
                object obj = ResourceManager.GetObject("ALTO_CLOSE_BTN_SELECTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_1_Disabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_1_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_1_Enabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_1_Enabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_2_Disabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_2_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_2_Enabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_2_Enabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_3_Disabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_3_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_3_Enabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_3_Enabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_4_Disabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_4_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_4_Enabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_4_Enabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_5_Disabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_5_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_5_Enabled {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_5_Enabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_CHK_Base_Dot {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_CHK_Base_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_CHK_Disabled_Hot {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_CHK_Disabled_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_CHK_Disabled_Normal {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_CHK_Disabled_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_CHK_Transparent_Dot_Hot {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_CHK_Transparent_Dot_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_CHK_Transparent_Dot_Normal {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_CHK_Transparent_Dot_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Filter_Bell {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Filter_Bell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Filter_Highpass {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Filter_Highpass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Filter_HighShelf {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Filter_HighShelf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Filter_Lowpass {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Filter_Lowpass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Filter_LowShelf {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Filter_LowShelf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point1_Disabled_Normal {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point1_Disabled_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point1_Disabled_Selected {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point1_Disabled_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point1_Enabled_Base {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point1_Enabled_Base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point2_Disabled_Normal {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point2_Disabled_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point2_Disabled_Selected {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point2_Disabled_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point2_Enabled_Base {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point2_Enabled_Base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point3_Disabled_Normal {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point3_Disabled_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point3_Disabled_Selected {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point3_Disabled_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point3_Enabled_Base {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point3_Enabled_Base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point4_Disabled_Normal {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point4_Disabled_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point4_Disabled_Selected {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point4_Disabled_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point4_Enabled_Base {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point4_Enabled_Base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point5_Disabled_Normal {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point5_Disabled_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point5_Disabled_Selected {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point5_Disabled_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Point5_Enabled_Base {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Point5_Enabled_Base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Alto_EQ5B_Selected_Transparent_Circle {
            get {
                object obj = ResourceManager.GetObject("Alto_EQ5B_Selected_Transparent_Circle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_BOTTOM_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_BOTTOM_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_BOTTOM_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_BOTTOM_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_BOTTOM_SELECTED {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_BOTTOM_SELECTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_LEFT_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_LEFT_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_LEFT_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_LEFT_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_LEFT_SELECTED {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_LEFT_SELECTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_RIGHT_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_RIGHT_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_RIGHT_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_RIGHT_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_RIGHT_SELECTED {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_RIGHT_SELECTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_TOP_HOVER {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_TOP_HOVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_TOP_NORMAL {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_TOP_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_THUMB_TOP_SELECTED {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_THUMB_TOP_SELECTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_TRACK_BOTTOM {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_TRACK_BOTTOM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_TRACK_LEFT {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_TRACK_LEFT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_TRACK_RIGHT {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_TRACK_RIGHT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ALTO_SCROLLER_TRACK_TOP {
            get {
                object obj = ResourceManager.GetObject("ALTO_SCROLLER_TRACK_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AMBCross {
            get {
                object obj = ResourceManager.GetObject("AMBCross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AMBInformation {
            get {
                object obj = ResourceManager.GetObject("AMBInformation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AMBMessage {
            get {
                object obj = ResourceManager.GetObject("AMBMessage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AMBQuestion {
            get {
                object obj = ResourceManager.GetObject("AMBQuestion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AMBWarning {
            get {
                object obj = ResourceManager.GetObject("AMBWarning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisDisabled1 {
            get {
                object obj = ResourceManager.GetObject("AnalysisDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisHover1 {
            get {
                object obj = ResourceManager.GetObject("AnalysisHover1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisNormal1 {
            get {
                object obj = ResourceManager.GetObject("AnalysisNormal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisSelected1 {
            get {
                object obj = ResourceManager.GetObject("AnalysisSelected1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisSettingsDisabled {
            get {
                object obj = ResourceManager.GetObject("AnalysisSettingsDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisSettingsHover {
            get {
                object obj = ResourceManager.GetObject("AnalysisSettingsHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisSettingsNormal {
            get {
                object obj = ResourceManager.GetObject("AnalysisSettingsNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalysisSettingsSelected {
            get {
                object obj = ResourceManager.GetObject("AnalysisSettingsSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARBCheckedHover {
            get {
                object obj = ResourceManager.GetObject("ARBCheckedHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARBCheckedNormal {
            get {
                object obj = ResourceManager.GetObject("ARBCheckedNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARBCheckedPress {
            get {
                object obj = ResourceManager.GetObject("ARBCheckedPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARBDisabled {
            get {
                object obj = ResourceManager.GetObject("ARBDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARBUncheckedHover {
            get {
                object obj = ResourceManager.GetObject("ARBUncheckedHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARBUncheckedNormal {
            get {
                object obj = ResourceManager.GetObject("ARBUncheckedNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARBUncheckedPress {
            get {
                object obj = ResourceManager.GetObject("ARBUncheckedPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPDetailFileIcon {
            get {
                object obj = ResourceManager.GetObject("ARPDetailFileIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPDetailOffHover {
            get {
                object obj = ResourceManager.GetObject("ARPDetailOffHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPDetailOffNormal {
            get {
                object obj = ResourceManager.GetObject("ARPDetailOffNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPDetailOffSelect {
            get {
                object obj = ResourceManager.GetObject("ARPDetailOffSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPDetailOnHover {
            get {
                object obj = ResourceManager.GetObject("ARPDetailOnHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPDetailOnNormal {
            get {
                object obj = ResourceManager.GetObject("ARPDetailOnNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPDetailOnSelect {
            get {
                object obj = ResourceManager.GetObject("ARPDetailOnSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPStatisticsOffHover {
            get {
                object obj = ResourceManager.GetObject("ARPStatisticsOffHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPStatisticsOffNormal {
            get {
                object obj = ResourceManager.GetObject("ARPStatisticsOffNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPStatisticsOffSelect {
            get {
                object obj = ResourceManager.GetObject("ARPStatisticsOffSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPStatisticsOnHover {
            get {
                object obj = ResourceManager.GetObject("ARPStatisticsOnHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPStatisticsOnNormal {
            get {
                object obj = ResourceManager.GetObject("ARPStatisticsOnNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARPStatisticsOnSelect {
            get {
                object obj = ResourceManager.GetObject("ARPStatisticsOnSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARRS_Thumb {
            get {
                object obj = ResourceManager.GetObject("ARRS_Thumb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARRS_Thumb_Random_Disabled {
            get {
                object obj = ResourceManager.GetObject("ARRS_Thumb_Random_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelDownDisabled {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelDownDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelDownHover {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelDownHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelDownNormal {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelDownNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelDownPress {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelDownPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelUpDisabled {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelUpDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelUpHover {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelUpHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelUpNormal {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelUpNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLabelUpPress {
            get {
                object obj = ResourceManager.GetObject("ARSBLabelUpPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageDownDisabled {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageDownDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageDownHover {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageDownHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageDownNormal {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageDownNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageDownPress {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageDownPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageUpDisabled {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageUpDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageUpHover {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageUpHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageUpNormal {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageUpNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLanguageUpPress {
            get {
                object obj = ResourceManager.GetObject("ARSBLanguageUpPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLeftDisabled {
            get {
                object obj = ResourceManager.GetObject("ARSBLeftDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLeftHover {
            get {
                object obj = ResourceManager.GetObject("ARSBLeftHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLeftNormal {
            get {
                object obj = ResourceManager.GetObject("ARSBLeftNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBLeftPress {
            get {
                object obj = ResourceManager.GetObject("ARSBLeftPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBRightDisabled {
            get {
                object obj = ResourceManager.GetObject("ARSBRightDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBRightHover {
            get {
                object obj = ResourceManager.GetObject("ARSBRightHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBRightNormal {
            get {
                object obj = ResourceManager.GetObject("ARSBRightNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARSBRightPress {
            get {
                object obj = ResourceManager.GetObject("ARSBRightPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTMinusHover {
            get {
                object obj = ResourceManager.GetObject("ARTMinusHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTMinusNormal {
            get {
                object obj = ResourceManager.GetObject("ARTMinusNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTMinusPress {
            get {
                object obj = ResourceManager.GetObject("ARTMinusPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTOffBack {
            get {
                object obj = ResourceManager.GetObject("ARTOffBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTOffLeft {
            get {
                object obj = ResourceManager.GetObject("ARTOffLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTOffRight {
            get {
                object obj = ResourceManager.GetObject("ARTOffRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTOnBack {
            get {
                object obj = ResourceManager.GetObject("ARTOnBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTOnLeft {
            get {
                object obj = ResourceManager.GetObject("ARTOnLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTOnRight {
            get {
                object obj = ResourceManager.GetObject("ARTOnRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTPlusHover {
            get {
                object obj = ResourceManager.GetObject("ARTPlusHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTPlusNormal {
            get {
                object obj = ResourceManager.GetObject("ARTPlusNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ARTPlusPress {
            get {
                object obj = ResourceManager.GetObject("ARTPlusPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderCharacters {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderCharacters", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderFiles {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderFiles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderFormat {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderFormat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderLanguage {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderLanguage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderLanguages {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderLanguages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderLevel {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderLevel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderSpectrum {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderSpectrum", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ASFHeaderTiming {
            get {
                object obj = ResourceManager.GetObject("ASFHeaderTiming", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioFile {
            get {
                object obj = ResourceManager.GetObject("AudioFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackgroundMap {
            get {
                object obj = ResourceManager.GetObject("BackgroundMap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackgroundMapAltoForCRIWARE {
            get {
                object obj = ResourceManager.GetObject("BackgroundMapAltoForCRIWARE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BatchRenamerLogo {
            get {
                object obj = ResourceManager.GetObject("BatchRenamerLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCAddDisabled {
            get {
                object obj = ResourceManager.GetObject("BMCAddDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCAddHover {
            get {
                object obj = ResourceManager.GetObject("BMCAddHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCAddNormal {
            get {
                object obj = ResourceManager.GetObject("BMCAddNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCAddSelected {
            get {
                object obj = ResourceManager.GetObject("BMCAddSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCClearDisabled {
            get {
                object obj = ResourceManager.GetObject("BMCClearDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCClearHover {
            get {
                object obj = ResourceManager.GetObject("BMCClearHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCClearNormal {
            get {
                object obj = ResourceManager.GetObject("BMCClearNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCClearSelected {
            get {
                object obj = ResourceManager.GetObject("BMCClearSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRemoveDisabled {
            get {
                object obj = ResourceManager.GetObject("BMCRemoveDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRemoveHover {
            get {
                object obj = ResourceManager.GetObject("BMCRemoveHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRemoveNormal {
            get {
                object obj = ResourceManager.GetObject("BMCRemoveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRemoveSelected {
            get {
                object obj = ResourceManager.GetObject("BMCRemoveSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRenameDisabled {
            get {
                object obj = ResourceManager.GetObject("BMCRenameDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRenameHover {
            get {
                object obj = ResourceManager.GetObject("BMCRenameHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRenameNormal {
            get {
                object obj = ResourceManager.GetObject("BMCRenameNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BMCRenameSelected {
            get {
                object obj = ResourceManager.GetObject("BMCRenameSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BNPIconNormal {
            get {
                object obj = ResourceManager.GetObject("BNPIconNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BNPIconSelected {
            get {
                object obj = ResourceManager.GetObject("BNPIconSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BPFHeaderFilesToProcess {
            get {
                object obj = ResourceManager.GetObject("BPFHeaderFilesToProcess", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BPFHeaderProcessingChain {
            get {
                object obj = ResourceManager.GetObject("BPFHeaderProcessingChain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddAddingRuleDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddAddingRuleDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddAddingRuleHot {
            get {
                object obj = ResourceManager.GetObject("BRAddAddingRuleHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddAddingRuleNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddAddingRuleNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddAddingRuleSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddAddingRuleSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddConditionRuleDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddConditionRuleDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddConditionRuleHot {
            get {
                object obj = ResourceManager.GetObject("BRAddConditionRuleHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddConditionRuleNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddConditionRuleNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddConditionRuleSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddConditionRuleSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFilesDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddFilesDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFilesHot {
            get {
                object obj = ResourceManager.GetObject("BRAddFilesHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFilesNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddFilesNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFilesSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddFilesSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFolderDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddFolderDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFolderHot {
            get {
                object obj = ResourceManager.GetObject("BRAddFolderHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFolderNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddFolderNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddFolderSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddFolderSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddLanguageDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddLanguageDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddLanguageHot {
            get {
                object obj = ResourceManager.GetObject("BRAddLanguageHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddLanguageNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddLanguageNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddLanguageSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddLanguageSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddMappingRuleDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddMappingRuleDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddMappingRuleHot {
            get {
                object obj = ResourceManager.GetObject("BRAddMappingRuleHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddMappingRuleNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddMappingRuleNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddMappingRuleSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddMappingRuleSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddNewPresetDisable {
            get {
                object obj = ResourceManager.GetObject("BRAddNewPresetDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddNewPresetHot {
            get {
                object obj = ResourceManager.GetObject("BRAddNewPresetHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddNewPresetNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddNewPresetNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddNewPresetSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddNewPresetSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddRemovingRuleDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddRemovingRuleDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddRemovingRuleHot {
            get {
                object obj = ResourceManager.GetObject("BRAddRemovingRuleHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddRemovingRuleNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddRemovingRuleNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddRemovingRuleSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddRemovingRuleSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddReplacingRuleDisabled {
            get {
                object obj = ResourceManager.GetObject("BRAddReplacingRuleDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddReplacingRuleHot {
            get {
                object obj = ResourceManager.GetObject("BRAddReplacingRuleHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddReplacingRuleNormal {
            get {
                object obj = ResourceManager.GetObject("BRAddReplacingRuleNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAddReplacingRuleSelected {
            get {
                object obj = ResourceManager.GetObject("BRAddReplacingRuleSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRClearFilesDisabled {
            get {
                object obj = ResourceManager.GetObject("BRClearFilesDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRClearFilesHot {
            get {
                object obj = ResourceManager.GetObject("BRClearFilesHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRClearFilesNormal {
            get {
                object obj = ResourceManager.GetObject("BRClearFilesNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRClearFilesSelected {
            get {
                object obj = ResourceManager.GetObject("BRClearFilesSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRDownwardDisabled {
            get {
                object obj = ResourceManager.GetObject("BRDownwardDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRDownwardHot {
            get {
                object obj = ResourceManager.GetObject("BRDownwardHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRDownwardNormal {
            get {
                object obj = ResourceManager.GetObject("BRDownwardNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRDownwardSelected {
            get {
                object obj = ResourceManager.GetObject("BRDownwardSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRHeaderFileToRename {
            get {
                object obj = ResourceManager.GetObject("BRHeaderFileToRename", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRHeaderPresets {
            get {
                object obj = ResourceManager.GetObject("BRHeaderPresets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRHeaderRenamingRules {
            get {
                object obj = ResourceManager.GetObject("BRHeaderRenamingRules", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRLeftwardDisabled {
            get {
                object obj = ResourceManager.GetObject("BRLeftwardDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRLeftwardHot {
            get {
                object obj = ResourceManager.GetObject("BRLeftwardHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRLeftwardNormal {
            get {
                object obj = ResourceManager.GetObject("BRLeftwardNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRLeftwardSelected {
            get {
                object obj = ResourceManager.GetObject("BRLeftwardSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRMoveRule {
            get {
                object obj = ResourceManager.GetObject("BRMoveRule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRemovePresetDisabled {
            get {
                object obj = ResourceManager.GetObject("BRRemovePresetDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRemovePresetHot {
            get {
                object obj = ResourceManager.GetObject("BRRemovePresetHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRemovePresetNormal {
            get {
                object obj = ResourceManager.GetObject("BRRemovePresetNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRemovePresetSelected {
            get {
                object obj = ResourceManager.GetObject("BRRemovePresetSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRemoveRenamingRuleSettingsHot {
            get {
                object obj = ResourceManager.GetObject("BRRemoveRenamingRuleSettingsHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRemoveRenamingRuleSettingsNormal {
            get {
                object obj = ResourceManager.GetObject("BRRemoveRenamingRuleSettingsNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRemoveRenamingRuleSettingsSelected {
            get {
                object obj = ResourceManager.GetObject("BRRemoveRenamingRuleSettingsSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRenamePresetDisabled {
            get {
                object obj = ResourceManager.GetObject("BRRenamePresetDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRenamePresetHot {
            get {
                object obj = ResourceManager.GetObject("BRRenamePresetHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRenamePresetNormal {
            get {
                object obj = ResourceManager.GetObject("BRRenamePresetNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRenamePresetSelected {
            get {
                object obj = ResourceManager.GetObject("BRRenamePresetSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRightwardDisabaled {
            get {
                object obj = ResourceManager.GetObject("BRRightwardDisabaled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRightwardHot {
            get {
                object obj = ResourceManager.GetObject("BRRightwardHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRightwardNormal {
            get {
                object obj = ResourceManager.GetObject("BRRightwardNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRRightwardSelected {
            get {
                object obj = ResourceManager.GetObject("BRRightwardSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRUpwardDisabled {
            get {
                object obj = ResourceManager.GetObject("BRUpwardDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRUpwardHot {
            get {
                object obj = ResourceManager.GetObject("BRUpwardHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRUpwardNormal {
            get {
                object obj = ResourceManager.GetObject("BRUpwardNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRUpwardSelected {
            get {
                object obj = ResourceManager.GetObject("BRUpwardSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCCursorAddSound {
            get {
                object obj = ResourceManager.GetObject("BSCCursorAddSound", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCCursorDragDrop {
            get {
                object obj = ResourceManager.GetObject("BSCCursorDragDrop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCCursorInserStep {
            get {
                object obj = ResourceManager.GetObject("BSCCursorInserStep", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCCursorReplaceSound {
            get {
                object obj = ResourceManager.GetObject("BSCCursorReplaceSound", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCExportAudioDisable {
            get {
                object obj = ResourceManager.GetObject("BSCExportAudioDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCExportAudioHover {
            get {
                object obj = ResourceManager.GetObject("BSCExportAudioHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCExportAudioNormal {
            get {
                object obj = ResourceManager.GetObject("BSCExportAudioNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCExportAudioPressed {
            get {
                object obj = ResourceManager.GetObject("BSCExportAudioPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCIcon {
            get {
                object obj = ResourceManager.GetObject("BSCIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCNoSounds {
            get {
                object obj = ResourceManager.GetObject("BSCNoSounds", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCPlayDisable {
            get {
                object obj = ResourceManager.GetObject("BSCPlayDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCPlayHover {
            get {
                object obj = ResourceManager.GetObject("BSCPlayHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCPlayNormal {
            get {
                object obj = ResourceManager.GetObject("BSCPlayNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCPlayPressed {
            get {
                object obj = ResourceManager.GetObject("BSCPlayPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomPlayDisable {
            get {
                object obj = ResourceManager.GetObject("BSCRandomPlayDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomPlayHover {
            get {
                object obj = ResourceManager.GetObject("BSCRandomPlayHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomPlayNormal {
            get {
                object obj = ResourceManager.GetObject("BSCRandomPlayNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomPlayPressed {
            get {
                object obj = ResourceManager.GetObject("BSCRandomPlayPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomStopDisable {
            get {
                object obj = ResourceManager.GetObject("BSCRandomStopDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomStopHover {
            get {
                object obj = ResourceManager.GetObject("BSCRandomStopHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomStopNormal {
            get {
                object obj = ResourceManager.GetObject("BSCRandomStopNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCRandomStopPressed {
            get {
                object obj = ResourceManager.GetObject("BSCRandomStopPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialPlayDisable {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialPlayDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialPlayHover {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialPlayHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialPlayNormal {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialPlayNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialPlayPressed {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialPlayPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialStopDisable {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialStopDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialStopHover {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialStopHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialStopNormal {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialStopNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCSequencialStopPressed {
            get {
                object obj = ResourceManager.GetObject("BSCSequencialStopPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCStopDisabled {
            get {
                object obj = ResourceManager.GetObject("BSCStopDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCStopHover {
            get {
                object obj = ResourceManager.GetObject("BSCStopHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCStopNormal {
            get {
                object obj = ResourceManager.GetObject("BSCStopNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BSCStopPressed {
            get {
                object obj = ResourceManager.GetObject("BSCStopPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CAFHeaderLanguages {
            get {
                object obj = ResourceManager.GetObject("CAFHeaderLanguages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelDisabled {
            get {
                object obj = ResourceManager.GetObject("CancelDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelHover {
            get {
                object obj = ResourceManager.GetObject("CancelHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelNormal {
            get {
                object obj = ResourceManager.GetObject("CancelNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelSelected {
            get {
                object obj = ResourceManager.GetObject("CancelSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CharacaterVoiceSettingsIcon {
            get {
                object obj = ResourceManager.GetObject("CharacaterVoiceSettingsIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckAlternatesIcon {
            get {
                object obj = ResourceManager.GetObject("CheckAlternatesIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxFocused {
            get {
                object obj = ResourceManager.GetObject("CheckBoxFocused", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxHover {
            get {
                object obj = ResourceManager.GetObject("CheckBoxHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxNormal {
            get {
                object obj = ResourceManager.GetObject("CheckBoxNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxSelected {
            get {
                object obj = ResourceManager.GetObject("CheckBoxSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckDisabled {
            get {
                object obj = ResourceManager.GetObject("CheckDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckHot {
            get {
                object obj = ResourceManager.GetObject("CheckHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckNormal {
            get {
                object obj = ResourceManager.GetObject("CheckNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckPressed {
            get {
                object obj = ResourceManager.GetObject("CheckPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CloseDisabled {
            get {
                object obj = ResourceManager.GetObject("CloseDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CloseHover {
            get {
                object obj = ResourceManager.GetObject("CloseHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CloseNormal {
            get {
                object obj = ResourceManager.GetObject("CloseNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CloseSelected {
            get {
                object obj = ResourceManager.GetObject("CloseSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CorrectionDisabled1 {
            get {
                object obj = ResourceManager.GetObject("CorrectionDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CorrectionHover1 {
            get {
                object obj = ResourceManager.GetObject("CorrectionHover1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CorrectionNormal1 {
            get {
                object obj = ResourceManager.GetObject("CorrectionNormal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CorrectionSelected1 {
            get {
                object obj = ResourceManager.GetObject("CorrectionSelected1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CorrectionSettingsIcon {
            get {
                object obj = ResourceManager.GetObject("CorrectionSettingsIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRIAEESHeaderEncoding {
            get {
                object obj = ResourceManager.GetObject("CRIAEESHeaderEncoding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CRICESHeaderOptions {
            get {
                object obj = ResourceManager.GetObject("CRICESHeaderOptions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CSFHeaderCharacters {
            get {
                object obj = ResourceManager.GetObject("CSFHeaderCharacters", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CSFHeaderCorrectionOutput {
            get {
                object obj = ResourceManager.GetObject("CSFHeaderCorrectionOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CSFHeaderCorrections {
            get {
                object obj = ResourceManager.GetObject("CSFHeaderCorrections", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CSFHeaderFileToCorrect {
            get {
                object obj = ResourceManager.GetObject("CSFHeaderFileToCorrect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CSFHeaderLanguagesToCorrect {
            get {
                object obj = ResourceManager.GetObject("CSFHeaderLanguagesToCorrect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CSFHeaderLanguageToCorrect {
            get {
                object obj = ResourceManager.GetObject("CSFHeaderLanguageToCorrect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CursorMagnifier {
            get {
                object obj = ResourceManager.GetObject("CursorMagnifier", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CursorPencil {
            get {
                object obj = ResourceManager.GetObject("CursorPencil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CursorSpectralPeakAngleChange {
            get {
                object obj = ResourceManager.GetObject("CursorSpectralPeakAngleChange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] DidactGothic_Regular {
            get {
                object obj = ResourceManager.GetObject("DidactGothic_Regular", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DropDownHover {
            get {
                object obj = ResourceManager.GetObject("DropDownHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DropDownNormal {
            get {
                object obj = ResourceManager.GetObject("DropDownNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DropDownSelected {
            get {
                object obj = ResourceManager.GetObject("DropDownSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditDisabled {
            get {
                object obj = ResourceManager.GetObject("EditDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditHover {
            get {
                object obj = ResourceManager.GetObject("EditHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditNormal {
            get {
                object obj = ResourceManager.GetObject("EditNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditSelected {
            get {
                object obj = ResourceManager.GetObject("EditSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangAddThemDisabled {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangAddThemDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangAddThemHot {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangAddThemHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangAddThemNormal {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangAddThemNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangAddThemPressed {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangAddThemPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangIgnoreThemDisabled {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangIgnoreThemDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangIgnoreThemHot {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangIgnoreThemHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangIgnoreThemNormal {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangIgnoreThemNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPADX2LangIgnoreThemPressed {
            get {
                object obj = ResourceManager.GetObject("EPADX2LangIgnoreThemPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPHeaderAssetsOrganization {
            get {
                object obj = ResourceManager.GetObject("EPHeaderAssetsOrganization", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPHeaderCues {
            get {
                object obj = ResourceManager.GetObject("EPHeaderCues", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPHeaderLanguageSettings {
            get {
                object obj = ResourceManager.GetObject("EPHeaderLanguageSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPHeaderMaterials {
            get {
                object obj = ResourceManager.GetObject("EPHeaderMaterials", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EPHeaderSoundProperties {
            get {
                object obj = ResourceManager.GetObject("EPHeaderSoundProperties", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcelHover {
            get {
                object obj = ResourceManager.GetObject("ExcelHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcelNormal {
            get {
                object obj = ResourceManager.GetObject("ExcelNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcelSelected {
            get {
                object obj = ResourceManager.GetObject("ExcelSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcludedDisabled {
            get {
                object obj = ResourceManager.GetObject("ExcludedDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcludedFilesFormIcon {
            get {
                object obj = ResourceManager.GetObject("ExcludedFilesFormIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcludedHot {
            get {
                object obj = ResourceManager.GetObject("ExcludedHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcludedNormal {
            get {
                object obj = ResourceManager.GetObject("ExcludedNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExcludedPressed {
            get {
                object obj = ResourceManager.GetObject("ExcludedPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportDisabled {
            get {
                object obj = ResourceManager.GetObject("ExportDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportHot {
            get {
                object obj = ResourceManager.GetObject("ExportHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportNormal {
            get {
                object obj = ResourceManager.GetObject("ExportNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportPressed {
            get {
                object obj = ResourceManager.GetObject("ExportPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FabricHover {
            get {
                object obj = ResourceManager.GetObject("FabricHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FabricNormal {
            get {
                object obj = ResourceManager.GetObject("FabricNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FabricSelected {
            get {
                object obj = ResourceManager.GetObject("FabricSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FailedStamp {
            get {
                object obj = ResourceManager.GetObject("FailedStamp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFHeaderAdvancedSettings {
            get {
                object obj = ResourceManager.GetObject("FFFHeaderAdvancedSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFHeaderConditions {
            get {
                object obj = ResourceManager.GetObject("FFFHeaderConditions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFHeaderLanguages {
            get {
                object obj = ResourceManager.GetObject("FFFHeaderLanguages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFResultChecked {
            get {
                object obj = ResourceManager.GetObject("FFFResultChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFResultDisabled {
            get {
                object obj = ResourceManager.GetObject("FFFResultDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFResultUnchecked {
            get {
                object obj = ResourceManager.GetObject("FFFResultUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFSearchChecked {
            get {
                object obj = ResourceManager.GetObject("FFFSearchChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FFFSearchUnchecked {
            get {
                object obj = ResourceManager.GetObject("FFFSearchUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FindFilesFormIcon {
            get {
                object obj = ResourceManager.GetObject("FindFilesFormIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FmodHover {
            get {
                object obj = ResourceManager.GetObject("FmodHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FmodNormal {
            get {
                object obj = ResourceManager.GetObject("FmodNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FmodSelected {
            get {
                object obj = ResourceManager.GetObject("FmodSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderAddDisabled {
            get {
                object obj = ResourceManager.GetObject("FolderAddDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderAddHover {
            get {
                object obj = ResourceManager.GetObject("FolderAddHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderAddNormal {
            get {
                object obj = ResourceManager.GetObject("FolderAddNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderAddSelected {
            get {
                object obj = ResourceManager.GetObject("FolderAddSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderClearDisabled {
            get {
                object obj = ResourceManager.GetObject("FolderClearDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderClearHover {
            get {
                object obj = ResourceManager.GetObject("FolderClearHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderClearNormal {
            get {
                object obj = ResourceManager.GetObject("FolderClearNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderClearSelected {
            get {
                object obj = ResourceManager.GetObject("FolderClearSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderIcon {
            get {
                object obj = ResourceManager.GetObject("FolderIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderRemoveDisabled {
            get {
                object obj = ResourceManager.GetObject("FolderRemoveDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderRemoveHover {
            get {
                object obj = ResourceManager.GetObject("FolderRemoveHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderRemoveNormal {
            get {
                object obj = ResourceManager.GetObject("FolderRemoveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderRemoveSelected {
            get {
                object obj = ResourceManager.GetObject("FolderRemoveSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon ForCRIWARE {
            get {
                object obj = ResourceManager.GetObject("ForCRIWARE", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForCRIWARE_PageHeader {
            get {
                object obj = ResourceManager.GetObject("ForCRIWARE_PageHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ForCRIWARE_TopPageHeader {
            get {
                object obj = ResourceManager.GetObject("ForCRIWARE_TopPageHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FormMoveHover {
            get {
                object obj = ResourceManager.GetObject("FormMoveHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FormMoveNormal {
            get {
                object obj = ResourceManager.GetObject("FormMoveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FormMovePressed {
            get {
                object obj = ResourceManager.GetObject("FormMovePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GenerateDisabled {
            get {
                object obj = ResourceManager.GetObject("GenerateDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GenerateHover {
            get {
                object obj = ResourceManager.GetObject("GenerateHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GenerateNormal {
            get {
                object obj = ResourceManager.GetObject("GenerateNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GenerateSelected {
            get {
                object obj = ResourceManager.GetObject("GenerateSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon Icon {
            get {
                object obj = ResourceManager.GetObject("Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IdGeneratorIcon {
            get {
                object obj = ResourceManager.GetObject("IdGeneratorIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGHeaderExport {
            get {
                object obj = ResourceManager.GetObject("IGHeaderExport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGHeaderWhatTypeOfId {
            get {
                object obj = ResourceManager.GetObject("IGHeaderWhatTypeOfId", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InteractiveDialogueIcon {
            get {
                object obj = ResourceManager.GetObject("InteractiveDialogueIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconAnalysisSettingForm {
            get {
                object obj = ResourceManager.GetObject("LeftIconAnalysisSettingForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconAtomEncoder {
            get {
                object obj = ResourceManager.GetObject("LeftIconAtomEncoder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconBatchProcessingForm {
            get {
                object obj = ResourceManager.GetObject("LeftIconBatchProcessingForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconExportClipper {
            get {
                object obj = ResourceManager.GetObject("LeftIconExportClipper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconExportProjectForm {
            get {
                object obj = ResourceManager.GetObject("LeftIconExportProjectForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconFilesRemover {
            get {
                object obj = ResourceManager.GetObject("LeftIconFilesRemover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconNewPorjectForm {
            get {
                object obj = ResourceManager.GetObject("LeftIconNewPorjectForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconPresetEditForm {
            get {
                object obj = ResourceManager.GetObject("LeftIconPresetEditForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftIconProgramSettingForm {
            get {
                object obj = ResourceManager.GetObject("LeftIconProgramSettingForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LEHeaderFilesToProcess {
            get {
                object obj = ResourceManager.GetObject("LEHeaderFilesToProcess", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LEHeaderLoudnessTarget {
            get {
                object obj = ResourceManager.GetObject("LEHeaderLoudnessTarget", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LEHeaderOutput {
            get {
                object obj = ResourceManager.GetObject("LEHeaderOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LicensingForm {
            get {
                object obj = ResourceManager.GetObject("LicensingForm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LipSyncFormIcon {
            get {
                object obj = ResourceManager.GetObject("LipSyncFormIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadDisabled {
            get {
                object obj = ResourceManager.GetObject("LoadDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadHover {
            get {
                object obj = ResourceManager.GetObject("LoadHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadNormal {
            get {
                object obj = ResourceManager.GetObject("LoadNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadProjectDisabled {
            get {
                object obj = ResourceManager.GetObject("LoadProjectDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadProjectHover {
            get {
                object obj = ResourceManager.GetObject("LoadProjectHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadProjectNormal {
            get {
                object obj = ResourceManager.GetObject("LoadProjectNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadProjectSelected {
            get {
                object obj = ResourceManager.GetObject("LoadProjectSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoadSelected {
            get {
                object obj = ResourceManager.GetObject("LoadSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LocalHover {
            get {
                object obj = ResourceManager.GetObject("LocalHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LocalNormal {
            get {
                object obj = ResourceManager.GetObject("LocalNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LocalSelected {
            get {
                object obj = ResourceManager.GetObject("LocalSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoudnessEqualizerFromFilesDisabaled {
            get {
                object obj = ResourceManager.GetObject("LoudnessEqualizerFromFilesDisabaled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoudnessEqualizerFromFilesHover {
            get {
                object obj = ResourceManager.GetObject("LoudnessEqualizerFromFilesHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoudnessEqualizerFromFilesNormal {
            get {
                object obj = ResourceManager.GetObject("LoudnessEqualizerFromFilesNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoudnessEqualizerFromFilesSelected {
            get {
                object obj = ResourceManager.GetObject("LoudnessEqualizerFromFilesSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LoudnessEqualizerIcon {
            get {
                object obj = ResourceManager.GetObject("LoudnessEqualizerIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LSFHeaderActor {
            get {
                object obj = ResourceManager.GetObject("LSFHeaderActor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LSFHeaderAnalysis {
            get {
                object obj = ResourceManager.GetObject("LSFHeaderAnalysis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LSFHeaderResults {
            get {
                object obj = ResourceManager.GetObject("LSFHeaderResults", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ManualDisabled {
            get {
                object obj = ResourceManager.GetObject("ManualDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ManualHover {
            get {
                object obj = ResourceManager.GetObject("ManualHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ManualNormal {
            get {
                object obj = ResourceManager.GetObject("ManualNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ManualSelected {
            get {
                object obj = ResourceManager.GetObject("ManualSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MinusDisabled {
            get {
                object obj = ResourceManager.GetObject("MinusDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MinusHover {
            get {
                object obj = ResourceManager.GetObject("MinusHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MinusNormal {
            get {
                object obj = ResourceManager.GetObject("MinusNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MinusSelected {
            get {
                object obj = ResourceManager.GetObject("MinusSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewProjectDisabled {
            get {
                object obj = ResourceManager.GetObject("NewProjectDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewProjectHover {
            get {
                object obj = ResourceManager.GetObject("NewProjectHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewProjectNormal {
            get {
                object obj = ResourceManager.GetObject("NewProjectNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewProjectSelected {
            get {
                object obj = ResourceManager.GetObject("NewProjectSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NODisabled {
            get {
                object obj = ResourceManager.GetObject("NODisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NOHover {
            get {
                object obj = ResourceManager.GetObject("NOHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NONormal {
            get {
                object obj = ResourceManager.GetObject("NONormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NOSelected {
            get {
                object obj = ResourceManager.GetObject("NOSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OKDisabled {
            get {
                object obj = ResourceManager.GetObject("OKDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OKHover {
            get {
                object obj = ResourceManager.GetObject("OKHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OKNormal {
            get {
                object obj = ResourceManager.GetObject("OKNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OKSelected {
            get {
                object obj = ResourceManager.GetObject("OKSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PageHeader {
            get {
                object obj = ResourceManager.GetObject("PageHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PassedStamp {
            get {
                object obj = ResourceManager.GetObject("PassedStamp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PathButtonDisabled {
            get {
                object obj = ResourceManager.GetObject("PathButtonDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PathButtonHover {
            get {
                object obj = ResourceManager.GetObject("PathButtonHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PathButtonNormal {
            get {
                object obj = ResourceManager.GetObject("PathButtonNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PathButtonSelected {
            get {
                object obj = ResourceManager.GetObject("PathButtonSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlayCursor {
            get {
                object obj = ResourceManager.GetObject("PlayCursor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLBrowseDisabled {
            get {
                object obj = ResourceManager.GetObject("PLBrowseDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLBrowseHot {
            get {
                object obj = ResourceManager.GetObject("PLBrowseHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLBrowseNormal {
            get {
                object obj = ResourceManager.GetObject("PLBrowseNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLBrowsePressed {
            get {
                object obj = ResourceManager.GetObject("PLBrowsePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLHeaderRcentProject {
            get {
                object obj = ResourceManager.GetObject("PLHeaderRcentProject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLHeaderVersionAveilable {
            get {
                object obj = ResourceManager.GetObject("PLHeaderVersionAveilable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLHeaderVersionHighlights {
            get {
                object obj = ResourceManager.GetObject("PLHeaderVersionHighlights", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLNewDisabled {
            get {
                object obj = ResourceManager.GetObject("PLNewDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLNewHot {
            get {
                object obj = ResourceManager.GetObject("PLNewHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLNewNormal {
            get {
                object obj = ResourceManager.GetObject("PLNewNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLNewPressed {
            get {
                object obj = ResourceManager.GetObject("PLNewPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLOpenDisabled {
            get {
                object obj = ResourceManager.GetObject("PLOpenDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLOpenHot {
            get {
                object obj = ResourceManager.GetObject("PLOpenHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLOpenNormal {
            get {
                object obj = ResourceManager.GetObject("PLOpenNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PLOpenPressed {
            get {
                object obj = ResourceManager.GetObject("PLOpenPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PluginHover {
            get {
                object obj = ResourceManager.GetObject("PluginHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PluginNormal {
            get {
                object obj = ResourceManager.GetObject("PluginNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PluginSelected {
            get {
                object obj = ResourceManager.GetObject("PluginSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlusDisabled {
            get {
                object obj = ResourceManager.GetObject("PlusDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlusHover {
            get {
                object obj = ResourceManager.GetObject("PlusHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlusNormal {
            get {
                object obj = ResourceManager.GetObject("PlusNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlusSelected {
            get {
                object obj = ResourceManager.GetObject("PlusSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetAddDisabled {
            get {
                object obj = ResourceManager.GetObject("PresetAddDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetAddHover {
            get {
                object obj = ResourceManager.GetObject("PresetAddHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetAddNormal {
            get {
                object obj = ResourceManager.GetObject("PresetAddNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetAddSelected {
            get {
                object obj = ResourceManager.GetObject("PresetAddSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetEditDisabled {
            get {
                object obj = ResourceManager.GetObject("PresetEditDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetEditHover {
            get {
                object obj = ResourceManager.GetObject("PresetEditHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetEditNormal {
            get {
                object obj = ResourceManager.GetObject("PresetEditNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetEditSelected {
            get {
                object obj = ResourceManager.GetObject("PresetEditSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRemoveDisabled {
            get {
                object obj = ResourceManager.GetObject("PresetRemoveDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRemoveHover {
            get {
                object obj = ResourceManager.GetObject("PresetRemoveHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRemoveNormal {
            get {
                object obj = ResourceManager.GetObject("PresetRemoveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRemoveSelected {
            get {
                object obj = ResourceManager.GetObject("PresetRemoveSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRenameDisabled {
            get {
                object obj = ResourceManager.GetObject("PresetRenameDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRenameHover {
            get {
                object obj = ResourceManager.GetObject("PresetRenameHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRenameNormal {
            get {
                object obj = ResourceManager.GetObject("PresetRenameNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PresetRenameSelected {
            get {
                object obj = ResourceManager.GetObject("PresetRenameSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProcessDisabled {
            get {
                object obj = ResourceManager.GetObject("ProcessDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProcessHover {
            get {
                object obj = ResourceManager.GetObject("ProcessHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProcessNormal {
            get {
                object obj = ResourceManager.GetObject("ProcessNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProcessSelected {
            get {
                object obj = ResourceManager.GetObject("ProcessSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgramSettingsDisabled {
            get {
                object obj = ResourceManager.GetObject("ProgramSettingsDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgramSettingsHover {
            get {
                object obj = ResourceManager.GetObject("ProgramSettingsHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgramSettingsNormal {
            get {
                object obj = ResourceManager.GetObject("ProgramSettingsNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgramSettingsSelected {
            get {
                object obj = ResourceManager.GetObject("ProgramSettingsSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProjectInfomationIcon {
            get {
                object obj = ResourceManager.GetObject("ProjectInfomationIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProjectLauncherFormIcon {
            get {
                object obj = ResourceManager.GetObject("ProjectLauncherFormIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PSFHeaderDefaultFolders {
            get {
                object obj = ResourceManager.GetObject("PSFHeaderDefaultFolders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PSFHeaderMiscellaneous {
            get {
                object obj = ResourceManager.GetObject("PSFHeaderMiscellaneous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PublishDisabled {
            get {
                object obj = ResourceManager.GetObject("PublishDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PublishHover {
            get {
                object obj = ResourceManager.GetObject("PublishHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PublishNormal {
            get {
                object obj = ResourceManager.GetObject("PublishNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PublishSelected {
            get {
                object obj = ResourceManager.GetObject("PublishSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QCFAudioParameterHeader {
            get {
                object obj = ResourceManager.GetObject("QCFAudioParameterHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QCFHeaderSource {
            get {
                object obj = ResourceManager.GetObject("QCFHeaderSource", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QCFReportHeader {
            get {
                object obj = ResourceManager.GetObject("QCFReportHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuickCheckIcon {
            get {
                object obj = ResourceManager.GetObject("QuickCheckIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoveDisabled {
            get {
                object obj = ResourceManager.GetObject("RemoveDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoveHot {
            get {
                object obj = ResourceManager.GetObject("RemoveHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoveNormal {
            get {
                object obj = ResourceManager.GetObject("RemoveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemovePressed {
            get {
                object obj = ResourceManager.GetObject("RemovePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RenameDisabled {
            get {
                object obj = ResourceManager.GetObject("RenameDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RenameHover {
            get {
                object obj = ResourceManager.GetObject("RenameHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RenameNormal {
            get {
                object obj = ResourceManager.GetObject("RenameNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RenameSelected {
            get {
                object obj = ResourceManager.GetObject("RenameSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplaceDisabled {
            get {
                object obj = ResourceManager.GetObject("ReplaceDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplaceHot {
            get {
                object obj = ResourceManager.GetObject("ReplaceHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplaceNormal {
            get {
                object obj = ResourceManager.GetObject("ReplaceNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplacePressed {
            get {
                object obj = ResourceManager.GetObject("ReplacePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsDisabledOff {
            get {
                object obj = ResourceManager.GetObject("ReportsDisabledOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsDisabledOn {
            get {
                object obj = ResourceManager.GetObject("ReportsDisabledOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsHoverOff {
            get {
                object obj = ResourceManager.GetObject("ReportsHoverOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsHoverOn {
            get {
                object obj = ResourceManager.GetObject("ReportsHoverOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsNormalOff {
            get {
                object obj = ResourceManager.GetObject("ReportsNormalOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsNormalOn {
            get {
                object obj = ResourceManager.GetObject("ReportsNormalOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsSelectedOff {
            get {
                object obj = ResourceManager.GetObject("ReportsSelectedOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportsSelectedOn {
            get {
                object obj = ResourceManager.GetObject("ReportsSelectedOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RFHeaderFilesBackup {
            get {
                object obj = ResourceManager.GetObject("RFHeaderFilesBackup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RFHeaderFilesToRemove {
            get {
                object obj = ResourceManager.GetObject("RFHeaderFilesToRemove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RRSPAdditionIcon {
            get {
                object obj = ResourceManager.GetObject("RRSPAdditionIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RRSPConditionIcon {
            get {
                object obj = ResourceManager.GetObject("RRSPConditionIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RRSPMappingIcon {
            get {
                object obj = ResourceManager.GetObject("RRSPMappingIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RRSPRemovalIcon {
            get {
                object obj = ResourceManager.GetObject("RRSPRemovalIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RRSPReplacementIcon {
            get {
                object obj = ResourceManager.GetObject("RRSPReplacementIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveDisabled {
            get {
                object obj = ResourceManager.GetObject("SaveDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveHover {
            get {
                object obj = ResourceManager.GetObject("SaveHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveNormal {
            get {
                object obj = ResourceManager.GetObject("SaveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveProjectDisabled {
            get {
                object obj = ResourceManager.GetObject("SaveProjectDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveProjectHover {
            get {
                object obj = ResourceManager.GetObject("SaveProjectHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveProjectNormal {
            get {
                object obj = ResourceManager.GetObject("SaveProjectNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveProjectSelected {
            get {
                object obj = ResourceManager.GetObject("SaveProjectSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveSelected {
            get {
                object obj = ResourceManager.GetObject("SaveSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchDisabled {
            get {
                object obj = ResourceManager.GetObject("SearchDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchHot {
            get {
                object obj = ResourceManager.GetObject("SearchHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchNormal {
            get {
                object obj = ResourceManager.GetObject("SearchNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchPressed {
            get {
                object obj = ResourceManager.GetObject("SearchPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SingleHot {
            get {
                object obj = ResourceManager.GetObject("SingleHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SingleNormal {
            get {
                object obj = ResourceManager.GetObject("SingleNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SingleSelected {
            get {
                object obj = ResourceManager.GetObject("SingleSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sofdec2Hover {
            get {
                object obj = ResourceManager.GetObject("Sofdec2Hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sofdec2Normal {
            get {
                object obj = ResourceManager.GetObject("Sofdec2Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sofdec2Selected {
            get {
                object obj = ResourceManager.GetObject("Sofdec2Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechClearDisabled {
            get {
                object obj = ResourceManager.GetObject("SpeechClearDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechClearHover {
            get {
                object obj = ResourceManager.GetObject("SpeechClearHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechClearNormal {
            get {
                object obj = ResourceManager.GetObject("SpeechClearNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechClearSelected {
            get {
                object obj = ResourceManager.GetObject("SpeechClearSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechSelectAllDisabled {
            get {
                object obj = ResourceManager.GetObject("SpeechSelectAllDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechSelectAllHover {
            get {
                object obj = ResourceManager.GetObject("SpeechSelectAllHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechSelectAllNormal {
            get {
                object obj = ResourceManager.GetObject("SpeechSelectAllNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechSelectAllSelected {
            get {
                object obj = ResourceManager.GetObject("SpeechSelectAllSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpeechSynthesizerIcon {
            get {
                object obj = ResourceManager.GetObject("SpeechSynthesizerIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplashScreen1 {
            get {
                object obj = ResourceManager.GetObject("SplashScreen1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplashScreen2 {
            get {
                object obj = ResourceManager.GetObject("SplashScreen2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplashScreen3 {
            get {
                object obj = ResourceManager.GetObject("SplashScreen3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplashScreen4 {
            get {
                object obj = ResourceManager.GetObject("SplashScreen4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SplashScreenAltoForCRIWARE {
            get {
                object obj = ResourceManager.GetObject("SplashScreenAltoForCRIWARE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTHeader_DialogueLinesToGenerate {
            get {
                object obj = ResourceManager.GetObject("SSTHeader_DialogueLinesToGenerate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTHeader_Output {
            get {
                object obj = ResourceManager.GetObject("SSTHeader_Output", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTHeader_Voice {
            get {
                object obj = ResourceManager.GetObject("SSTHeader_Voice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTPlayDisabled {
            get {
                object obj = ResourceManager.GetObject("SSTPlayDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTPlayHot {
            get {
                object obj = ResourceManager.GetObject("SSTPlayHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTPlayNormal {
            get {
                object obj = ResourceManager.GetObject("SSTPlayNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTPlayPressed {
            get {
                object obj = ResourceManager.GetObject("SSTPlayPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTStopDisabled {
            get {
                object obj = ResourceManager.GetObject("SSTStopDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTStopHot {
            get {
                object obj = ResourceManager.GetObject("SSTStopHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTStopNormal {
            get {
                object obj = ResourceManager.GetObject("SSTStopNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SSTStopPressed {
            get {
                object obj = ResourceManager.GetObject("SSTStopPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StopCursor {
            get {
                object obj = ResourceManager.GetObject("StopCursor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SynchronizeDisabled {
            get {
                object obj = ResourceManager.GetObject("SynchronizeDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SynchronizeHover {
            get {
                object obj = ResourceManager.GetObject("SynchronizeHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SynchronizeNormal {
            get {
                object obj = ResourceManager.GetObject("SynchronizeNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SynchronizeSelected {
            get {
                object obj = ResourceManager.GetObject("SynchronizeSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopPageHeader {
            get {
                object obj = ResourceManager.GetObject("TopPageHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllCheckedDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllCheckedDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllCheckedHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllCheckedHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllCheckedNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllCheckedNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllCheckedPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllCheckedPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllUncheckedDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllUncheckedDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllUncheckedHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllUncheckedHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllUncheckedNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllUncheckedNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_AllUncheckedPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_AllUncheckedPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_Amplitude {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_Amplitude", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_Disable_Extra {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_Disable_Extra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_ENV_1 {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_ENV_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_ENV_2 {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_ENV_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_LFO_1 {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_LFO_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_LFO_2 {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_LFO_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_Noisiness {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_Noisiness", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_Pitch {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_Pitch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_Random_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_Random_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_ARRS_Thumb_Random_Empty {
            get {
                object obj = ResourceManager.GetObject("VelteNex_ARRS_Thumb_Random_Empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_AddDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_AddDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_AddHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_AddHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_AddNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_AddNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_AddPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_AddPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ApplyDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ApplyDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ApplyHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ApplyHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ApplyNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ApplyNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ApplyPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ApplyPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_CancelDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_CancelDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_CancelHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_CancelHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_CancelNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_CancelNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_CancelProssed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_CancelProssed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_CloseDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_CloseDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_CloseHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_CloseHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_CloseNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_CloseNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ClosePressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ClosePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectCollapseHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectCollapseHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectCollapseNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectCollapseNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectCollapsePressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectCollapsePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectExpandHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectExpandHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectExpandNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectExpandNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectExpandPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectExpandPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectRemoveDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectRemoveDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectRemoveHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectRemoveHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectRemoveNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectRemoveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_EffectRemovePressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_EffectRemovePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Align_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Align_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Align_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Align_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Align_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Align_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Align_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Align_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Down_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Down_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Down_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Down_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Down_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Down_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Down_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Down_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Evenly_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Evenly_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Evenly_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Evenly_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Evenly_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Evenly_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Evenly_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Evenly_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Left_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Left_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Left_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Left_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Left_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Left_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Left_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Left_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Random_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Random_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Random_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Random_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Random_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Random_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Random_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Random_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Remove_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Remove_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Remove_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Remove_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Remove_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Remove_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Remove_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Remove_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Right_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Right_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Right_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Right_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Right_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Right_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Right_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Right_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Up_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Up_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Up_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Up_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Up_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Up_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_Envelope_Up_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_Envelope_Up_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_InputSettingsDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_InputSettingsDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_InputSettingsHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_InputSettingsHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_InputSettingsNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_InputSettingsNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_InputSettingsPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_InputSettingsPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_LoadDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_LoadDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_LoadHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_LoadHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_LoadNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_LoadNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_LoadPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_LoadPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NewDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NewDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NewHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NewHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NewNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NewNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NewPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NewPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NoDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NoDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NoHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NoHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NoNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NoNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_NoPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_NoPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_OkDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_OkDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_OkHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_OkHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_OkNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_OkNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_OkPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_OkPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PathButtonDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PathButtonDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PathButtonHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PathButtonHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PathButtonNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PathButtonNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PathButtonPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PathButtonPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PlayDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PlayDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PlayHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PlayHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PlayNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PlayNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_PlayPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_PlayPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ProcessDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ProcessDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ProcessHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ProcessHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ProcessNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ProcessNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ProcessPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ProcessPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackPlaybackDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackPlaybackDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackPlaybackHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackPlaybackHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackPlaybackNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackPlaybackNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackPlaybackPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackPlaybackPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackStopDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackStopDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackStopHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackStopHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackStopNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackStopNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_RackStopPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_RackStopPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ReplaceDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ReplaceDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ReplaceHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ReplaceHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ReplaceNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ReplaceNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_ReplacePressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_ReplacePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_SaveDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_SaveDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_SaveHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_SaveHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_SaveNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_SaveNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_SavePressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_SavePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_StopDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_StopDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_StopHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_StopHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_StopNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_StopNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_StopPressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_StopPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_YesDisabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_YesDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_YesHot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_YesHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_YesNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_YesNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_BTN_YesProssed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_BTN_YesProssed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Power_Checked_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Power_Checked_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Power_Checked_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Power_Checked_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Power_Checked_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Power_Checked_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Power_Disabled {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Power_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Power_Unchecked_Hot {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Power_Unchecked_Hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Power_Unchecked_Normal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Power_Unchecked_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Power_Unchecked_Pressed {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Power_Unchecked_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_CHK_Red_Checked {
            get {
                object obj = ResourceManager.GetObject("VelteNex_CHK_Red_Checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_DropDownHover {
            get {
                object obj = ResourceManager.GetObject("VelteNex_DropDownHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_DropDownNormal {
            get {
                object obj = ResourceManager.GetObject("VelteNex_DropDownNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_DropDownSelected {
            get {
                object obj = ResourceManager.GetObject("VelteNex_DropDownSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_EffectArrow_Input {
            get {
                object obj = ResourceManager.GetObject("VelteNex_EffectArrow_Input", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_EffectArrow_Output {
            get {
                object obj = ResourceManager.GetObject("VelteNex_EffectArrow_Output", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Chorus {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Chorus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Clipper {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Clipper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_CombFilter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_CombFilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Compressor {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Compressor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Convolver {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Convolver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Degrader {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Degrader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Delay {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Delay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Droid {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Droid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_EQ {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_EQ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Filter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Flanger {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Flanger", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_FormantFilter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_FormantFilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_FrequencyShifter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_FrequencyShifter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Gain {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Gain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Limiter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Limiter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Mixer {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Mixer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_PitchShifter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_PitchShifter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Resonator {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Resonator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Reverb {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Reverb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_RingModular {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_RingModular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Saturator {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Saturator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_SpectralDelay {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_SpectralDelay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Stutter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Stutter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Tube {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Tube", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LB_Icon_Vocoder {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LB_Icon_Vocoder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_LoadSave_Background {
            get {
                object obj = ResourceManager.GetObject("VelteNex_LoadSave_Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Chorus {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Chorus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Clipper {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Clipper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_CombFilter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_CombFilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Compressor {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Compressor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Convolver {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Convolver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Degredar {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Degredar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Delay {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Delay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Droid {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Droid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_EQ {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_EQ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Filter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Flanger {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Flanger", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_FormantFilter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_FormantFilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_FrequencyShifter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_FrequencyShifter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Gain {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Gain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Input {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Input", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Limiter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Limiter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Mixer {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Mixer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Output {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Output", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_PitchShifter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_PitchShifter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Resonator {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Resonator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Reverb {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Reverb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_RingModular {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_RingModular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Saturator {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Saturator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_SpectralDelay {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_SpectralDelay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Stutter {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Stutter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Tube {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Tube", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Rack_Icon_Vocoder {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Rack_Icon_Vocoder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNex_Title_Input_AnalysisSettings {
            get {
                object obj = ResourceManager.GetObject("VelteNex_Title_Input_AnalysisSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNexFormIcon {
            get {
                object obj = ResourceManager.GetObject("VelteNexFormIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNexHeaderEffects {
            get {
                object obj = ResourceManager.GetObject("VelteNexHeaderEffects", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNexHeaderFiles {
            get {
                object obj = ResourceManager.GetObject("VelteNexHeaderFiles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VelteNexHeaderOutput {
            get {
                object obj = ResourceManager.GetObject("VelteNexHeaderOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoicesDisabled {
            get {
                object obj = ResourceManager.GetObject("VoicesDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoicesHot {
            get {
                object obj = ResourceManager.GetObject("VoicesHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoicesNormal {
            get {
                object obj = ResourceManager.GetObject("VoicesNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoicesPressed {
            get {
                object obj = ResourceManager.GetObject("VoicesPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsDisabledOff {
            get {
                object obj = ResourceManager.GetObject("WaveformsDisabledOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsDisabledOn {
            get {
                object obj = ResourceManager.GetObject("WaveformsDisabledOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsHoverOff {
            get {
                object obj = ResourceManager.GetObject("WaveformsHoverOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsHoverOn {
            get {
                object obj = ResourceManager.GetObject("WaveformsHoverOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsNormalOff {
            get {
                object obj = ResourceManager.GetObject("WaveformsNormalOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsNormalOn {
            get {
                object obj = ResourceManager.GetObject("WaveformsNormalOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsSelectedOff {
            get {
                object obj = ResourceManager.GetObject("WaveformsSelectedOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaveformsSelectedOn {
            get {
                object obj = ResourceManager.GetObject("WaveformsSelectedOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WwiseHover {
            get {
                object obj = ResourceManager.GetObject("WwiseHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WwiseNormal {
            get {
                object obj = ResourceManager.GetObject("WwiseNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WwiseSelected {
            get {
                object obj = ResourceManager.GetObject("WwiseSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YESDisabled {
            get {
                object obj = ResourceManager.GetObject("YESDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YESHover {
            get {
                object obj = ResourceManager.GetObject("YESHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YESNormal {
            get {
                object obj = ResourceManager.GetObject("YESNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YESSelected {
            get {
                object obj = ResourceManager.GetObject("YESSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
