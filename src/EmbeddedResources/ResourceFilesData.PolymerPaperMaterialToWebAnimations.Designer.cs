namespace EmbeddedResources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class ResourceFilesData {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_paper_material_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\paper-material.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_paper_material_shared_styles_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\paper-material-shared-styles.ht" +
                        "ml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_material_test_paper_material_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-material\\test\\paper-material.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles__github_ISSUE_TEMPLATE_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\.github\\ISSUE_TEMPLATE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles__travis_yml {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\.travis.yml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_classes_global_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\classes\\global.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_classes_shadow_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\classes\\shadow.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_classes_shadow_layout_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\classes\\shadow-layout.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_classes_typography_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\classes\\typography.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_color_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\color.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_default_theme_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\default-theme.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_default_theme_html_bak {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\default-theme.html.bak", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_demo_css {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\demo.css", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_demo_pages_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\demo-pages.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_element_styles_paper_item_styles_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\element-styles\\paper-item-styles.h" +
                        "tml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_element_styles_paper_material_styles_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\element-styles\\paper-material-sty" +
                        "les.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_paper_styles_classes_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\paper-styles-classes.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_paper_styles_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\paper-styles.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_shadow_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\shadow.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_paper_styles_typography_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-styles\\typography.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_7_1__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.7.1\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_7_1_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.7.1\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_7_1_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.7.1\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_7_1_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.7.1\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_7_1_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.7.1\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_7_1_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.7.1\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_7_1_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.7.1\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_0__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.0\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_0_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.0\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_0_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.0\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_0_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.0\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_0_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.0\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_0_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.0\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_0_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.0\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_1__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.1\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_1_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.1\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_1_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.1\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_1_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.1\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_1_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.1\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_1_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.1\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_8_1_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.8.1\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_0__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.0\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_0_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.0\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_0_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.0\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_0_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.0\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_0_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.0\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_0_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.0\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_0_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.0\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_1__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.1\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_1_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.1\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_1_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.1\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_1_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.1\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_1_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.1\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_1_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.1\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_1_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.1\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_2__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.2\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_2_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.2\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_2_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.2\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_2_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.2\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_2_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.2\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_2_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.2\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_2_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.2\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_3__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.3\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_3_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.3\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_3_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.3\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_3_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.3\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_3_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.3\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_3_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.3\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_Backup_1_9_3_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\Backup 1.9.3\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_LICENSE_txt {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\LICENSE.txt", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_polymer_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\polymer.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_polymer_micro_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\polymer-micro.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_polymer_polymer_mini_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\polymer\\polymer-mini.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_shared_styles_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\shared-styles.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_COPYING {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\COPYING", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_History_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\History.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_animation_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\animation.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_apply_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\apply.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_apply_preserving_inline_style_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\apply-preserving-inline-s" +
                        "tyle.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_box_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\box-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_color_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\color-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_deprecation_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\deprecation.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_dev_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\dev.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_dimension_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\dimension-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_effect_callback_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\effect-callback.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_element_animatable_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\element-animatable.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_font_weight_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\font-weight-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_group_constructors_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\group-constructors.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_handler_utils_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\handler-utils.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_interpolation_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\interpolation.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
