namespace GuardianManager.Resources.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SettingsKR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SettingsKR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianManager.Resources.Localization.SettingsKR", typeof(SettingsKR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 정보.
        /// </summary>
        internal static string AboutTabTitle {
            get {
                return ResourceManager.GetString("AboutTabTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 자동 잠금.
        /// </summary>
        internal static string AutoLockTitle {
            get {
                return ResourceManager.GetString("AutoLockTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 개인정보 수집 및 이용.
        /// </summary>
        internal static string PDataCollectText {
            get {
                return ResourceManager.GetString("PDataCollectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 개인정보 처리방침.
        /// </summary>
        internal static string PPolicyText {
            get {
                return ResourceManager.GetString("PPolicyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 설정.
        /// </summary>
        internal static string SettingTabTile {
            get {
                return ResourceManager.GetString("SettingTabTile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 사용하지 않을 때 화면 잠금.
        /// </summary>
        internal static string SettingsAutoLock {
            get {
                return ResourceManager.GetString("SettingsAutoLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 분.
        /// </summary>
        internal static string SettingsAutoLockMin {
            get {
                return ResourceManager.GetString("SettingsAutoLockMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 저장.
        /// </summary>
        internal static string SettingsSaveButton {
            get {
                return ResourceManager.GetString("SettingsSaveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 설정.
        /// </summary>
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류 수정 및 개선..
        /// </summary>
        internal static string UpdateNote2010 {
            get {
                return ResourceManager.GetString("UpdateNote2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류 수정 및 개선..
        /// </summary>
        internal static string UpdateNote2011 {
            get {
                return ResourceManager.GetString("UpdateNote2011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류 수정 및 개선..
        /// </summary>
        internal static string UpdateNote2012 {
            get {
                return ResourceManager.GetString("UpdateNote2012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류 수정 및 개선..
        /// </summary>
        internal static string UpdateNote206 {
            get {
                return ResourceManager.GetString("UpdateNote206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류 수정 및 개선..
        /// </summary>
        internal static string UpdateNote207 {
            get {
                return ResourceManager.GetString("UpdateNote207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류 수정 및 개선..
        /// </summary>
        internal static string UpdateNote208 {
            get {
                return ResourceManager.GetString("UpdateNote208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류 수정 및 개선..
        /// </summary>
        internal static string UpdateNote209 {
            get {
                return ResourceManager.GetString("UpdateNote209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 업데이트 내역.
        /// </summary>
        internal static string UpdateTitle {
            get {
                return ResourceManager.GetString("UpdateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 업데이트 확인 중....
        /// </summary>
        internal static string VersionCheck {
            get {
                return ResourceManager.GetString("VersionCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 최신 버전입니다..
        /// </summary>
        internal static string VersionLatest {
            get {
                return ResourceManager.GetString("VersionLatest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 업데이트가 있습니다. 여기를 눌러 업데이트하세요..
        /// </summary>
        internal static string VersionUpdateAvailable {
            get {
                return ResourceManager.GetString("VersionUpdateAvailable", resourceCulture);
            }
        }
    }
}
