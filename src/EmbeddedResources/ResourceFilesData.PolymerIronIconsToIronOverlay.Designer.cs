namespace EmbeddedResources {
    internal partial class ResourceFilesData {
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_hardware_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\hardware-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_hero_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\hero.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_image_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\image-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_iron_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\iron-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_maps_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\maps-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_notification_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\notification-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_places_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\places-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_social_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\social-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_update_icons_sh {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\update-icons.sh", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_util_concat_svg_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\util\\concat-svg.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_util_package_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\util\\package.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_demo_my_icons_big_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\demo\\my-icons-big.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_demo_my_icons_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\demo\\my-icons.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_iron_iconset_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\iron-iconset.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_demo_svg_sample_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\demo\\svg-sample-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_iron_iconset_svg_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\iron-iconset-svg.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_svg_test_iron_iconset_svg_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset-svg\\test\\iron-iconset-svg.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_iconset_test_iron_iconset_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-iconset\\test\\iron-iconset.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_demo_loading_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\demo\\loading.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_demo_polymer_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\demo\\polymer.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_iron_image_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\iron-image.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_image_test_iron_image_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-image\\test\\iron-image.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_hero_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\hero.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_iron_input_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\iron-input.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_test_disabled_input_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\test\\disabled-input.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_test_iron_input_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\test\\iron-input.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_input_test_letters_only_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-input\\test\\letters-only.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list__github_ISSUE_TEMPLATE_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\.github\\ISSUE_TEMPLATE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list__travis_yml {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\.travis.yml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list_iron_list_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\iron-list.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_list_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-list\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_hero_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\hero.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_iron_localstorage_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\iron-localstorage.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_test_basic_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\test\\basic.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_test_raw_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\test\\raw.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_localstorage_test_value_binding_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-localstorage\\test\\value-binding.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_hero_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\hero.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_iron_media_query_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\iron-media-query.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_test_basic_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\test\\basic.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_media_query_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-media-query\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_demo_simple_menu_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\demo\\simple-menu.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_demo_simple_menubar_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\demo\\simple-menubar.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_iron_menu_behavior_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\iron-menu-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_iron_menubar_behavior_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\iron-menubar-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_test_iron_menu_behavior_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\test\\iron-menu-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_test_iron_menubar_behavior_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\test\\iron-menubar-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_test_test_menu_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\test\\test-menu.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_test_test_menubar_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\test\\test-menubar.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_menu_behavior_test_test_nested_menu_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-menu-behavior\\test\\test-nested-menu.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_hero_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\hero.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_iron_meta_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\iron-meta.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_test_basic_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\test\\basic.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_meta_test_iron_meta_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-meta\\test\\iron-meta.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_overlay_behavior_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-overlay-behavior\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_overlay_behavior_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-overlay-behavior\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_overlay_behavior_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-overlay-behavior\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_overlay_behavior_demo_simple_overlay_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-overlay-behavior\\demo\\simple-overlay.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_overlay_behavior_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-overlay-behavior\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_overlay_behavior_iron_focusables_helper_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-overlay-behavior\\iron-focusables-helper.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
