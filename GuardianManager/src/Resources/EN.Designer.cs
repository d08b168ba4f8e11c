namespace GuardianManager.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EN {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EN() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianManager.Resources.EN", typeof(EN).Assembly);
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
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string AddAddButton {
            get {
                return ResourceManager.GetString("AddAddButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Account.
        /// </summary>
        internal static string AddAddTitle {
            get {
                return ResourceManager.GetString("AddAddTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account {%user} has no password. Set the entered password for it and add it?.
        /// </summary>
        internal static string AddBlankPasswordNotice {
            get {
                return ResourceManager.GetString("AddBlankPasswordNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain.
        /// </summary>
        internal static string AddDomainInfo {
            get {
                return ResourceManager.GetString("AddDomainInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a domain..
        /// </summary>
        internal static string AddDomainRequired {
            get {
                return ResourceManager.GetString("AddDomainRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string AddEditButton {
            get {
                return ResourceManager.GetString("AddEditButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Account.
        /// </summary>
        internal static string AddEditTitle {
            get {
                return ResourceManager.GetString("AddEditTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account {%domain}\{%user} was updated..
        /// </summary>
        internal static string AddEditUserNotification {
            get {
                return ResourceManager.GetString("AddEditUserNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account could not be saved..
        /// </summary>
        internal static string AddFailedNotifcation {
            get {
                return ResourceManager.GetString("AddFailedNotifcation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password is incorrect..
        /// </summary>
        internal static string AddInvalidPassword {
            get {
                return ResourceManager.GetString("AddInvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A new password was set for {%user}..
        /// </summary>
        internal static string AddNewPasswordSet {
            get {
                return ResourceManager.GetString("AddNewPasswordSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string AddPasswordInfo {
            get {
                return ResourceManager.GetString("AddPasswordInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter the password..
        /// </summary>
        internal static string AddPasswordRequired {
            get {
                return ResourceManager.GetString("AddPasswordRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account {%domain}\{%user} was added..
        /// </summary>
        internal static string AddSuccessNotification {
            get {
                return ResourceManager.GetString("AddSuccessNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account {%user} is already registered..
        /// </summary>
        internal static string AddUserDuplicate {
            get {
                return ResourceManager.GetString("AddUserDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User ID.
        /// </summary>
        internal static string AddUserIDInfo {
            get {
                return ResourceManager.GetString("AddUserIDInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter the user ID..
        /// </summary>
        internal static string AddUserIDRequired {
            get {
                return ResourceManager.GetString("AddUserIDRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string AllError {
            get {
                return ResourceManager.GetString("AllError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        internal static string AllSuccess {
            get {
                return ResourceManager.GetString("AllSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string AllWarning {
            get {
                return ResourceManager.GetString("AllWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occured during request. [%ecod}].
        /// </summary>
        internal static string Error2000 {
            get {
                return ResourceManager.GetString("Error2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password change is required. [%ecod}].
        /// </summary>
        internal static string Error2001 {
            get {
                return ResourceManager.GetString("Error2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password is invalid. [%ecod}].
        /// </summary>
        internal static string Error2002 {
            get {
                return ResourceManager.GetString("Error2002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login failed with same ID more than 3 times. [%ecod}].
        /// </summary>
        internal static string Error2004 {
            get {
                return ResourceManager.GetString("Error2004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account does not exist. [%ecod}].
        /// </summary>
        internal static string Error2007 {
            get {
                return ResourceManager.GetString("Error2007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account is deactivated or suspended State. [%ecod}].
        /// </summary>
        internal static string Error2008 {
            get {
                return ResourceManager.GetString("Error2008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account is deleted. [%ecod}].
        /// </summary>
        internal static string Error2010 {
            get {
                return ResourceManager.GetString("Error2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session Expired. [%ecod}].
        /// </summary>
        internal static string Error2100 {
            get {
                return ResourceManager.GetString("Error2100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login with the same User IP for 30 seconds. [%ecod}].
        /// </summary>
        internal static string Error257 {
            get {
                return ResourceManager.GetString("Error257", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error has occured while login. [%ecod}].
        /// </summary>
        internal static string Error3201 {
            get {
                return ResourceManager.GetString("Error3201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID input is incorrect. [%ecod}].
        /// </summary>
        internal static string Error513 {
            get {
                return ResourceManager.GetString("Error513", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occured. [%ecod}].
        /// </summary>
        internal static string ErrorDefault {
            get {
                return ResourceManager.GetString("ErrorDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter your Guardian ID..
        /// </summary>
        internal static string LoginBlankUsernameMsg {
            get {
                return ResourceManager.GetString("LoginBlankUsernameMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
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
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string LoginCancelButton {
            get {
                return ResourceManager.GetString("LoginCancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sign in with your phone.
        /// </summary>
        internal static string LoginQRInfo {
            get {
                return ResourceManager.GetString("LoginQRInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve the request .
        /// </summary>
        internal static string LoginQRInfo1 {
            get {
                return ResourceManager.GetString("LoginQRInfo1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to on your phone..
        /// </summary>
        internal static string LoginQRInfo2 {
            get {
                return ResourceManager.GetString("LoginQRInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remember me.
        /// </summary>
        internal static string LoginRememberMe {
            get {
                return ResourceManager.GetString("LoginRememberMe", resourceCulture);
            }
        }
    }
}
