namespace GuardianManager.Resources.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CodeKR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CodeKR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianManager.Resources.Localization.CodeKR", typeof(CodeKR).Assembly);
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
        ///   Looks up a localized string similar to 비밀번호가 올바르지 않습니다. 비밀번호를 다시 입력하세요.
        /// </summary>
        internal static string CMMASC001 {
            get {
                return ResourceManager.GetString("CMMASC001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호 변경에 실패했습니다. 비밀번호를 다시 입력하세요.
        /// </summary>
        internal static string CMMASC002 {
            get {
                return ResourceManager.GetString("CMMASC002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정이 잠겼습니다. 관리자에게 문의하세요.
        /// </summary>
        internal static string CMMASC003 {
            get {
                return ResourceManager.GetString("CMMASC003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 기기 확인이 사용 중입니다. 등록된 기기에서만 로그인할 수 있습니다.
        /// </summary>
        internal static string CMMASC004 {
            get {
                return ResourceManager.GetString("CMMASC004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 운영자.
        /// </summary>
        internal static string CMMMCL001 {
            get {
                return ResourceManager.GetString("CMMMCL001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 관리자.
        /// </summary>
        internal static string CMMMCL002 {
            get {
                return ResourceManager.GetString("CMMMCL002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 보안 책임자.
        /// </summary>
        internal static string CMMMCL003 {
            get {
                return ResourceManager.GetString("CMMMCL003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 시스템 관리자.
        /// </summary>
        internal static string CMMMCL004 {
            get {
                return ResourceManager.GetString("CMMMCL004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 수동 캡처.
        /// </summary>
        internal static string CMMMHE001 {
            get {
                return ResourceManager.GetString("CMMMHE001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 사용자 접근 허용 정보.
        /// </summary>
        internal static string CMMMHE010 {
            get {
                return ResourceManager.GetString("CMMMHE010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 사용자 접근 실패 정보.
        /// </summary>
        internal static string CMMMHE011 {
            get {
                return ResourceManager.GetString("CMMMHE011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 기기 접근 실패 정보.
        /// </summary>
        internal static string CMMMHE012 {
            get {
                return ResourceManager.GetString("CMMMHE012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정 잠김.
        /// </summary>
        internal static string CMMMHE013 {
            get {
                return ResourceManager.GetString("CMMMHE013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 허가되지 않은 접근.
        /// </summary>
        internal static string CMMMHE014 {
            get {
                return ResourceManager.GetString("CMMMHE014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호 변경 성공.
        /// </summary>
        internal static string CMMMHE015 {
            get {
                return ResourceManager.GetString("CMMMHE015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호 변경 실패.
        /// </summary>
        internal static string CMMMHE016 {
            get {
                return ResourceManager.GetString("CMMMHE016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인계 성공.
        /// </summary>
        internal static string CMMMHE020 {
            get {
                return ResourceManager.GetString("CMMMHE020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인계 실패.
        /// </summary>
        internal static string CMMMHE021 {
            get {
                return ResourceManager.GetString("CMMMHE021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 접근.
        /// </summary>
        internal static string CMMMHT001 {
            get {
                return ResourceManager.GetString("CMMMHT001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 이벤트.
        /// </summary>
        internal static string CMMMHT002 {
            get {
                return ResourceManager.GetString("CMMMHT002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 인증됨.
        /// </summary>
        internal static string CMMMST001 {
            get {
                return ResourceManager.GetString("CMMMST001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 활성.
        /// </summary>
        internal static string CMMMST002 {
            get {
                return ResourceManager.GetString("CMMMST002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 정지.
        /// </summary>
        internal static string CMMMST003 {
            get {
                return ResourceManager.GetString("CMMMST003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비활성.
        /// </summary>
        internal static string CMMMST004 {
            get {
                return ResourceManager.GetString("CMMMST004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 삭제됨.
        /// </summary>
        internal static string CMMMST005 {
            get {
                return ResourceManager.GetString("CMMMST005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 만료됨.
        /// </summary>
        internal static string CMMMST006 {
            get {
                return ResourceManager.GetString("CMMMST006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 요청 중 오류가 발생했습니다.
        /// </summary>
        internal static string Error2000 {
            get {
                return ResourceManager.GetString("Error2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호 변경이 필요합니다.
        /// </summary>
        internal static string Error2001 {
            get {
                return ResourceManager.GetString("Error2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호가 올바르지 않습니다.
        /// </summary>
        internal static string Error2002 {
            get {
                return ResourceManager.GetString("Error2002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 같은 ID로 3회 이상 로그인에 실패했습니다.
        /// </summary>
        internal static string Error2004 {
            get {
                return ResourceManager.GetString("Error2004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정이 존재하지 않습니다.
        /// </summary>
        internal static string Error2007 {
            get {
                return ResourceManager.GetString("Error2007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정이 비활성 또는 정지 상태입니다.
        /// </summary>
        internal static string Error2008 {
            get {
                return ResourceManager.GetString("Error2008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 삭제된 계정입니다.
        /// </summary>
        internal static string Error2010 {
            get {
                return ResourceManager.GetString("Error2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 세션이 만료되었습니다.
        /// </summary>
        internal static string Error2100 {
            get {
                return ResourceManager.GetString("Error2100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 같은 사용자 IP로 30초 동안 로그인 중입니다.
        /// </summary>
        internal static string Error257 {
            get {
                return ResourceManager.GetString("Error257", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 기기 이름이 올바르지 않습니다.
        /// </summary>
        internal static string Error261 {
            get {
                return ResourceManager.GetString("Error261", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 기기 IP 또는 MAC이 올바르지 않습니다.
        /// </summary>
        internal static string Error262 {
            get {
                return ResourceManager.GetString("Error262", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 로그인 중 오류가 발생했습니다.
        /// </summary>
        internal static string Error3201 {
            get {
                return ResourceManager.GetString("Error3201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID 입력이 올바르지 않습니다.
        /// </summary>
        internal static string Error513 {
            get {
                return ResourceManager.GetString("Error513", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류가 발생했습니다.
        /// </summary>
        internal static string ErrorDefault {
            get {
                return ResourceManager.GetString("ErrorDefault", resourceCulture);
            }
        }
    }
}
