/*
 * Defines the manager's grid tables as StoreTables of string columns whose rows are the nested
 * DataRow type, filled through the Add methods or by setting ItemArray, as frmMain does. TableName
 * lists the three tables under the names their constructors give them.
 */
using System.Data;

namespace GuardianManager
{
    /// <summary>
    /// The tables the manager's grids show: events, the accounts on this PC and sign-in history.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        public EventManagerDataTable EventManager { get; } = new EventManagerDataTable();
        public AccountDataTable Account { get; } = new AccountDataTable();
        public AuthHistoryDataTable AuthHistory { get; } = new AuthHistoryDataTable();

        public DataSet()
        {
            DataSetName = "DataSet";
            Tables.AddRange(new DataTable[] { EventManager, Account, AuthHistory });
        }

        public class EventManagerDataTable : StoreTable<DataRow>
        {
            public EventManagerDataTable() : base("EventManager", b => new DataRow(b), 1, "No", "Category", "Type", "Comment", "Date", "ClientName") { }

            public DataRow AddEventManagerRow(string no, string category, string type, string comment, string date, string clientName) => Add(no, category, type, comment, date, clientName);
        }

        public class AccountDataTable : StoreTable<DataRow>
        {
            public AccountDataTable() : base("Account", b => new DataRow(b), 0, "Domain", "UserID", "DisplayName", "GuardianID", "No", "Token")
            {
                // StoreTable only keys on leading columns, so the base gets 0 keys and No, the
                // fifth column, is made the key here. Each row needs a distinct No, and a repeat
                // throws ConstraintException.
                PrimaryKey = new[] { Columns["No"] };
            }

            public DataRow AddAccountRow(string domain, string userID, string displayName, string guardianID, string no, string token) => Add(domain, userID, displayName, guardianID, no, token);
        }

        public class AuthHistoryDataTable : StoreTable<DataRow>
        {
            public AuthHistoryDataTable() : base("AuthHistory", b => new DataRow(b), 1, "No", "Date", "Result", "Content", "IP", "ClientName") { }

            public DataRow AddAuthHistoryRow(string no, string date, string result, string content, string ip, string clientName) => Add(no, date, result, content, ip, clientName);
        }

        /// <summary>
        /// Within DataSet the name DataRow means this type rather than System.Data.DataRow.
        /// </summary>
        public class DataRow : System.Data.DataRow
        {
            internal DataRow(DataRowBuilder builder) : base(builder) { }
        }
    }

    public enum TableName { EventManager, Account, AuthHistory }
}
