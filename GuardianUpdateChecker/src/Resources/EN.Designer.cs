namespace GuardianUpdateChecker.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GuardianUpdateChecker.Resources.EN", typeof(EN).Assembly);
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
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to Guardian Manager.
        /// </summary>
        internal static string GotoGuardianManager {
            get {
                return ResourceManager.GetString("GotoGuardianManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to Guardian Updater.
        /// </summary>
        internal static string GotoGuardianUpdater {
            get {
                return ResourceManager.GetString("GotoGuardianUpdater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A new version of Guardian is available. Click here to update..
        /// </summary>
        internal static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian Update.
        /// </summary>
        internal static string NotificationTitle {
            get {
                return ResourceManager.GetString("NotificationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardian Local Server is not running.
        /// </summary>
        internal static string NotificationLocalServerFailed {
            get {
                return ResourceManager.GetString("NotificationLocalServerFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to open the Guardian Updater and start the local server again..
        /// </summary>
        internal static string NotificationLocalServerContext {
            get {
                return ResourceManager.GetString("NotificationLocalServerContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows password changed.
        /// </summary>
        internal static string NotificationWrongPassword {
            get {
                return ResourceManager.GetString("NotificationWrongPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password stored for {%user} is wrong. Click here to update it in the Guar....
        /// </summary>
        internal static string NotificationWrongPasswordContext {
            get {
                return ResourceManager.GetString("NotificationWrongPasswordContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snooze.
        /// </summary>
        internal static string Snooze {
            get {
                return ResourceManager.GetString("Snooze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 30 Second.
        /// </summary>
        internal static string Snooze_a {
            get {
                return ResourceManager.GetString("Snooze_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10 Min.
        /// </summary>
        internal static string Snooze_b {
            get {
                return ResourceManager.GetString("Snooze_b", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 30 Min.
        /// </summary>
        internal static string Snooze_c {
            get {
                return ResourceManager.GetString("Snooze_c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 Hour.
        /// </summary>
        internal static string Snooze_d {
            get {
                return ResourceManager.GetString("Snooze_d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 12 Hours.
        /// </summary>
        internal static string Snooze_e {
            get {
                return ResourceManager.GetString("Snooze_e", resourceCulture);
            }
        }
    }
}
