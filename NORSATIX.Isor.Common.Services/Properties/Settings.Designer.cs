namespace NORSATIX.Isor.Common.Services.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/WS4ISORBean/WS4ISORBean.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Common_Services_InfoKlientService_WS4ISORService {
            get {
                return ((string)(this["Common_Services_InfoKlientService_WS4ISORService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://mail-test.example/MailService/MailService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string RB_Isor_Common_Services_MailService_MailService {
            get {
                return ((string)(this["RB_Isor_Common_Services_MailService_MailService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://filestore-test.example/FileStore/WS/FileStoreService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string RB_Isor_Common_Services_FileStoreService_FileStoreService {
            get {
                return ((string)(this["RB_Isor_Common_Services_FileStoreService_FileStoreService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://subjects-test.example:8210/WsSubjectGroupService/SubjectGroupService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string RB_Isor_Common_Services_SubjectGroupService_SubjectGroupService {
            get {
                return ((string)(this["RB_Isor_Common_Services_SubjectGroupService_SubjectGroupService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/UserWS/EmployeeDirectoryWebService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Frame_UserService_EmployeeDirectoryWebService {
            get {
                return ((string)(this["Frame_UserService_EmployeeDirectoryWebService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://subjects-test.example:8210/WsSubjectDirectoryService/SubjectDirectoryService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string RB_Isor_Common_Services_SubjectDirectoryService_SubjectDirectoryService {
            get {
                return ((string)(this["RB_Isor_Common_Services_SubjectDirectoryService_SubjectDirectoryService"]));
            }
        }
    }
}
