using System.Data;
using System.IO;

namespace GuardianUpdateChecker
{
    /// <summary>
    /// The local server's account store: the DataSet's XML, encrypted like a stored password.
    /// </summary>
    partial class AES256
    {
        internal const string StoreKey = "guardian.dat";

        public static GuardianDS DecryptDataSet(string path) => ReadStore(new GuardianDS(), path);

        public static GuardianDSNN DecryptDataSetNN(string path) => ReadStore(new GuardianDSNN(), path);

        public static void EncryptDataSetNN(GuardianDSNN ds, string path)
        {
            File.WriteAllText(path, Encrypt(StoreKey, "", ds.GetXml()));
        }

        private static T ReadStore<T>(T ds, string path) where T : DataSet
        {
            string text = File.ReadAllText(path);
            if (text.Length > 0)
            {
                // Tables of the other format are skipped, so a new store holds no old Account rows.
                ds.ReadXml(new StringReader(Decrypt(StoreKey, "", text)), XmlReadMode.IgnoreSchema);
            }
            return ds;
        }
    }
}
