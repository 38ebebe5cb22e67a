namespace time.track.framework.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4" +
        ".0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Obter instância Singleton
        /// </summary>
        public static Settings Default {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("", "CA1822")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            get {
                return global::time.track.framework.Properties.Settings.defaultInstance;
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("", "CA1822")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://licence.example/ws/ActivationService.asmx")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string time_track_framework_pt_dalbevia_licence_ActivationService {
            get {
                return ((string)(this["time_track_framework_pt_dalbevia_licence_ActivationService"]));
            }
        }
    }
}
