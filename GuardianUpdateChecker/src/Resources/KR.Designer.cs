namespace GuardianUpdateChecker.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianUpdateChecker.Resources.KR", typeof(KR).Assembly);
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
        ///   Looks up a localized string similar to 종료.
        /// </summary>
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian 매니저 열기.
        /// </summary>
        internal static string GotoGuardianManager {
            get {
                return ResourceManager.GetString("GotoGuardianManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian 업데이터 열기.
        /// </summary>
        internal static string GotoGuardianUpdater {
            get {
                return ResourceManager.GetString("GotoGuardianUpdater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 새 버전의 Guardian을 사용할 수 있습니다. 여기를 눌러 업데이트하세요..
        /// </summary>
        internal static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian 업데이트.
        /// </summary>
        internal static string NotificationTitle {
            get {
                return ResourceManager.GetString("NotificationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian 로컬 서버가 실행되고 있지 않습니다.
        /// </summary>
        internal static string NotificationLocalServerFailed {
            get {
                return ResourceManager.GetString("NotificationLocalServerFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 여기를 눌러 Guardian 업데이터를 열고 로컬 서버를 다시 시작하세요..
        /// </summary>
        internal static string NotificationLocalServerContext {
            get {
                return ResourceManager.GetString("NotificationLocalServerContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows 비밀번호가 변경되었습니다.
        /// </summary>
        internal static string NotificationWrongPassword {
            get {
                return ResourceManager.GetString("NotificationWrongPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {%user} 계정에 저장된 비밀번호가 맞지 않습니다. 여기를 눌러 Guardian 매니저에서 비밀번호를 수정하세요..
        /// </summary>
        internal static string NotificationWrongPasswordContext {
            get {
                return ResourceManager.GetString("NotificationWrongPasswordContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 확인 간격.
        /// </summary>
        internal static string Snooze {
            get {
                return ResourceManager.GetString("Snooze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 30초.
        /// </summary>
        internal static string Snooze_a {
            get {
                return ResourceManager.GetString("Snooze_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10분.
        /// </summary>
        internal static string Snooze_b {
            get {
                return ResourceManager.GetString("Snooze_b", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 30분.
        /// </summary>
        internal static string Snooze_c {
            get {
                return ResourceManager.GetString("Snooze_c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1시간.
        /// </summary>
        internal static string Snooze_d {
            get {
                return ResourceManager.GetString("Snooze_d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 12시간.
        /// </summary>
        internal static string Snooze_e {
            get {
                return ResourceManager.GetString("Snooze_e", resourceCulture);
            }
        }
    }
}
