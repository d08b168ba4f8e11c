/*
 * Reads, writes and deletes values under a chosen registry hive, logging failures through NLog.
 * Each method resolves the hive with GetRootRegistry and opens the subkey for writing. After
 * logging, CheckRegValue and FlushOrApply rethrow, while SetRegValue and DeleteRegValue return
 * false. FlushOrApply calls the user32 UpdatePerUserSystemParameters export.
 */
using Microsoft.Win32;
using NLog;
using System;
using System.Runtime.InteropServices;

namespace GuardianManager
{
    public static class RegistryUtils
    {

		[DllImport("user32.dll", EntryPoint = "UpdatePerUserSystemParameters")]
		private static extern void UpdatePerUserSystemParameters();
		private static RegistryKey GetRootRegistry(RegistryType rType)
		{
			switch (rType)
            {
				case RegistryType.LocalMachine:
					return Registry.LocalMachine;
				case RegistryType.CurrentUser:
					return Registry.CurrentUser;
				case RegistryType.ClassesRoot:
					return Registry.ClassesRoot;
				case RegistryType.Users:
					return Registry.Users;
				case RegistryType.CurrentConfig:
					return Registry.CurrentConfig;
				default:
					// An unlisted rType yields null, so the caller's OpenSubKey call throws
					// NullReferenceException and takes its catch path.
					return null;
			}
        }

		public static object CheckRegValue(RegistryType rType, string location, string valueName)
		{
			Logger logger = LogManager.GetCurrentClassLogger();
			try
			{
				// OpenSubKey returns null for a missing key, which also throws here. A missing
				// value name instead returns null, which callers must test.
				return GetRootRegistry(rType).OpenSubKey(location, true).GetValue(valueName);
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
				logger.Error(ex.StackTrace);
				throw;
			}
		}

		public static bool SetRegValue(RegistryType rType, string location, string valueAttribute, string val)
		{
			Logger logger = LogManager.GetCurrentClassLogger();
			try
			{
				GetRootRegistry(rType).OpenSubKey(location, true).SetValue(valueAttribute, val);
				return true;
				
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
				logger.Error(ex.StackTrace);
				return false;
			}
		}

		public static bool DeleteRegValue(RegistryType rType, string location, string valueAttribute)
		{
			Logger logger = LogManager.GetCurrentClassLogger();
			try
			{
				// DeleteValue throws when the value does not exist, so a missing value reports
				// false.
				GetRootRegistry(rType).OpenSubKey(location, true).DeleteValue(valueAttribute);
				return true;
				
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
				logger.Error(ex.StackTrace);
				return false;
			}
		}

		public static void FlushOrApply()
        {
			Logger logger = LogManager.GetCurrentClassLogger();
			try
			{
				UpdatePerUserSystemParameters();
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
				logger.Error(ex.StackTrace);
				throw;
			}
        }

	}
}
