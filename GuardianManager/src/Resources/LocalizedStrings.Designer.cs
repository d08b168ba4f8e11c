namespace GuardianManager.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianManager.Resources.LocalizedStrings", typeof(LocalizedStrings).Assembly);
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
        ///   Looks up a localized string similar to 추가.
        /// </summary>
        internal static string AddAddButton {
            get {
                return ResourceManager.GetString("AddAddButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정 추가.
        /// </summary>
        internal static string AddAddTitle {
            get {
                return ResourceManager.GetString("AddAddTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%user} 계정에 비밀번호가 없습니다. 입력한 비밀번호를 설정하고 추가할까요?.
        /// </summary>
        internal static string AddBlankPasswordNotice {
            get {
                return ResourceManager.GetString("AddBlankPasswordNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 도메인.
        /// </summary>
        internal static string AddDomainInfo {
            get {
                return ResourceManager.GetString("AddDomainInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 도메인을 선택하세요..
        /// </summary>
        internal static string AddDomainRequired {
            get {
                return ResourceManager.GetString("AddDomainRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 저장.
        /// </summary>
        internal static string AddEditButton {
            get {
                return ResourceManager.GetString("AddEditButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정 수정.
        /// </summary>
        internal static string AddEditTitle {
            get {
                return ResourceManager.GetString("AddEditTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%domain}\{%user} 계정이 수정되었습니다..
        /// </summary>
        internal static string AddEditUserNotification {
            get {
                return ResourceManager.GetString("AddEditUserNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정을 저장하지 못했습니다..
        /// </summary>
        internal static string AddFailedNotifcation {
            get {
                return ResourceManager.GetString("AddFailedNotifcation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호가 올바르지 않습니다..
        /// </summary>
        internal static string AddInvalidPassword {
            get {
                return ResourceManager.GetString("AddInvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%user} 계정에 새 비밀번호가 설정되었습니다..
        /// </summary>
        internal static string AddNewPasswordSet {
            get {
                return ResourceManager.GetString("AddNewPasswordSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호.
        /// </summary>
        internal static string AddPasswordInfo {
            get {
                return ResourceManager.GetString("AddPasswordInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호를 입력하세요..
        /// </summary>
        internal static string AddPasswordRequired {
            get {
                return ResourceManager.GetString("AddPasswordRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%domain}\{%user} 계정이 추가되었습니다..
        /// </summary>
        internal static string AddSuccessNotification {
            get {
                return ResourceManager.GetString("AddSuccessNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%user} 계정은 이미 등록되어 있습니다..
        /// </summary>
        internal static string AddUserDuplicate {
            get {
                return ResourceManager.GetString("AddUserDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 사용자 ID.
        /// </summary>
        internal static string AddUserIDInfo {
            get {
                return ResourceManager.GetString("AddUserIDInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 사용자 ID를 입력하세요..
        /// </summary>
        internal static string AddUserIDRequired {
            get {
                return ResourceManager.GetString("AddUserIDRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류.
        /// </summary>
        internal static string AllError {
            get {
                return ResourceManager.GetString("AllError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 성공.
        /// </summary>
        internal static string AllSuccess {
            get {
                return ResourceManager.GetString("AllSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 경고.
        /// </summary>
        internal static string AllWarning {
            get {
                return ResourceManager.GetString("AllWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 요청 중 오류가 발생했습니다. [%ecod}].
        /// </summary>
        internal static string Error2000 {
            get {
                return ResourceManager.GetString("Error2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호 변경이 필요합니다. [%ecod}].
        /// </summary>
        internal static string Error2001 {
            get {
                return ResourceManager.GetString("Error2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 비밀번호가 올바르지 않습니다. [%ecod}].
        /// </summary>
        internal static string Error2002 {
            get {
                return ResourceManager.GetString("Error2002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 같은 ID로 3회 이상 로그인에 실패했습니다. [%ecod}].
        /// </summary>
        internal static string Error2004 {
            get {
                return ResourceManager.GetString("Error2004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정이 존재하지 않습니다. [%ecod}].
        /// </summary>
        internal static string Error2007 {
            get {
                return ResourceManager.GetString("Error2007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 계정이 비활성 또는 정지 상태입니다. [%ecod}].
        /// </summary>
        internal static string Error2008 {
            get {
                return ResourceManager.GetString("Error2008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 삭제된 계정입니다. [%ecod}].
        /// </summary>
        internal static string Error2010 {
            get {
                return ResourceManager.GetString("Error2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 세션이 만료되었습니다. [%ecod}].
        /// </summary>
        internal static string Error2100 {
            get {
                return ResourceManager.GetString("Error2100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 같은 사용자 IP로 30초 동안 로그인 중입니다. [%ecod}].
        /// </summary>
        internal static string Error257 {
            get {
                return ResourceManager.GetString("Error257", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 로그인 중 오류가 발생했습니다. [%ecod}].
        /// </summary>
        internal static string Error3201 {
            get {
                return ResourceManager.GetString("Error3201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID 입력이 올바르지 않습니다. [%ecod}].
        /// </summary>
        internal static string Error513 {
            get {
                return ResourceManager.GetString("Error513", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 오류가 발생했습니다. [%ecod}].
        /// </summary>
        internal static string ErrorDefault {
            get {
                return ResourceManager.GetString("ErrorDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian ID를 입력하세요..
        /// </summary>
        internal static string LoginBlankUsernameMsg {
            get {
                return ResourceManager.GetString("LoginBlankUsernameMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 로그인.
        /// </summary>
        internal static string LoginButton {
            get {
                return ResourceManager.GetString("LoginButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian ID.
        /// </summary>
        internal static string LoginCBInfo {
            get {
                return ResourceManager.GetString("LoginCBInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 취소.
        /// </summary>
        internal static string LoginCancelButton {
            get {
                return ResourceManager.GetString("LoginCancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 휴대폰으로 로그인.
        /// </summary>
        internal static string LoginQRInfo {
            get {
                return ResourceManager.GetString("LoginQRInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 휴대폰에서 .
        /// </summary>
        internal static string LoginQRInfo1 {
            get {
                return ResourceManager.GetString("LoginQRInfo1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 요청을 승인하세요..
        /// </summary>
        internal static string LoginQRInfo2 {
            get {
                return ResourceManager.GetString("LoginQRInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 로그인 정보 기억.
        /// </summary>
        internal static string LoginRememberMe {
            get {
                return ResourceManager.GetString("LoginRememberMe", resourceCulture);
            }
        }
    }
}
