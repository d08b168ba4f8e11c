/*
 * Keeps the local server's account data as a DataSet of three string tables: Guardian IDs keyed by
 * GuardianID, Windows accounts keyed by Domain and UserID, and link rows keyed by all three.
 * Because of the link rows, one Guardian ID can link to many accounts and one account to many IDs.
 * Every table builds on StoreTable, and its typed Find, Add and Remove members only pass their
 * arguments on as key or column values in column order.
 */
using System.Data;

/// <summary>
/// The account store: Guardian IDs, Windows accounts, and the links between them (n to n).
/// </summary>
public class GuardianDSNN : DataSet
{
    public TB_GuardianIdDataTable TB_GuardianId { get; } = new TB_GuardianIdDataTable();
    public TB_AccountDataTable TB_Account { get; } = new TB_AccountDataTable();
    public TB_GuardianAccDataTable TB_GuardianAcc { get; } = new TB_GuardianAccDataTable();

    public GuardianDSNN()
    {
        DataSetName = "GuardianDSNN";
        // The tables have to belong to this DataSet before the relation below can name their
        // columns.
        Tables.AddRange(new DataTable[] { TB_GuardianId, TB_Account, TB_GuardianAcc });
        // The relation adds a foreign-key constraint, so adding a link row whose FK_GuardianID has
        // no Guardian ID row throws. FK_Domain and FK_UserID are tied to no relation, so a link
        // can name an account that is not in TB_Account.
        Relations.Add("FK_TB_GuardianId_TB_GuardianAcc", TB_GuardianId.Columns["GuardianID"], TB_GuardianAcc.Columns["FK_GuardianID"]);
    }

    public class TB_GuardianIdDataTable : StoreTable<TB_GuardianIdRow>
    {
        public TB_GuardianIdDataTable() : base("TB_GuardianId", b => new TB_GuardianIdRow(b), 1, "GuardianID", "WrittenGuardianID") { }

        public TB_GuardianIdRow FindByGuardianID(string guardianID) => Find(guardianID);

        public TB_GuardianIdRow AddTB_GuardianIdRow(string guardianID, string writtenGuardianID) => Add(guardianID, writtenGuardianID);

        public void RemoveTB_GuardianIdRow(TB_GuardianIdRow row) => Rows.Remove(row);
    }

    public class TB_GuardianIdRow : DataRow
    {
        internal TB_GuardianIdRow(DataRowBuilder builder) : base(builder) { }

        public string WrittenGuardianID => (string)this["WrittenGuardianID"];
    }

    public class TB_AccountDataTable : StoreTable<TB_AccountRow>
    {
        public TB_AccountDataTable() : base("TB_Account", b => new TB_AccountRow(b), 2, "Domain", "UserID", "DisplayName", "Token") { }

        /// <summary>
        /// Key matches ignore case, since CaseSensitive is left at false: ("corp", "ALICE") finds
        /// the row added as ("CORP", "alice").
        /// </summary>
        public TB_AccountRow FindByDomainUserID(string domain, string userID) => Find(domain, userID);

        public TB_AccountRow AddTB_AccountRow(string domain, string userID, string displayName, string token) => Add(domain, userID, displayName, token);

        public void RemoveTB_AccountRow(TB_AccountRow row) => Rows.Remove(row);
    }

    public class TB_AccountRow : DataRow
    {
        internal TB_AccountRow(DataRowBuilder builder) : base(builder) { }

        public string Domain { get => (string)this["Domain"]; set => this["Domain"] = value; }
        public string UserID { get => (string)this["UserID"]; set => this["UserID"] = value; }
        public string DisplayName { get => (string)this["DisplayName"]; set => this["DisplayName"] = value; }
        public string Token { get => (string)this["Token"]; set => this["Token"] = value; }
    }

    public class TB_GuardianAccDataTable : StoreTable<TB_GuardianAccRow>
    {
        public TB_GuardianAccDataTable() : base("TB_GuardianAcc", b => new TB_GuardianAccRow(b), 3, "FK_GuardianID", "FK_Domain", "FK_UserID") { }

        public TB_GuardianAccRow FindByFK_GuardianIDFK_DomainFK_UserID(string guardianID, string domain, string userID) => Find(guardianID, domain, userID);

        public TB_GuardianAccRow AddTB_GuardianAccRow(TB_GuardianIdRow parent, string domain, string userID) => Add(parent["GuardianID"], domain, userID);

        public void RemoveTB_GuardianAccRow(TB_GuardianAccRow row) => Rows.Remove(row);
    }

    public class TB_GuardianAccRow : DataRow
    {
        internal TB_GuardianAccRow(DataRowBuilder builder) : base(builder) { }
    }
}
