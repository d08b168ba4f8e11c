// Stand-in for WMI (System.Management), whose searcher Mono leaves unimplemented: the only query
// the manager makes, Win32_UserAccount, lists the user names of the accounts stand-in's file
// (accounts.txt next to the programs, see AccountManagement.cs).
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;

namespace System.Management
{
    public class SelectQuery
    {
        public SelectQuery(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] => properties[propertyName];
    }

    public class ManagementObjectSearcher
    {
        private readonly SelectQuery query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            this.query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            if (query.ClassName != "Win32_UserAccount")
            {
                throw new ManagementException("Invalid class " + query.ClassName);
            }
            return PrincipalContext.Accounts().Select(f => new ManagementObject(new Dictionary<string, object> { ["Domain"] = f[0], ["Name"] = f[1] }));
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }
}
