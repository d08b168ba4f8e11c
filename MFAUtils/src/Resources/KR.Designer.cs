namespace MFAUtils.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MFAUtils.Resources.KR", typeof(KR).Assembly);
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
        internal static string BtnClose {
            get {
                return ResourceManager.GetString("BtnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인증에 실패했습니다. 다시 시도해 주세요..
        /// </summary>
        internal static string DefaultFailed {
            get {
                return ResourceManager.GetString("DefaultFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인증에 실패했습니다. (오류 코드: {%ecod}).
        /// </summary>
        internal static string DefaultFailedWithMessage {
            get {
                return ResourceManager.GetString("DefaultFailedWithMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인증 실패.
        /// </summary>
        internal static string ErrorFailed {
            get {
                return ResourceManager.GetString("ErrorFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian 서버에 연결할 수 없습니다..
        /// </summary>
        internal static string ErrorNoInternet {
            get {
                return ResourceManager.GetString("ErrorNoInternet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 네트워크 연결을 확인한 뒤 다시 시도해 주세요..
        /// </summary>
        internal static string ErrorNoInternet1 {
            get {
                return ResourceManager.GetString("ErrorNoInternet1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인증 시간이 초과되었습니다. 다시 시도해 주세요..
        /// </summary>
        internal static string ErrorTimeout {
            get {
                return ResourceManager.GetString("ErrorTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian 인증.
        /// </summary>
        internal static string FormTitle {
            get {
                return ResourceManager.GetString("FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%time} 초 남았습니다..
        /// </summary>
        internal static string TimeoutSec {
            get {
                return ResourceManager.GetString("TimeoutSec", resourceCulture);
            }
        }
    }
}
