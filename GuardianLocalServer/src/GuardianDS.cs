using System.Data;

/// <summary>
/// The old account store: one row per Windows account with its Guardian ID and token.
/// </summary>
public class GuardianDS : DataSet
{
    public AccountDataTable Account { get; } = new AccountDataTable();

    public GuardianDS()
    {
        DataSetName = "GuardianDS";
        Tables.Add(Account);
    }

    public class AccountDataTable : StoreTable<AccountRow>
    {
        public AccountDataTable() : base("Account", b => new AccountRow(b), 2, "Domain", "UserID", "DisplayName", "GuardianID", "Token") { }
    }

    public class AccountRow : DataRow
    {
        internal AccountRow(DataRowBuilder builder) : base(builder) { }
    }
}
