#pragma warning disable 1591

namespace Elegant.Grid.Samples.BugTracker.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Loc" +
            "king Mode=1;Jet OLEDB:Database Password=;Data Source=\"..\\..\\BugTrackerSample.mdb" +
            "\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provide" +
            "r=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Exten" +
            "ded Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:C" +
            "reate System Database=False;Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLED" +
            "B:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=F" +
            "alse")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DbConnectionString {
            get {
                return ((string)(this["DbConnectionString"]));
            }
            set {
                this["DbConnectionString"] = value;
            }
        }
    }
}

#pragma warning restore 1591
