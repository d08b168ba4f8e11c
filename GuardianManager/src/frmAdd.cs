/*
 * Lets a user pick a domain and account, checks the password against the local machine or the
 * domain through System.DirectoryServices.AccountManagement, and then registers the account with
 * the server held in GServer. In edit mode it updates an existing registration instead. The
 * two-argument constructor builds the add form, where a combo box lists the local accounts found
 * through WMI; the three-argument constructor builds the edit form, where a text box comes
 * prefilled with the given user. A click runs AddUser, which checks the inputs, verifies the
 * account on a worker thread and can fall back to a blank-password check. It then hands the
 * account to SyncWithServer, which calls addUser or edtUser and closes the form only when the
 * server returns rcod 0. LanguageSelected decides whether the Korean resources (LocalizedStrings)
 * or the EN resources are used for each message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices.AccountManagement;
using System.Management;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using MetroFramework;
using System.Threading.Tasks;
namespace GuardianManager
{
    public partial class frmAdd : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Initialize and AddUser compare it exactly with "KOREAN" or "ENGLISH". syncLanguage and
        /// syncLanguageEdit upper-case it first and use LocalizedStrings for every value other than
        /// ENGLISH.
        /// </summary>
        public string LanguageSelected;
        [DllImport("advapi32.dll")]
        public static extern bool LogonUser(string userName,
        string domainName,
        string password,
        int LogonType,
        int LogonProvider,
        ref IntPtr phToken);
        const int UF_ACCOUNTDISABLE = 2;

        /// <summary>
        /// Only the three-argument constructor sets this to true. It makes AddUser read the user id
        /// from tbUser instead of cbUserName, and makes SyncWithServer call edtUser instead of
        /// addUser.
        /// </summary>
        bool isEdit = false;
        /// <summary>
        /// Fetched once when the form is built. SyncWithServer sends every add or edit request
        /// through it.
        /// </summary>
        GServer server = GServer.GetInstance();
        /// <summary>
        /// Add mode shows cbUserName and hides tbUser, which sit at the same spot (30,187) in the
        /// designer layout. This means the user id always comes from the combo box in this mode.
        /// </summary>
        public frmAdd(string language)
        {
            InitializeComponent();
            LanguageSelected = language;
            Icon = Properties.Resources.new_icon;
            Initialize();
            syncLanguage();
            cbUserName.Visible = true;
            tbUser.Visible = false;
            cbUserName.DrawMode = DrawMode.OwnerDrawVariable;
            cbUserName.ItemHeight = 100;
            btnAdd_new.FlatStyle = FlatStyle.Flat;
            btnAdd_new.FlatAppearance.BorderSize = 0;

        }
        /// <summary>
        /// Edit mode. The labels are localised before Initialize fills the domain list; Initialize
        /// neither reads isEdit nor the labels, so setting isEdit afterwards does not change what
        /// it does.
        /// </summary>
        public frmAdd(string domain, string userId, string language)
        {
            InitializeComponent();
            LanguageSelected = language;
            syncLanguageEdit();
            Initialize();
            isEdit = true;

            // Selects the first entry whose text contains the given domain, so "CORP" picks "CORP
            // (AD)". If nothing matches, the index Initialize chose stays selected.
            for (int i = 0; i < cbDomain.Items.Count; i++)
            {
                if (cbDomain.Items[i].ToString().Contains(domain))
                {
                    cbDomain.SelectedIndex = i;
                    break;
                }
            }

            // Replaces the logged-on user name that Initialize put into tbUser with the account
            // being edited.
            tbUser.Text = userId;
            cbUserName.Visible = false;
            tbUser.Visible = true;

            btnAdd_new.FlatStyle = FlatStyle.Flat;
            btnAdd_new.FlatAppearance.BorderSize = 0;

        }
        /// <summary>
        /// Entry 0 is always the machine name plus a language tag. When the user domain differs
        /// from the machine name, meaning a domain logon, entry 1 is the domain plus " (AD)" and
        /// becomes selected. AddUser later strips these tags by cutting the text at '('.
        /// </summary>
        private void Initialize()
        {
            if (LanguageSelected == "KOREAN")
            {
                cbDomain.Items.Add(System.Environment.MachineName + " (로컬)");
            }
            else if (LanguageSelected == "ENGLISH")
            {
                cbDomain.Items.Add(System.Environment.MachineName + " (Local)");
            }

            if (System.Environment.MachineName == System.Environment.UserDomainName) { cbDomain.SelectedIndex = 0; }
            else
            {
                if (System.Environment.MachineName != System.Environment.UserDomainName)
                {
                    cbDomain.Items.Add(System.Environment.UserDomainName + " (AD)");
                    cbDomain.SelectedIndex = 1;
                }

            }
            tbUser.Text = Environment.UserName;

            // Both controls are re-parented onto top_bg so that their transparent backgrounds show
            // the header colour rather than the form colour.
            MakeBtnTransparentOverImg(btnExit, top_bg);
            MakeImgTransparentOverImg(FormTitle, top_bg);

            // Lists every Win32_UserAccount instance without a filter. Each Name is added to the
            // combo box except four built-in names, which are matched case-sensitively.
            SelectQuery query = new SelectQuery("Win32_UserAccount");
            ManagementObjectSearcher search = new ManagementObjectSearcher(query);

            // Setting the text before any items are added makes the combo box start out showing
            // the logged-on user, so AddUser can use it without a selection.
            cbUserName.Text = System.Environment.UserName.ToString();

            foreach (ManagementObject obj in search.Get())
            {
                if (obj["Name"].ToString() == "Administrator" || obj["Name"].ToString() == "DefaultAccount" ||
                   obj["Name"].ToString() == "Guest" || obj["Name"].ToString() == "WDAGUtilityAccount")
                {
                    continue;
                }

                cbUserName.Items.Add(obj["Name"]);
            }
        }
        /// <summary>
        /// Maps B's form-relative location to the screen and then into parent's client coordinates,
        /// so the button stays in the same place on screen after changing parent. For example,
        /// btnExit at (326,4) over top_bg at (0,0) stays at (326,4).
        /// </summary>
        private void MakeBtnTransparentOverImg(Button B, Control parent)
        {
            Point pt = this.PointToScreen(B.Location);

            pt = parent.PointToClient(pt);
            B.Parent = parent;
            B.Location = pt;

            B.BackColor = Color.Transparent;
            B.ForeColor = Color.White;
            B.FlatAppearance.BorderSize = 0;

        }

        /// <summary>
        /// Does the same re-parenting as MakeBtnTransparentOverImg but keeps the control's own
        /// colours; it is used for the title label.
        /// </summary>
        private void MakeImgTransparentOverImg(Control B, Control parent)
        {
            Point pt = this.PointToScreen(B.Location);

            pt = parent.PointToClient(pt);
            B.Parent = parent;
            B.Location = pt;

        }
        /// <summary>
        /// Returns the principal only when ValidateCredentials accepts the password. It returns
        /// null for a wrong password, for any exception other than the 1327 case, and whenever
        /// FindByIdentity found no account. The returned object comes from a context that is
        /// already disposed by then; SyncWithServer only reads its DisplayName.
        /// </summary>
        private UserPrincipal VerifyAccount(ContextType type, string domain, string user, string password)
        {
            UserPrincipal userDetail = null;
            try
            {
                using (PrincipalContext context = new PrincipalContext(type, domain))
                {
                    userDetail = UserPrincipal.FindByIdentity(context, IdentityType.SamAccountName, user);

                    if (context.ValidateCredentials(user, password))
                        return userDetail;
                    else
                        return null;

                }
            }
            catch (PrincipalOperationException pex)
            {
                // Only the low 16 bits of ErrorCode are compared. If FindByIdentity had already
                // succeeded before the exception, the principal found is returned just as if the
                // password had been accepted.
                if ((pex.ErrorCode & 0xFFFF) == 1327)
                {
                    return userDetail;
                }
                else
                    System.Diagnostics.Debug.WriteLine(pex.StackTrace);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }
            return null;
        }

        private UserPrincipal FindAccount(ContextType type, string domain, string user)
        {
            UserPrincipal userDetail = null;
            try
            {
                using (PrincipalContext context = new PrincipalContext(type, domain))
                {
                    userDetail = UserPrincipal.FindByIdentity(context, IdentityType.SamAccountName, user);

                    return userDetail;

                }
            }
            catch (PrincipalOperationException pex)
            {
                if ((pex.ErrorCode & 0xFFFF) == 1327)
                {
                    return userDetail;
                }
                else
                    System.Diagnostics.Debug.WriteLine(pex.StackTrace);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Runs as async void straight from the click handler. It disables the inputs and shows the
        /// spinner, then checks that domain, user id and password are non-empty in that order. Each
        /// early return restores the same controls, choosing tbUser or cbUserName by mode. After
        /// each await the code resumes on the UI thread, so the message boxes and control changes
        /// below stay on that thread.
        /// </summary>
        private async void AddUser()
        {
            btnAdd_new.Visible = cbDomain.Enabled = cbUserName.Enabled = tbPassword.Enabled = false;
            psLoading.Visible = true;

            // "PC01 (Local)" becomes "PC01" and "CORP (AD)" becomes "CORP". Text without '(' is
            // kept whole apart from trailing spaces, and empty text gives "", which triggers the
            // domain-required warning.
            string domain = this.cbDomain.Text.Split('(')[0].TrimEnd();
            string userId = "";
            if (isEdit)
            {
                userId = this.tbUser.Text.Trim();
            }
            else
            {
                // Text typed into the combo box takes priority. SelectedItem is read only when the
                // text is empty, and it yields "" when nothing is selected either.
                if (this.cbUserName.Text != "")
                {
                    userId = this.cbUserName.Text.Trim();
                }
                else
                {
                    userId = this.cbUserName.SelectedItem?.ToString().Trim() ?? "";
                }
            }

            // The password is not trimmed, so leading or trailing spaces are part of it, while a
            // password made only of spaces still passes the empty check.
            string password = this.tbPassword.Text;

            if (domain.Length == 0)
            {
                if (LanguageSelected == "KOREAN")
                {
                    MetroMessageBox.Show(this, Resources.LocalizedStrings.AddDomainRequired, Resources.LocalizedStrings.AllWarning, MessageBoxButtons.OK);
                }
                else if (LanguageSelected == "ENGLISH")
                {
                    MetroMessageBox.Show(this, Resources.EN.AddDomainRequired, Resources.EN.AllWarning, MessageBoxButtons.OK);
                }
                cbDomain.Focus();

                if (isEdit)
                {
                    btnAdd_new.Visible = cbDomain.Enabled = tbUser.Enabled = tbPassword.Enabled = true;
                }
                else
                {
                    btnAdd_new.Visible = cbDomain.Enabled = cbUserName.Enabled = tbPassword.Enabled = true;
                }


                psLoading.Visible = false;
                return;
            }

            if (userId.Length == 0)
            {
                if (LanguageSelected == "KOREAN")
                {
                    MetroMessageBox.Show(this, Resources.LocalizedStrings.AddUserIDRequired, Resources.LocalizedStrings.AllWarning, MessageBoxButtons.OK);
                }
                else if (LanguageSelected == "ENGLISH")
                {
                    MetroMessageBox.Show(this, Resources.EN.AddUserIDRequired, Resources.EN.AllWarning, MessageBoxButtons.OK);
                }


                if (isEdit)
                {
                    tbUser.Focus();
                    btnAdd_new.Visible = cbDomain.Enabled = tbUser.Enabled = tbPassword.Enabled = true;
                }
                else
                {
                    cbUserName.Focus();
                    btnAdd_new.Visible = cbDomain.Enabled = cbUserName.Enabled = tbPassword.Enabled = true;
                }

                psLoading.Visible = false;
                return;
            }

            if (password.Length == 0)
            {
                if (LanguageSelected == "KOREAN")
                {
                    MetroMessageBox.Show(this, Resources.LocalizedStrings.AddPasswordRequired, Resources.LocalizedStrings.AllWarning, MessageBoxButtons.OK);
                }
                else if (LanguageSelected == "ENGLISH")
                {
                    MetroMessageBox.Show(this, Resources.EN.AddPasswordRequired, Resources.EN.AllWarning, MessageBoxButtons.OK);
                }
                tbPassword.Focus();

                if (isEdit)
                {
                    btnAdd_new.Visible = cbDomain.Enabled = tbUser.Enabled = tbPassword.Enabled = true;
                }
                else
                {
                    btnAdd_new.Visible = cbDomain.Enabled = cbUserName.Enabled = tbPassword.Enabled = true;
                }

                psLoading.Visible = false;
                return;
            }

            // The machine account store is used only when the domain string exactly equals the
            // machine name; for example "PC01" on machine PC01 gives Machine, while "CORP" gives
            // Domain.
            ContextType ctype = ContextType.Machine;

            if (Environment.MachineName != domain) ctype = ContextType.Domain;

            // The directory calls run on the thread pool so the form, including the spinner, keeps
            // responding while they block.
            Task<UserPrincipal> getUserDetail = Task.Run(() => VerifyAccount(ctype, domain, userId, password));

            var getUserDetailResult = await getUserDetail;

            if (getUserDetailResult != null)
            {
                SyncWithServer(getUserDetailResult, domain, userId, password);
            }
            else
            {
                // If the typed password fails, the account is tried with an empty password.
                // Success here means the account currently has no password, so the typed password
                // is offered as its new one.
                Task<UserPrincipal> getBlankUser = Task.Run(() => VerifyAccount(ctype, domain, userId, ""));

                var getBlankUserResult = await getBlankUser;

                if (getBlankUserResult != null)
                {
                    string msg = "";
                    string notif = "";
                    if (LanguageSelected == "KOREAN")
                    {
                        notif = Resources.LocalizedStrings.AllWarning;
                        msg = Resources.LocalizedStrings.AddBlankPasswordNotice;
                        msg = msg.Replace("{%user}", userId);
                    }
                    else
                    {
                        notif = Resources.EN.AllWarning;
                        msg = Resources.EN.AddBlankPasswordNotice;
                        msg = msg.Replace("{%user}", userId);
                    }

                    // On No, nothing is changed or sent, and the flow drops through to the control
                    // restore below.
                    DialogResult dlgResult = MetroMessageBox.Show(this, msg, notif, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (dlgResult == DialogResult.Yes)
                    {
                        // The account found above belongs to a context that is closed by now.
                        using (PrincipalContext context = new PrincipalContext(ctype, domain))
                            UserPrincipal.FindByIdentity(context, IdentityType.SamAccountName, userId).SetPassword(password);

                        // SetPassword has already run synchronously at this point, so the server
                        // receives the same password that now belongs to the account.
                        SyncWithServer(getBlankUserResult, domain, userId, password);

                        if (LanguageSelected == "KOREAN")
                        {
                            string m_msg = Resources.LocalizedStrings.AddNewPasswordSet;
                            m_msg = m_msg.Replace("{%user}", userId);
                            MetroMessageBox.Show(this, m_msg, Resources.LocalizedStrings.AllSuccess, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            string m_msg = Resources.EN.AddNewPasswordSet;
                            m_msg = m_msg.Replace("{%user}", userId);
                            MetroMessageBox.Show(this, m_msg, Resources.EN.AllSuccess, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    if (LanguageSelected == "KOREAN")
                    {
                        MetroMessageBox.Show(this, Resources.LocalizedStrings.AddInvalidPassword, Resources.LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    else if (LanguageSelected == "ENGLISH")
                    {
                        MetroMessageBox.Show(this, Resources.EN.AddInvalidPassword, Resources.EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Reached after every verification outcome, including the No answer and the
            // invalid-password error.
            if (isEdit)
            {
                btnAdd_new.Visible = cbDomain.Enabled = tbUser.Enabled = tbPassword.Enabled = true;
            }
            else
            {
                btnAdd_new.Visible = cbDomain.Enabled = cbUserName.Enabled = tbPassword.Enabled = true;
            }
            psLoading.Visible = false;
        }



        /// <summary>
        /// A null DisplayName is sent as "". The request runs synchronously on the UI thread. rcod
        /// 0 shows a success message with {%user} and {%domain} filled in and closes the form; 512
        /// reports a duplicate; any other code shows a generic failure. On anything but 0 the form
        /// stays open for another attempt.
        /// </summary>
        private void SyncWithServer(UserPrincipal up, string domain, string userId, string password)
        {
            string displayName = up.DisplayName == null ? "" : up.DisplayName;
            JObject resp;
            if (isEdit)
            {
                resp = server.edtUser(domain, userId, displayName, password);
            }
            else
            {
                resp = server.addUser(domain, userId, displayName, password);
            }

            // For example, adding user1 on CORP fills the success template with "user1" and "CORP"
            // before showing it.
            if (resp.Value<int>("rcod") == 0)
            {
                if (isEdit)
                {
                    if (LanguageSelected == "KOREAN")
                    {
                        string m_msg = Resources.LocalizedStrings.AddEditUserNotification;
                        m_msg = m_msg.Replace("{%user}", userId);
                        m_msg = m_msg.Replace("{%domain}", domain);
                        MetroMessageBox.Show(this, m_msg, Resources.LocalizedStrings.AllSuccess, MessageBoxButtons.OK);
                    }
                    else if (LanguageSelected == "ENGLISH")
                    {
                        string m_msg = Resources.EN.AddEditUserNotification;
                        m_msg = m_msg.Replace("{%user}", userId);
                        m_msg = m_msg.Replace("{%domain}", domain);
                        MetroMessageBox.Show(this, m_msg, Resources.EN.AllSuccess, MessageBoxButtons.OK);
                    }
                }
                else
                {
                    if (LanguageSelected == "KOREAN")
                    {
                        string m_msg = Resources.LocalizedStrings.AddSuccessNotification;
                        m_msg = m_msg.Replace("{%user}", userId);
                        m_msg = m_msg.Replace("{%domain}", domain);
                        MetroMessageBox.Show(this, m_msg, Resources.LocalizedStrings.AllSuccess, MessageBoxButtons.OK);
                    }
                    else if (LanguageSelected == "ENGLISH")
                    {
                        string m_msg = Resources.EN.AddSuccessNotification;
                        m_msg = m_msg.Replace("{%user}", userId);
                        m_msg = m_msg.Replace("{%domain}", domain);
                        MetroMessageBox.Show(this, m_msg, Resources.EN.AllSuccess, MessageBoxButtons.OK);
                    }
                }

                this.Close();
            }
            else if (resp.Value<int>("rcod") == 512)
            {
                if (LanguageSelected == "KOREAN")
                {
                    string m_msg = Resources.LocalizedStrings.AddUserDuplicate;
                    m_msg = m_msg.Replace("{%user}", userId);
                    MetroMessageBox.Show(this, m_msg, Resources.LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    string m_msg = Resources.EN.AddUserDuplicate;
                    m_msg = m_msg.Replace("{%user}", userId);
                    MetroMessageBox.Show(this, m_msg, Resources.EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (LanguageSelected == "KOREAN")
                {
                    MetroMessageBox.Show(this, Resources.LocalizedStrings.AddFailedNotifcation, Resources.LocalizedStrings.AllError, MessageBoxButtons.OK);
                }

                else if (LanguageSelected == "ENGLISH")
                {
                    MetroMessageBox.Show(this, Resources.EN.AddFailedNotifcation, Resources.EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Returns as soon as AddUser reaches its first await. The disabled button is what keeps a
        /// second click from starting another run.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddUser();
        }

        /// <summary>
        /// Sets the add-mode captions. Every language value except ENGLISH, in any letter case,
        /// falls back to LocalizedStrings.
        /// </summary>
        private void syncLanguage()
        {
            if (LanguageSelected.ToUpper() == "ENGLISH")
            {
                this.FormTitle.Text = Resources.EN.AddAddTitle;
                this.DomainLabel.Text = Resources.EN.AddDomainInfo;
                this.UserLabel.Text = Resources.EN.AddUserIDInfo;
                this.PasswordLabel.Text = Resources.EN.AddPasswordInfo;
                this.btnAdd_new.Text = Resources.EN.AddAddButton;
            }
            else
            {
                this.FormTitle.Text = Resources.LocalizedStrings.AddAddTitle;
                this.DomainLabel.Text = Resources.LocalizedStrings.AddDomainInfo;
                this.UserLabel.Text = Resources.LocalizedStrings.AddUserIDInfo;
                this.PasswordLabel.Text = Resources.LocalizedStrings.AddPasswordInfo;
                this.btnAdd_new.Text = Resources.LocalizedStrings.AddAddButton;
            }
        }
        /// <summary>
        /// Differs from syncLanguage only in the title and button text, which use the edit
        /// resources.
        /// </summary>
        private void syncLanguageEdit()
        {
            if (LanguageSelected.ToUpper() == "ENGLISH")
            {
                this.FormTitle.Text = Resources.EN.AddEditTitle;
                this.DomainLabel.Text = Resources.EN.AddDomainInfo;
                this.UserLabel.Text = Resources.EN.AddUserIDInfo;
                this.PasswordLabel.Text = Resources.EN.AddPasswordInfo;
                this.btnAdd_new.Text = Resources.EN.AddEditButton;
            }
            else
            {
                this.FormTitle.Text = Resources.LocalizedStrings.AddEditTitle;
                this.DomainLabel.Text = Resources.LocalizedStrings.AddDomainInfo;
                this.UserLabel.Text = Resources.LocalizedStrings.AddUserIDInfo;
                this.PasswordLabel.Text = Resources.LocalizedStrings.AddPasswordInfo;
                this.btnAdd_new.Text = Resources.LocalizedStrings.AddEditButton;
            }
        }
        /// <summary>
        /// Closes the form without any directory or server call.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// While the button is pressed it turns dark with white text.
        /// </summary>
        private void btnAdd_Down(object sender, MouseEventArgs e)
        {
            btnAdd_new.BackColor = Color.FromArgb(62, 73, 95);
            btnAdd_new.ForeColor = Color.FromArgb(255, 255, 255);
            btnAdd_new.FlatAppearance.BorderSize = 0;
            btnAdd_new.FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// On hover the colours are inverted to a white background with blue text (3,88,205) and
        /// the standard style.
        /// </summary>
        private void btnAdd_Enter(object sender, EventArgs e)
        {
            btnAdd_new.BackColor = Color.FromArgb(255, 255, 255);
            btnAdd_new.ForeColor = Color.FromArgb(3, 88, 205);
            btnAdd_new.FlatStyle = FlatStyle.Standard;
        }
        /// <summary>
        /// Restores the blue flat look that the designer and the constructors set, using the same
        /// (3,88,205) blue as FormTitle.
        /// </summary>
        private void btnAdd_Leave(object sender, EventArgs e)
        {
            btnAdd_new.BackColor = Color.FromArgb(3, 88, 205);
            btnAdd_new.ForeColor = Color.FromArgb(255, 255, 255);
            btnAdd_new.FlatAppearance.BorderSize = 0;
            btnAdd_new.FlatStyle = FlatStyle.Flat;
        }
    }
}
