namespace EmbeddedResources {
    internal partial class ResourceFilesData {
        
        /// <summary>
        /// Each property looks its file up by a fixed key in the assembly resources and returns the
        /// stored bytes; nothing is read from disk. The key is the file's relative path with
        /// backslash separators. ResourceManager.GetObject matches that key exactly, so renaming or
        /// moving a file means updating the string here as well as the property name.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_demo_simple_button_html {
            get {
                // GetObject returns null when no resource has this key. The cast below then passes
                // the null through, so callers get null rather than an exception for a missing
                // file and must check for it before reading the bytes.
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\demo\\simple-button.html", resourceCulture);
                // The cast succeeds only when the stored object really is a byte array. A resource
                // stored as a string or image under the same key would throw InvalidCastException
                // here instead of returning null.
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The property name comes from the path: separators, hyphens and dots become underscores.
        /// For example, iron-behaviors\index.html becomes iron_behaviors_index_html. Two paths that
        /// differ only in those characters would collapse to the same name, so the key string, not
        /// the name, is what decides which file is returned.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_iron_button_state_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\iron-button-state.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_iron_control_state_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\iron-control-state.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Markdown documentation is stored and returned as bytes like every other file. No text
        /// decoding happens here, so the caller chooses the encoding when it turns these bytes into
        /// a string.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Test pages are embedded the same way as the component files. The lookup does not tell a
        /// test page from a runtime page, so the path segment (test, demo) is the only thing that
        /// separates them.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_test_active_state_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\test\\active-state.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_test_disabled_state_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\test\\disabled-state.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_test_focused_state_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\test\\focused-state.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_behaviors_test_test_elements_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-behaviors\\test\\test-elements.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The key is written as two literals joined with +. Both are constants, so the compiler
        /// joins them into one string and the lookup sees the whole path. Where the split falls has
        /// no effect on the key.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_CONTRIBUTING_md {
            get {
                // When editing a split key, keep both halves together. Dropping either half turns
                // the key into a different path, and the lookup then returns null instead of
                // failing at compile time.
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\CONTRIBUTING" +
                        ".md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_demo_simple_checkbox_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\demo\\simple-ch" +
                        "eckbox.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_iron_checked_element_behavior_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\iron-checked-el" +
                        "ement-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The trailing + "" adds nothing to the key; the joined constant is still the plain path
        /// ending in basic.html.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_test_basic_html {
            get {
                // Constant folding makes this key identical to writing the path as one literal.
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\test\\basic.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_test_index_html {
            get {
                // The split here falls inside the file extension (".htm" + "l"). Once joined, the
                // key still ends in index.html, so the lookup is unaffected.
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\test\\index.htm" +
                        "l", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_checked_element_behavior_test_simple_checkbox_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-checked-element-behavior\\test\\simple-chec" +
                        "kbox.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// SVG artwork comes back as raw bytes. Whether it is handed on as markup or as an image is
        /// left to the caller.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_hero_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\hero.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_iron_collapse_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\iron-collapse.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Each test page has its own property, so removing one file from the resources only makes
        /// that one property return null. The rest keep working.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_test_a11y_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\test\\a11y.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_test_basic_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\test\\basic.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_test_flex_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\test\\flex.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_test_horizontal_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\test\\horizontal.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_collapse_test_nested_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-collapse\\test\\nested.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// This key is also split mid-extension (".ht" + "ml"). It resolves to
        /// grow-height-animation.html after joining.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_demo_grow_height_animation_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\demo\\grow-height-animation.ht" +
                        "ml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_demo_x_select_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\demo\\x-select.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_iron_dropdown_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\iron-dropdown.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The scroll manager file sits beside iron-dropdown.html under the same folder. Only the
        /// last segment of the key tells the two apart.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_iron_dropdown_scroll_manager_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\iron-dropdown-scroll-manager.ht" +
                        "ml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_test_iron_dropdown_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\test\\iron-dropdown.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The joined key is test\iron-dropdown-scroll-manager.html. It differs from the runtime
        /// file of the same name only by the test folder.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_test_iron_dropdown_scroll_manager_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\test\\iron-dropdown-scroll-man" +
                        "ager.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_dropdown_test_x_scrollable_element_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-dropdown\\test\\x-scrollable-element.htm" +
                        "l", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_demo_simple_fit_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\demo\\simple-fit.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_iron_fit_behavior_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\iron-fit-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_test_iron_fit_behavior_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\test\\iron-fit-behavior.ht" +
                        "ml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_fit_behavior_test_test_fit_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-fit-behavior\\test\\test-fit.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Paths with a leading dot, such as .github, turn into a double underscore in the name
        /// ("iron_flex_layout__github"). The key keeps the dot, which is what the lookup matches.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout__github_ISSUE_TEMPLATE_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\.github\\ISSUE_TEMPLATE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// A dot-file with no extension is keyed by its full name, .gitignore, and is returned as
        /// bytes like any other entry.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Here .travis.yml gives a name with a double underscore followed by travis_yml. Both dots
        /// in the key are kept.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout__travis_yml {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\.travis.yml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The + "" suffix leaves the key as classes\iron-flex-layout.html. The same file name also
        /// exists one folder up, so the classes segment keeps the two keys apart.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_classes_iron_flex_layout_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\classes\\iron-flex-layout.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The two halves join to classes\iron-shadow-flex-layout.html.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_classes_iron_shadow_flex_layout_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\classes\\iron-shadow-flex-la" +
                        "yout.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_GUIDE_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\GUIDE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// This is a different key from classes\iron-flex-layout.html above. The names look alike,
        /// but one file lives at the package root with a -classes suffix and the other lives in the
        /// classes folder.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_iron_flex_layout_classes_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\iron-flex-layout-classes.ht" +
                        "ml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The root iron-flex-layout.html and the test file of the same name below are separate
        /// resources. Their properties differ only by the test_ part of the name.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_iron_flex_layout_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\iron-flex-layout.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The halves join to test\iron-flex-layout-classes.html.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_test_iron_flex_layout_classes_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\test\\iron-flex-layout-class" +
                        "es.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The + "" is folded away, so the key ends in iron-flex-layout.html under test.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_flex_layout_test_iron_flex_layout_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-flex-layout\\test\\iron-flex-layout.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Split mid-word ("simple-eleme" + "nt.html"). After joining, the key names
        /// demo\simple-element.html.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_demo_simple_element_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\demo\\simple-eleme" +
                        "nt.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_demo_simple_form_html {
            get {
                // Joined, this reads demo\simple-form.html. A test file with the same name has its
                // own key further down.
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\demo\\simple-form." +
                        "html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_iron_form_element_behavior_html {
            get {
                // The two halves form iron-form-element-behavior.html at the package root.
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\iron-form-element" +
                        "-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_test_basic_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\test\\basic.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Split mid-word. The key resolves to test\simple-element.html, separate from the demo
        /// copy.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_test_simple_element_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\test\\simple-elem" +
                        "ent.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The key ends in test\simple-form.html once the constant halves are joined.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_form_element_behavior_test_simple_form_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-form-element-behavior\\test\\simple-form" +
                        ".html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The .github folder is kept with its leading dot in the key. The name shows it as a
        /// double underscore after iron_icon.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_icon__github_ISSUE_TEMPLATE_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\.github\\ISSUE_TEMPLATE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon__travis_yml {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\.travis.yml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_demo_async_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\demo\\async.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// PNG image data is returned unchanged as bytes; nothing here checks or converts the
        /// format.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_demo_location_png {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\demo\\location.png", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_hero_svg {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\hero.svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Each call goes through GetObject with resourceCulture. If that culture is null,
        /// ResourceManager uses the current UI culture, and falls back to the neutral resources
        /// when no culture-specific entry exists.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_iron_icon_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\iron-icon.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_test_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icon_test_iron_icon_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icon\\test\\iron-icon.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The iron-icons package (plural) has keys separate from iron-icon (singular). Their names
        /// differ by one letter, so check which package a property reads from.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_icons__github_ISSUE_TEMPLATE_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\.github\\ISSUE_TEMPLATE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons__gitignore {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons__travis_yml {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\.travis.yml", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Icon set files are separate entries, one per set. A page that needs a set loads that
        /// property on its own.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_av_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\av-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_communication_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\communication-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_CONTRIBUTING_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_demo_index_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_device_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\device-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// This is the last property in this part of the class. Any further keys follow the same
        /// pattern: path key, GetObject with resourceCulture, then a cast to a byte array.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_iron_icons_editor_icons_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\iron-icons\\editor-icons.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
