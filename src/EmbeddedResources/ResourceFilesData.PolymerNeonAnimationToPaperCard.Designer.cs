namespace EmbeddedResources
{
    internal partial class ResourceFilesData
    {

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_reverse_ripple_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\reverse-ripple-" +
                        "animation.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_ripple_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\ripple-animation.htm" +
                        "l", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_scale_down_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\scale-down-animation" +
                        ".html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_scale_up_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\scale-up-animation.ht" +
                        "ml", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_down_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-down-animatio" +
                        "n.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_from_bottom_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-from-bottom-an" +
                        "imation.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_from_left_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-from-left-ani" +
                        "mation.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_from_right_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-from-right-an" +
                        "imation.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_from_top_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-from-top-anima" +
                        "tion.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_left_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-left-animatio" +
                        "n.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_right_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-right-animati" +
                        "on.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_slide_up_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\slide-up-animation." +
                        "html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_animations_transform_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\animations\\transform-animation" +
                        ".html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_bower_json
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_CONTRIBUTING_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_card_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\card\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_card_x_card_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\card\\x-card.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_card_x_cards_list_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\card\\x-cards-list.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_declarative_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\declarative\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_doc_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\doc\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_doc_my_animatable_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\doc\\my-animatable.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_doc_my_dialog_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\doc\\my-dialog.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_dropdown_animated_dropdown_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\dropdown\\animated-dropdo" +
                        "wn.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_dropdown_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\dropdown\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_grid_animated_grid_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\grid\\animated-grid.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_grid_fullsize_page_with_card_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\grid\\fullsize-page-with-c" +
                        "ard.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_grid_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\grid\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_list_full_view_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\list\\full-view.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_list_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\list\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_list_list_demo_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\list\\list-demo.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_list_list_view_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\list\\list-view.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_load_animated_grid_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\load\\animated-grid.html"
                    , resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_load_full_page_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\load\\full-page.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_load_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\load\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_reprojection_animated_grid_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\reprojection\\animated-gri" +
                        "d.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_reprojection_fullsize_page_with_card_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\reprojection\\fullsize-pag" +
                        "e-with-card.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_reprojection_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\reprojection\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_reprojection_reprojected_pages_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\reprojection\\reprojected" +
                        "-pages.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_shared_styles_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\shared-styles.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_tiles_circles_page_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\tiles\\circles-page.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_tiles_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\tiles\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_demo_tiles_squares_page_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\demo\\tiles\\squares-page.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_guides_neon_animation_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\guides\\neon-animation.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_animatable_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-animatable-behavior.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_animatable_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-animatable.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_animated_pages_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-animated-pages.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_animation_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-animation-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_animation_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-animation.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_animation_runner_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-animation-runner-behavior" +
                        ".html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_animations_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-animations.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_shared_element_animatable_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-shared-element-animatable" +
                        "-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_neon_shared_element_animation_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\neon-shared-element-animation-" +
                        "behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_README_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_test_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_test_neon_animated_pages_descendant_selection_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\test\\neon-animated-pages-desce" +
                        "ndant-selection.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_test_neon_animated_pages_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\test\\neon-animated-pages.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_test_neon_animated_pages_lazy_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\test\\neon-animated-pages-lazy" +
                        ".html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_test_test_resizable_pages_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\test\\test-resizable-pages.htm" +
                        "l", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_neon_animation_web_animations_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\neon-animation\\web-animations.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_bower_json
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_CONTRIBUTING_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_demo_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_demo_paper_button_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\demo\\paper-button.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_demo_paper_radio_button_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\demo\\paper-radio-button.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_paper_button_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\paper-button-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_paper_checked_element_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\paper-checked-element-behavior" +
                        ".html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_paper_inky_focus_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\paper-inky-focus-behavior.htm" +
                        "l", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_paper_ripple_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\paper-ripple-behavior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_README_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_paper_button_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\paper-button-behavior.h" +
                        "tml", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_paper_checked_element_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\paper-checked-element-be" +
                        "havior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_paper_radio_button_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\paper-radio-button-beha" +
                        "vior.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_paper_ripple_behavior_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\paper-ripple-behavior.h" +
                        "tml", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_shadowed_ripple_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\shadowed-ripple.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_test_button_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\test-button.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_behaviors_test_test_radio_button_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-behaviors\\test\\test-radio-button.html" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button__github_ISSUE_TEMPLATE_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\.github\\ISSUE_TEMPLATE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button__gitignore
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button__travis_yml
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\.travis.yml", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_bower_json
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_CONTRIBUTING_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_demo_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_paper_button_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\paper-button.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_README_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_test_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_button_test_paper_button_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-button\\test\\paper-button.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card__github_ISSUE_TEMPLATE_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\.github\\ISSUE_TEMPLATE.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card__gitignore
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\.gitignore", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card__travis_yml
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\.travis.yml", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_bower_json
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_CONTRIBUTING_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\CONTRIBUTING.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_demo_cafe_png
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\demo\\cafe.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_demo_donuts_png
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\demo\\donuts.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_demo_house_png
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\demo\\house.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_demo_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\demo\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_demo_travel_png
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\demo\\travel.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_demo_trip_png
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\demo\\trip.png", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_paper_card_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\paper-card.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_README_md
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_test_basic_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\test\\basic.html", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Html_Javascripts_polymer_components_paper_card_test_index_html
        {
            get
            {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\paper-card\\test\\index.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
