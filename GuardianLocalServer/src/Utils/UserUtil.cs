/*
 * Decrypts a legacy GuardianDS dataset from a file and keeps it in a static field. GetDatabase
 * returns whatever the last TestDB call loaded, and returns null before any call.
 */
using NLog;
using GuardianLocalServer;
using Newtonsoft.Json.Linq;
using System.DirectoryServices.AccountManagement;

namespace GuardianLocalServer.Utils
{
    class UserUtil
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        private static GuardianDS ds = null;

        private static string DSPath = "";

        /// <summary>
        /// Stores the path and the decrypted dataset as side effects. Returns true only when the
        /// Account table holds at least one row.
        /// </summary>
        public static bool TestDB(string path)
        {
            DSPath = path;
            ds = AES256.DecryptDataSet(DSPath);
            if (ds.Account.Count > 0)
            {
                return true;
            }else
            {
                return false;
            }
        }

        public static GuardianDS GetDatabase()
        {
            return ds;
        }

    }
}
