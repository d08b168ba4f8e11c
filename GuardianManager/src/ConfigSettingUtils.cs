using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Forms;

namespace GuardianManager
{
    /// <summary>
    /// Holds config.json in memory under Manager.Settings and writes the whole object back on each
    /// change.
    /// </summary>
    public static class ConfigSettingUtils
    {
        public static string configLoc = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.json");
        /// <summary>
        /// Loaded in the static initializer, so a missing or invalid config.json surfaces as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        public static JObject configObj = JObject.Parse(File.ReadAllText(configLoc));

        /// <summary>
        /// sets a value in the config settings
        /// use this to set value in the file only
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="value"></param>
        public static void SetValue(string attribute, string value)
        {
            // Changes the in-memory object and rewrites the whole file; Manager.Settings must
            // already exist.
            configObj["Manager"]["Settings"][attribute] = value;
            FlushOrApplyValues();
        }

        public static string AutoLockState { get; set; }
        public static string AutoLockTime { get; set; }

        public static void ApplyCurrentSettings()
        {
            // Copies the cached auto-lock properties back into the object before saving, so any
            // direct edits to those keys are overwritten.
            configObj["Manager"]["Settings"]["AutoLock"] = AutoLockState;
            configObj["Manager"]["Settings"]["AutoLockTime"] = AutoLockTime;

            FlushOrApplyValues();
        }

        /// <summary>
        /// dumps the loaded object into the file
        /// </summary>
        public static void FlushOrApplyValues()
        {
            File.WriteAllText(configLoc, configObj.ToString());
        }

        /// <summary>
        /// reads a value from the config settings
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public static string GetValue(string attribute)
        {
            // A missing attribute gives null from the indexer, so ToString throws
            // NullReferenceException.
            return configObj["Manager"]["Settings"][attribute].ToString();
        }

        /// <summary>
        /// compares reg and config
        /// </summary>
        public static void CheckSettings()
        {
            AutoLockState = GetValue("AutoLock");
            AutoLockTime = GetValue("AutoLockTime");
            var secureVal = RegistryUtils.CheckRegValue(RegistryType.CurrentUser, "Control Panel\\Desktop", "ScreenSaverIsSecure");
            var timeVal = RegistryUtils.CheckRegValue(RegistryType.CurrentUser, "Control Panel\\Desktop", "ScreenSaveTimeOut");
            // The config holds minutes and the registry timeout is in seconds, e.g. 10 becomes
            // 600. int.Parse throws on a non-numeric value.
            string timeOut = (int.Parse(AutoLockTime)*60).ToString();
            // Registry is rewritten when ScreenSaverIsSecure or ScreenSaveTimeOut is absent or
            // differs from the config.
            if (secureVal == null || secureVal.ToString() != AutoLockState || timeVal == null || timeVal.ToString() != timeOut)
            {
                RegistryUtils.SetRegValue(RegistryType.CurrentUser, "Control Panel\\Desktop", "ScreenSaverIsSecure", AutoLockState);
                RegistryUtils.SetRegValue(RegistryType.CurrentUser, "Control Panel\\Desktop", "ScreenSaveTimeOut", timeOut);
                // Asks Windows to reload per-user settings so the new values take effect without
                // signing out.
                RegistryUtils.FlushOrApply();
            }
        }

    }
}
