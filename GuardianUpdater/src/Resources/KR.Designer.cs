namespace GuardianUpdater.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class KR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal KR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianUpdater.Resources.KR", typeof(KR).Assembly);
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
        ///   Looks up a localized string similar to 닫기.
        /// </summary>
        internal static string UpdaterClose {
            get {
                return ResourceManager.GetString("UpdaterClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 아니요.
        /// </summary>
        internal static string UpdaterNo {
            get {
                return ResourceManager.GetString("UpdaterNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 예.
        /// </summary>
        internal static string UpdaterYes {
            get {
                return ResourceManager.GetString("UpdaterYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 새 버전이 있습니다. 지금 업데이트하시겠습니까?.
        /// </summary>
        internal static string UpdaterNotification {
            get {
                return ResourceManager.GetString("UpdaterNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 최신 버전을 사용하고 있습니다..
        /// </summary>
        internal static string UpdaterUpToDate {
            get {
                return ResourceManager.GetString("UpdaterUpToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 최신 버전.
        /// </summary>
        internal static string VersionLatest {
            get {
                return ResourceManager.GetString("VersionLatest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 현재 버전.
        /// </summary>
        internal static string VersionLocal {
            get {
                return ResourceManager.GetString("VersionLocal", resourceCulture);
            }
        }
    }
}
