/*
 * Lists the accounts from the local server's usersAll in a grid, ten per page, by refilling the
 * Account table for the page shown. Add and Edit reload the list from the server once their dialog
 * closes; Details and Settings leave it as it is. Texts are Korean only when the language passed
 * in is exactly "KOREAN".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using GuardianManager.Resources;
using GuardianManager.Resources.Localization;

namespace GuardianManager
{
    /// <summary>
    /// The main window: the accounts registered on this PC with their Guardian IDs, and the
    /// buttons that open the other screens.
    /// </summary>
    public class frmMain : MetroForm
    {
        private const int pageSize = 10;

        private GServer server = GServer.GetInstance();
        private string languageSelected;
        private JArray accounts = new JArray();

        private DataSet dataSet = new DataSet();
        private DataGridView gridAccount;
        private Panel accountPaginationPanel;
        private MetroButton btnAdd;
        private MetroButton btnEdit;
        private MetroButton btnDetails;
        private MetroButton btnSetting;
        private MetroButton btnChangeServer;

        public frmMain(string lan)
        {
            languageSelected = lan;
            InitializeComponent();
            Icon = Properties.Resources.new_icon;
            Text = server.GuardianID;
            bool korean = languageSelected == "KOREAN";
            btnAdd.Text = korean ? LocalizedStrings.AddAddTitle : EN.AddAddTitle;
            btnEdit.Text = korean ? LocalizedStrings.AddEditTitle : EN.AddEditTitle;
            btnDetails.Text = korean ? UserDetailKR.TabMyInfoAdmin : UserDetailEN.TabMyInfoAdmin;
            btnSetting.Text = korean ? SettingsKR.Title : SettingsEN.Title;
            btnChangeServer.Text = "Change Server";
            LoadAccounts();
        }

        /// <summary>
        /// Reads the accounts from the local server and shows the first page.
        /// </summary>
        private void LoadAccounts()
        {
            accounts = server.usersAll();
            BindGrid(1);
        }

        private void BindGrid(int pageIndex)
        {
            // For page 3 of 23 accounts, first is 20 and count is min(10, 3) = 3. A page past the
            // end gives a negative remainder, which Math.Max turns into 0.
            int first = (pageIndex - 1) * pageSize;
            int count = Math.Max(0, Math.Min(pageSize, accounts.Count - first));
            DBUtils.InitEmptyTable(count, dataSet, TableName.Account);
            for (int i = 0; i < count; i++)
            {
                JToken user = accounts[first + i];
                // No is the position in the whole list, not on the page, so it stays unique as the
                // table's key. A user missing one of these fields makes ToString throw.
                dataSet.Account.Rows[i].ItemArray = new object[] { user["Domain"].ToString(), user["UserID"].ToString(), user["DisplayName"].ToString(), user["GuardianID"].ToString(), (first + i + 1).ToString(), "" };
            }
            UIUtils.PopulatePager(accounts.Count, pageIndex, pageSize, Account_Page_Click, accountPaginationPanel);
        }

        private void Account_Page_Click(object sender, EventArgs e)
        {
            // The page number is parsed from the clicked button's Name, so a name that is not an
            // integer throws.
            BindGrid(int.Parse(((Button)sender).Name));
        }

        private DataRow SelectedAccount()
        {
            // Maps the grid's current row to the Account row at the same index, or gives null when
            // no row is current.
            return gridAccount.CurrentRow == null ? null : dataSet.Account.Rows[gridAccount.CurrentRow.Index];
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            new frmAdd(languageSelected).ShowDialog(this);
            // The reload happens whatever the dialog's outcome, and it always returns to page 1.
            LoadAccounts();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow account = SelectedAccount();
            if (account == null) return;
            new frmAdd(account["Domain"].ToString(), account["UserID"].ToString(), languageSelected).ShowDialog(this);
            LoadAccounts();
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            DataRow account = SelectedAccount();
            if (account == null) return;
            new frmUserDetails(account["GuardianID"].ToString(), languageSelected).ShowDialog(this);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            new frmSetting(languageSelected).ShowDialog(this);
        }

        private void btnChangeServer_Click(object sender, EventArgs e)
        {
            new ChangeServer().ShowDialog(this);
        }

        /// <summary>
        /// The grid shows only the first four Account columns, leaving No and Token hidden. Its
        /// BindingSource shows the rows BindGrid writes without rebinding.
        /// </summary>
        private void InitializeComponent()
        {
            gridAccount = new DataGridView
            {
                Location = new Point(20, 60),
                Size = new Size(560, 260),
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                DataSource = new BindingSource(dataSet, "Account")
            };
            foreach (string column in new[] { "Domain", "UserID", "DisplayName", "GuardianID" })
            {
                gridAccount.Columns.Add(new DataGridViewTextBoxColumn { Name = column, HeaderText = column, DataPropertyName = column });
            }
            accountPaginationPanel = new Panel { Location = new Point(20, 325), Size = new Size(560, 40) };
            btnAdd = new MetroButton { Name = "btnAdd", Location = new Point(20, 375), Size = new Size(100, 30) };
            btnEdit = new MetroButton { Name = "btnEdit", Location = new Point(135, 375), Size = new Size(100, 30) };
            btnDetails = new MetroButton { Name = "btnDetails", Location = new Point(250, 375), Size = new Size(100, 30) };
            btnSetting = new MetroButton { Name = "btnSetting", Location = new Point(365, 375), Size = new Size(100, 30) };
            btnChangeServer = new MetroButton { Name = "btnChangeServer", Location = new Point(480, 375), Size = new Size(100, 30) };
            btnAdd.Click += btnAdd_Click;
            btnEdit.Click += btnEdit_Click;
            btnDetails.Click += btnDetails_Click;
            btnSetting.Click += btnSetting_Click;
            btnChangeServer.Click += btnChangeServer_Click;
            Controls.AddRange(new Control[] { gridAccount, accountPaginationPanel, btnAdd, btnEdit, btnDetails, btnSetting, btnChangeServer });
            ClientSize = new Size(600, 420);
            Name = "frmMain";
        }
    }
}
