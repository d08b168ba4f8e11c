// Stand-in for System.DirectoryServices.AccountManagement, which Mono lacks: the local Windows
// accounts are the lines of accounts.txt next to the programs, each
// "domain<TAB>user<TAB>password<TAB>display name".
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Machine, Domain }

    public enum IdentityType { SamAccountName }

    public class PrincipalOperationException : Exception
    {
        public PrincipalOperationException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }

    public class PrincipalContext : IDisposable
    {
        internal static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");

        private readonly string name;

        /// <summary>
        /// The ContextType argument is ignored here, while the real PrincipalContext uses it to
        /// choose the local machine store or a domain.
        /// </summary>
        public PrincipalContext(ContextType type, string name)
        {
            this.name = name;
        }

        internal static List<string[]> Accounts()
        {
            return File.Exists(FilePath) ? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(f => f.Length == 4).ToList() : new List<string[]>();
        }

        internal string[] Find(string user)
        {
            return Accounts().FirstOrDefault(f => string.Equals(f[0], name, StringComparison.OrdinalIgnoreCase) && string.Equals(f[1], user, StringComparison.OrdinalIgnoreCase));
        }

        public bool ValidateCredentials(string userName, string password)
        {
            string[] account = Find(userName);
            // Windows refuses a network-style logon with a blank password as an account restriction.
            if (account != null && account[2] == "" && password == "")
            {
                throw new PrincipalOperationException("Account restriction: blank password", 1327);
            }
            return account != null && account[2] == password;
        }

        public void Dispose() { }
    }

    public class UserPrincipal
    {
        private readonly string[] account;

        private UserPrincipal(string[] account)
        {
            this.account = account;
        }

        public string DisplayName => account[3] == "" ? null : account[3];

        public static UserPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            string[] account = context.Find(identityValue);
            return account == null ? null : new UserPrincipal(account);
        }

        /// <summary>
        /// Any new password is written here, while the real SetPassword throws PasswordException
        /// when the password breaks the password policy.
        /// </summary>
        public void SetPassword(string newPassword)
        {
            var lines = PrincipalContext.Accounts().Select(f => f[0] == account[0] && f[1] == account[1] ? new[] { f[0], f[1], newPassword, f[3] } : f);
            File.WriteAllLines(PrincipalContext.FilePath, lines.Select(f => string.Join("\t", f)));
            account[2] = newPassword;
        }
    }
}
