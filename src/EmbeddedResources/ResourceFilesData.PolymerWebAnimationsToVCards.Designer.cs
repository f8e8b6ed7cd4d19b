namespace EmbeddedResources {
    using System;
    
    
    internal partial class ResourceFilesData {
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_keyframe_effect_constructor_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\keyframe-effect-const" +
                        "ructor.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_keyframe_effect_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\keyframe-effect.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_keyframe_interpolations_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\keyframe-interpolations." +
                        "js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_matrix_decomposition_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\matrix-decomposition.j" +
                        "s", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_matrix_interpolation_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\matrix-interpolation.js" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_normalize_keyframes_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\normalize-keyframes.js" +
                        "", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_number_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\number-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_position_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\position-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_property_interpolation_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\property-interpolation" +
                        ".js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_property_names_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\property-names.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_scope_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\scope.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_shadow_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\shadow-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_shape_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\shape-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_tick_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\tick.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_timeline_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\timeline.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_timing_utilities_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\timing-utilities.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_transform_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\transform-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_visibility_handler_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\visibility-handler.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_web_animations_bonus_cancel_events_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\web-animations-bonus-can" +
                        "cel-events.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_web_animations_bonus_object_form_keyframes_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\web-animations-bonus-obj" +
                        "ect-form-keyframes.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_src_web_animations_next_animation_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\src\\web-animations-next-anim" +
                        "ation.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_web_animations_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\web-animations.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_web_animations_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\web-animations.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_web_animations_min_js_map {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\web-animations.min.js.map", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_web_animations_next_lite_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\web-animations-next-lite.min" +
                        ".js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_web_animations_next_lite_min_js_map {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\web-animations-next-lite.min" +
                        ".js.map", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_web_animations_next_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\web-animations-next.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_web_animations_js_web_animations_next_min_js_map {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\web-animations-js\\web-animations-next.min.js.m" +
                        "ap", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_bower_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\bower.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_build_log {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\build.log", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_CustomElements_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\CustomElements.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_CustomElements_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\CustomElements.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_HTMLImports_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\HTMLImports.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_HTMLImports_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\HTMLImports.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_MutationObserver_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\MutationObserver.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_MutationObserver_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\MutationObserver.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_package_json {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\package.json", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_README_md {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\README.md", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_ShadowDOM_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\ShadowDOM.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_ShadowDOM_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\ShadowDOM.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_webcomponents_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\webcomponents.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_webcomponents_lite_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\webcomponents-lite.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_webcomponents_lite_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\webcomponents-lite.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_polymer_components_webcomponentsjs_webcomponents_min_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\polymer_components\\webcomponentsjs\\webcomponents.min.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Javascripts_prototype_js {
            get {
                object obj = ResourceManager.GetObject("Html\\Javascripts\\prototype.js", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Material_ErrorList_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Material_ErrorList.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Html_Material_ErrorListCounter_html {
            get {
                object obj = ResourceManager.GetObject("Html\\Material_ErrorListCounter.html", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionAddCDRCustomProperty_ase {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionAddCDRCustomProperty.ase", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionAddCDRCustomProperty_vbs {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionAddCDRCustomProperty.vbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionGetLDAPAttribute_ase {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionGetLDAPAttribute.ase", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionGetLDAPAttribute_vbs {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionGetLDAPAttribute.vbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionGetLDAPAttributeEx_ase {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionGetLDAPAttributeEx.ase", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionGetLDAPAttributeEx_vbs {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionGetLDAPAttributeEx.vbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionPreProcessingCustom_ase {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionPreProcessingCustom.ase", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionPreProcessingCustom_vbs {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionPreProcessingCustom.vbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionResolveNumberAgainstMetadirectory_ase {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionResolveNumberAgainstMetadirectory.ase", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_actionResolveNumberAgainstMetadirectory_vbs {
            get {
                object obj = ResourceManager.GetObject("Scripts\\actionResolveNumberAgainstMetadirectory.vbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_rulePreProcessing_rse {
            get {
                object obj = ResourceManager.GetObject("Scripts\\rulePreProcessing.rse", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_rulePreProcessing_vbs {
            get {
                object obj = ResourceManager.GetObject("Scripts\\rulePreProcessing.vbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_TestScript_vbs {
            get {
                object obj = ResourceManager.GetObject("Scripts\\TestScript.vbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Scripts_vssver_scc {
            get {
                object obj = ResourceManager.GetObject("Scripts\\vssver.scc", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Skins_valdaNo_SmartSearch_2014_cab {
            get {
                object obj = ResourceManager.GetObject("Skins\\valdaNo SmartSearch 2014.cab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Skins_valdaNo_SmartSearch_2015_cab {
            get {
                object obj = ResourceManager.GetObject("Skins\\valdaNo SmartSearch 2015.cab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Skins_valdaNo_SmartSearch_2020__small__cab {
            get {
                object obj = ResourceManager.GetObject("Skins\\valdaNo SmartSearch 2020 (small).cab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Skins_valdaNo_SmartSearch_2020__wide__cab {
            get {
                object obj = ResourceManager.GetObject("Skins\\valdaNo SmartSearch 2020 (wide).cab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Skins_valdaNo_SmartSearch_RemoteConnector_2017_cab {
            get {
                object obj = ResourceManager.GetObject("Skins\\valdaNo SmartSearch RemoteConnector 2017.cab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Skins_valdaNo_SmartSearch_RemoteConnector_2020__small__cab {
            get {
                object obj = ResourceManager.GetObject("Skins\\valdaNo SmartSearch RemoteConnector 2020 (small).cab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Ressource vom Typ System.Byte[], die ähnlich wie (Bytefolge) ist.
        /// </summary>
        internal static byte[] Skins_valdaNo_SmartSearch_RemoteConnector_2020__wide__cab {
            get {
                object obj = ResourceManager.GetObject("Skins\\valdaNo SmartSearch RemoteConnector 2020 (wide).cab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        internal static string vCardBusiness {
            get {
                return ResourceManager.GetString("vCardBusiness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        internal static string vCardOther {
            get {
                return ResourceManager.GetString("vCardOther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        internal static string vCardPrivate {
            get {
                return ResourceManager.GetString("vCardPrivate", resourceCulture);
            }
        }
    }
}
