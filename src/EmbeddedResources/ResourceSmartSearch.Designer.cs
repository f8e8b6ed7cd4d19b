namespace EmbeddedResources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceSmartSearch {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceSmartSearch() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EmbeddedResources.ResourceSmartSearch", typeof(ResourceSmartSearch).Assembly);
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
        
        internal static byte[] Html_Options_SmartSearch_CSS_SmartSearch_2015_css {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\CSS\\SmartSearch_2015.css", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_CSS_SmartSearch_2020_css {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\CSS\\SmartSearch_2020.css", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_CSS_SmartSearch_css {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\CSS\\SmartSearch.css", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_CSS_SmartSearchMobile_css {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\CSS\\SmartSearchMobile.css", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_1x1trans_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\1x1trans.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_2015_bg_search_left_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\bg_search_left.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_2015_button_arrow_down_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_arrow-down.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_2015_button_arrow_up_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_arrow-up.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_2015_button_close_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_close.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_2015_button_copy_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_copy.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_2015_button_doublearrow_up_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_doublearrow-up.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_2015_button_info_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_info.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_2015_button_keyboard_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_keyboard.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_2015_button_phone_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\2015\\button_phone.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_ajax_loader_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\ajax_loader.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_ajax_loader_mobile_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\ajax_loader_mobile.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_bg_body_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_body.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_bg_head_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_head.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_bg_search_center_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_search_center.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_bg_search_left_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_search_left.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_bg_search_left_mobile_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_search_left_mobile.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_bg_search_right_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_search_right.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_bg_source_head_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_source_head.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_bg_source_head_right_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\bg_source_head_right.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_button_arrow_down_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_arrow-down.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_button_arrow_up_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_arrow-up.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_close_mobile_png
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_close_mobile.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_close_png
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_close.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_copy_png

        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_copy.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_doublearrow_up_mobile_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_doublearrow-up_mobile.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_doublearrow_up_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_doublearrow-up.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_button_info_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_info.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_keyboard_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_keyboard.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_keyboard_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_keyboard.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_phone_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_phone.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_phone_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_phone.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_search_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_search.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_ticket_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_ticket.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_button_ticket_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\button_ticket.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_facebook_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\facebook.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_facebook_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\facebook_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_Google__gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\Google+.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_Google__hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\Google+_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_GoogleSearch_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\GoogleSearch.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_googlesearch_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\googlesearch_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_ic_info_outline_black_24dp_1x_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\ic_info_outline_black_24dp_1x.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_mail_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\mail.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_mail_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\mail_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_maps_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\maps.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_maps_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\maps_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_qr_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\qr.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_qr_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\qr_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_smartsearch_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\smartsearch.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_twitter_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\twitter.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_twitter_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\twitter_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_vCard_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\vCard.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_vCard_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\vCard_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_vcCard_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\vcCard_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_warn1_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\warn1.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_warn2_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\warn2.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Images_warn3_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\warn3.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_xing_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\xing.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Images_xing_hd_gif {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Images\\xing_hd.gif", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Javascripts_JSON_SmartSearch_SearchResults_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Javascripts\\JSON\\SmartSearch_SearchResults.json", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Javascripts_JSON_SmartSearch_SearchResults_Temp_Entries_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Javascripts\\JSON\\SmartSearch_SearchResults_Temp_Entries.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Javascripts_Language_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Javascripts\\Language.js", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Javascripts_SmartSearch_jquery_1_11_1_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Javascripts\\SmartSearch_jquery-1.11.1.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Options_SmartSearch_Javascripts_SmartSearch_jquery_2_1_1_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Javascripts\\SmartSearch_jquery-2.1.1.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Javascripts_SmartSearch_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Javascripts\\SmartSearch.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Mobile_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Mobile.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Options_SmartSearch_Readme_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Options\\SmartSearch\\Readme.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] vCards_vCardBusiness_txt {
            get {
                object obj = ResourceManager.GetObject("vCards\\vCardBusiness.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] vCards_vCardOther_txt {
            get {
                object obj = ResourceManager.GetObject("vCards\\vCardOther.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] vCards_vCardPrivate_txt {
            get {
                object obj = ResourceManager.GetObject("vCards\\vCardPrivate.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
