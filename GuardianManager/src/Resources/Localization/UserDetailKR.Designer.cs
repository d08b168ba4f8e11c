namespace GuardianManager.Resources.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UserDetailKR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UserDetailKR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianManager.Resources.Localization.UserDetailKR", typeof(UserDetailKR).Assembly);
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
        ///   Looks up a localized string similar to 내용.
        /// </summary>
        internal static string AuthHistoryContent {
            get {
                return ResourceManager.GetString("AuthHistoryContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 일시.
        /// </summary>
        internal static string AuthHistoryDate {
            get {
                return ResourceManager.GetString("AuthHistoryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP.
        /// </summary>
        internal static string AuthHistoryIP {
            get {
                return ResourceManager.GetString("AuthHistoryIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 번호.
        /// </summary>
        internal static string AuthHistoryNo {
            get {
                return ResourceManager.GetString("AuthHistoryNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 결과.
        /// </summary>
        internal static string AuthHistoryResult {
            get {
                return ResourceManager.GetString("AuthHistoryResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 분류.
        /// </summary>
        internal static string EventCategory {
            get {
                return ResourceManager.GetString("EventCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 설명.
        /// </summary>
        internal static string EventContent {
            get {
                return ResourceManager.GetString("EventContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 일시.
        /// </summary>
        internal static string EventDate {
            get {
                return ResourceManager.GetString("EventDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 유형.
        /// </summary>
        internal static string EventEventCategory {
            get {
                return ResourceManager.GetString("EventEventCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 번호.
        /// </summary>
        internal static string EventNo {
            get {
                return ResourceManager.GetString("EventNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 이메일.
        /// </summary>
        internal static string InfoEmail {
            get {
                return ResourceManager.GetString("InfoEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 이름.
        /// </summary>
        internal static string InfoName {
            get {
                return ResourceManager.GetString("InfoName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 전화번호.
        /// </summary>
        internal static string InfoPhone {
            get {
                return ResourceManager.GetString("InfoPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인증 이력.
        /// </summary>
        internal static string TabAuthHistory {
            get {
                return ResourceManager.GetString("TabAuthHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 이벤트.
        /// </summary>
        internal static string TabEvent {
            get {
                return ResourceManager.GetString("TabEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 사용자 정보.
        /// </summary>
        internal static string TabMyInfoAdmin {
            get {
                return ResourceManager.GetString("TabMyInfoAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 내 정보.
        /// </summary>
        internal static string TabMyInfoMyInfo {
            get {
                return ResourceManager.GetString("TabMyInfoMyInfo", resourceCulture);
            }
        }
    }
}
