namespace Privenex.Zaltano4.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string nroCatalogoDefecto {
            get {
                return ((string)(this["nroCatalogoDefecto"]));
            }
            set {
                this["nroCatalogoDefecto"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string unidadDeclaradaDefecto {
            get {
                return ((string)(this["unidadDeclaradaDefecto"]));
            }
            set {
                this["unidadDeclaradaDefecto"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string marcaPorDefecto {
            get {
                return ((string)(this["marcaPorDefecto"]));
            }
            set {
                this["marcaPorDefecto"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int primerFilaExcel {
            get {
                return ((int)(this["primerFilaExcel"]));
            }
            set {
                this["primerFilaExcel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool cruzarConCatalogoDefecto {
            get {
                return ((bool)(this["cruzarConCatalogoDefecto"]));
            }
            set {
                this["cruzarConCatalogoDefecto"] = value;
            }
        }
    }
}
