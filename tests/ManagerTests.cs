/*
 * These tests drive the manager, the tray update checker and the updater inside the test process,
 * through reflection on private fields and through message boxes, with a test service behind them,
 * and they also start installed copies on X displays of their own. The manager tests share one
 * main window: M1 signs alice in and stores the window in main, and every later test opens its
 * screens from it, so they depend on the name order that InOrder enforces. Each test puts back
 * what it changes (the feed version, config.json, the phone file), because later tests read the
 * same files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GuardianManager;
using GuardianUpdateChecker;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The manager in this process as its Program joins it: the login window, then the main window
    /// that opens the other screens. The tests run in the order of their names.
    /// </summary>
    [TestCaseOrderer("Tests.InOrder", "Tests")]
    public class ManagerTests
    {
        /// <summary>
        /// Every manager type is reached through this assembly, so non-public types such as GServer
        /// and CodeUtils can be fetched by name.
        /// </summary>
        private static Assembly Manager => typeof(frmLogin).Assembly;
        private static readonly string Machine = Environment.MachineName;
        /// <summary>
        /// Set once by M1; the tests after M1 use it without checking for null, so they cannot run
        /// unless M1 ran first and passed.
        /// </summary>
        private static frmMain main;

        /// <summary>
        /// The manager's server singleton, fetched through GetInstance on each read; its private
        /// GuardianID and MeInfo fields show who is signed in.
        /// </summary>
        private static object Server => Manager.GetType("GuardianManager.GServer").GetMethod("GetInstance").Invoke(null, null);

        /// <summary>
        /// Reads a non-public static string property of a generated resource class, so each test
        /// compares against the message text the program itself uses, whatever the language.
        /// </summary>
        private static string Text(string resource, string name) => (string)Manager.GetType("GuardianManager." + resource).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Runs on the form's UI thread and picks the property from the value's type: a string sets
        /// Text, a bool sets Checked, and anything else sets Value (the decimal 7m in M4 goes to a
        /// numeric control).
        /// </summary>
        private static void Set(Form form, string field, object value) => form.Invoke((Action)(() =>
        {
            object control = Env.Field<object>(form, field);
            control.GetType().GetProperty(value is string ? "Text" : value is bool ? "Checked" : "Value").SetValue(control, value);
        }));

        /// <summary>
        /// BeginInvoke instead of Invoke, because the click may open a modal message box or dialog,
        /// and waiting for it would block the test thread that has to answer it.
        /// </summary>
        private static void Click(Form form, string field) => form.BeginInvoke((Action)(() => Env.Field<Button>(form, field).PerformClick()));

        /// <summary>
        /// Lists the forms of this type open before the click, so a window that is already open is
        /// not taken for the new one.
        /// </summary>
        private static T Opened<T>(Form from, string button) where T : Form
        {
            var before = Application.OpenForms.OfType<T>().ToList();
            Click(from, button);
            // Waits for the form to be visible and to have a handle, so Invoke calls on the
            // returned form can succeed.
            return Env.Wait(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.IsHandleCreated));
        }

        private static void Close(Form form)
        {
            // Close runs on the UI thread; the wait accepts either a disposed or a hidden form,
            // since a dialog may only be hidden when it closes.
            form.Invoke((Action)form.Close);
            Assert.True(Env.Wait(() => form.IsDisposed || !form.Visible));
        }

        /// <summary>
        /// The text of the message box shown; the box is answered with the given button.
        /// </summary>
        private static string Message(DialogResult answer = DialogResult.OK)
        {
            // The exact type MetroForm is matched, not a subclass, so the program's own windows
            // built on MetroForm are not taken for the message box.
            var box = Env.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == typeof(MetroFramework.Forms.MetroForm) && f.Visible && f.IsHandleCreated));
            Assert.NotNull(box);
            // The first label holds the message; reading it before answering keeps the text
            // available, because the box is disposed after the click.
            string text = (string)box.Invoke((Func<string>)(() => box.Controls.OfType<Label>().First().Text));
            // First throws if the box has no button with the requested result, and that failure
            // also shows the box had other buttons than expected.
            box.Invoke((Action)(() => box.Controls.OfType<Button>().First(b => b.DialogResult == answer).PerformClick()));
            Assert.True(Env.Wait(() => box.IsDisposed));
            return text;
        }

        /// <summary>
        /// Windows accounts of this machine (user, password), as frmAdd finds them.
        /// </summary>
        private static void Accounts(params string[] userAndPassword)
        {
            // Each account is written as one line in the form machine, user, password, with a tab
            // after each field; for example ("u","p") gives "MACHINE\tu\tp\t". The array is read
            // in pairs, so a last entry with no partner is dropped.
            File.WriteAllLines(Path.Combine(Env.Home, "accounts.txt"), Enumerable.Range(0, userAndPassword.Length / 2).Select(i => Machine + "\t" + userAndPassword[2 * i] + "\t" + userAndPassword[2 * i + 1] + "\t"));
        }

        /// <summary>
        /// First throws InvalidOperationException when the user is not stored, and M2 uses that
        /// exception to assert that nothing was added.
        /// </summary>
        private static string StoredToken(string user) => (string)Env.Ask(new JObject { ["path"] = "/usersAll" })["data"]["users"].First(u => (string)u["UserID"] == user)["Token"];

        private static void SelectAccount(string guardianId) => main.Invoke((Action)(() =>
        {
            // The private LoadAccounts is called first so the grid shows the rows the service
            // holds now, including rows added behind the window through Env.Ask.
            Manager.GetType("GuardianManager.frmMain").GetMethod("LoadAccounts", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            var grid = Env.Field<DataGridView>(main, "gridAccount");
            // Moving CurrentCell selects the row, and the Edit and Details buttons act on the
            // selected row.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["GuardianID"].Value == guardianId).Cells[0];
        }));

        [Fact]
        public void M1_LoginByPhoneOpensTheMainWindowAfterBlankCancelledAndStoppedTries()
        {
            // The service, the phone and the manager start before anything else; later tests rely
            // on the login made here.
            Env.LocalServer();
            Env.Phone("alice");
            Env.RunMain(Manager);
            var login = Env.Wait(() => Application.OpenForms.OfType<frmLogin>().FirstOrDefault(f => f.Visible && f.IsHandleCreated));
            Assert.Equal("https://www.google.com", Env.DrawnCode(Env.Field<PictureBox>(login, "QRCodeBox")));
            // The request count is taken before the blank attempt, so the test can prove that a
            // blank ID sends nothing to the service.
            int sent = Env.Service.Requests.Count;

            // Whitespace alone counts as blank, so the input must be trimmed or checked for white
            // space before any request is sent.
            Set(login, "cbGuardianId_new", "  ");
            Click(login, "btnLogin_new");
            Assert.Equal(Text("Resources.LocalizedStrings", "LoginBlankUsernameMsg"), Message());
            Assert.Equal(sent, Env.Service.Requests.Count);

            // The resource text holds the placeholder "%ecod}", which the program fills with the
            // code; the test fills it with 257 in the same way.
            string cancelled = Text("Resources.LocalizedStrings", "Error257").Replace("%ecod}", "257");
            // carol's request ends with this message without any click here, while erin's request
            // below stays in WAIT until this window cancels it.
            Set(login, "cbGuardianId_new", "carol");
            Click(login, "btnLogin_new");
            Assert.Equal(cancelled, Message());

            Set(login, "cbGuardianId_new", "erin");
            Click(login, "btnLogin_new");
            // A WAIT request for erin shows that the login is in flight, and only then is the
            // cancel button pressed.
            var pending = Env.Wait(() => Env.Service.Requests.Values.FirstOrDefault(r => r.UserKey == "erin" && r.Status == "WAIT"));
            Assert.NotNull(pending);
            Click(login, "btnCancel_new");
            Assert.Equal(cancelled, Message());
            // Cancelling in the window must also change the request held by the service, not just
            // close the wait on the client side.
            Assert.Equal("REQUESTCANCEL", pending.Status);

            // Remember me is ticked before the successful login; the service's /guardianId answer
            // must then name alice, as checked at the end.
            Set(login, "rmbMeChkBox", true);
            Set(login, "cbGuardianId_new", "alice");
            Click(login, "btnLogin_new");
            main = Env.Wait(() => Application.OpenForms.OfType<frmMain>().FirstOrDefault(f => f.Visible && f.IsHandleCreated));
            Assert.NotNull(main);
            // The login window must be disposed once the main window shows, not just hidden.
            Assert.True(login.IsDisposed);
            Assert.Equal("alice", Env.Field<string>(Server, "GuardianID"));
            Assert.Equal("alice Name", (string)Env.Field<JObject>(Server, "MeInfo")["data"]["name"]);
            Assert.Equal("alice", (string)Env.Ask(new JObject { ["path"] = "/guardianId" })["data"]["remmeberUser"]["name"]);
        }

        [Fact]
        public void M2_AWindowsAccountIsCheckedAndAddedAfterBlankWrongAndDuplicateTries()
        {
            // m2blank has an empty password, which sends the add below down its blank-password
            // path.
            Accounts("m2user", "m2pw", "m2blank", "");
            var add = Opened<frmAdd>(main, "btnAdd");
            Set(add, "cbUserName", "m2user");
            Set(add, "tbPassword", "m2pw");
            // Raises the form's own click handler, not the add button's; after a pause that gives
            // any handler time to act, no token may be stored.
            add.Invoke((Action)(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(add, new object[] { EventArgs.Empty })));
            System.Threading.Thread.Sleep(2000);
            Assert.Throws<InvalidOperationException>(() => StoredToken("m2user"));
            Set(add, "tbPassword", "");
            Click(add, "btnAdd_new");
            Assert.Equal(Text("Resources.LocalizedStrings", "AddPasswordRequired"), Message());
            Assert.Throws<InvalidOperationException>(() => StoredToken("m2user"));

            Set(add, "tbPassword", "wrong");
            Click(add, "btnAdd_new");
            Assert.Equal(Text("Resources.LocalizedStrings", "AddInvalidPassword"), Message());

            Set(add, "tbPassword", "m2pw");
            Click(add, "btnAdd_new");
            Assert.Contains(Machine + "\\m2user", Message());
            Assert.True(Env.Wait(() => !add.Visible));
            // The token must equal AES256.Encrypt of machine, user and password, so the service
            // can later check a login with it.
            Assert.Equal(AES256.Encrypt(Machine, "m2user", "m2pw"), StoredToken("m2user"));
            // The main window's data set must hold the new row at once, without a reload.
            Assert.Contains(Env.Field<GuardianManager.DataSet>(main, "dataSet").Account.Rows.Cast<System.Data.DataRow>(), r => (string)r["UserID"] == "m2user");

            add = Opened<frmAdd>(main, "btnAdd");
            Set(add, "cbUserName", "m2user");
            Set(add, "tbPassword", "m2pw");
            Click(add, "btnAdd_new");
            // Adding the same user a second time is refused, and the message fills {%user} with
            // the user's name.
            Assert.Equal(Text("Resources.LocalizedStrings", "AddUserDuplicate").Replace("{%user}", "m2user"), Message());

            // An account without a password gets the one entered, then is added.
            Set(add, "cbUserName", "m2blank");
            Set(add, "tbPassword", "newpw");
            Click(add, "btnAdd_new");
            // Answering Yes to the notice lets the window set the password that was typed; the
            // next two boxes confirm the add and then the new password.
            Assert.Equal(Text("Resources.LocalizedStrings", "AddBlankPasswordNotice").Replace("{%user}", "m2blank"), Message(DialogResult.Yes));
            Assert.Contains(Machine + "\\m2blank", Message());
            Assert.Equal(Text("Resources.LocalizedStrings", "AddNewPasswordSet").Replace("{%user}", "m2blank"), Message());
            // The account file must now hold the password that was typed.
            Assert.Contains(Machine + "\tm2blank\tnewpw\t", File.ReadAllText(Path.Combine(Env.Home, "accounts.txt")));
            Assert.Equal(AES256.Encrypt(Machine, "m2blank", "newpw"), StoredToken("m2blank"));
            Assert.False(add.Visible);
        }

        [Fact]
        public void M3_AnEditedAccountKeepsItsNewPassword()
        {
            // m3user is stored with the token for "old", and then the account's password changes
            // to "changed", so the stored token goes stale.
            Accounts("m3user", "old");
            Env.Ask(new JObject { ["path"] = "/addUser", ["domain"] = Machine, ["userId"] = "m3user", ["displayName"] = "", ["guardianId"] = "alice", ["token"] = AES256.Encrypt(Machine, "m3user", "old") });
            Accounts("m3user", "changed");
            SelectAccount("alice");
            main.Invoke((Action)(() =>
            {
                var grid = Env.Field<DataGridView>(main, "gridAccount");
                // Within alice's accounts, the row of m3user is selected before Edit is pressed.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["UserID"].Value == "m3user").Cells[0];
            }));
            var edit = Opened<frmAdd>(main, "btnEdit");
            // The edit window is frmAdd again, filled in with the selected user.
            Assert.Equal("m3user", Env.Field<Control>(edit, "tbUser").Text);
            Set(edit, "tbPassword", "changed");
            Click(edit, "btnAdd_new");
            Assert.Contains(Machine + "\\m3user", Message());
            Assert.Equal(AES256.Encrypt(Machine, "m3user", "changed"), StoredToken("m3user"));
            // With the new token the service's password check returns rcod 0, so the saved token
            // matches the account's current password.
            Assert.Equal(0, (int)Env.Ask(new JObject { ["path"] = "/passwordLoginAttempt", ["domain"] = Machine, ["userId"] = "m3user", ["displayName"] = "", ["guardianId"] = "alice", ["token"] = AES256.Encrypt(Machine, "m3user", "changed") })["rcod"]);
        }

        [Fact]
        public void M4_SettingsShowTheUpdateStateSaveAutoLockAndShowThePolicies()
        {
            // Each settings window starts a version check against the feed; the first one runs at
            // 1.0.0.0.
            Env.Feed("1.0.0.0");
            var setting = Opened<frmSetting>(main, "btnSetting");
            // Waits until the label leaves its checking text and keeps the first result it shows.
            string shown = Env.Wait(() => Env.Field<Label>(setting, "updateStatusLabel").Text is string s && s != Text("Resources.Localization.SettingsKR", "VersionCheck") ? s : null);
            Close(setting);
            // The check happens after Close, so a failed assertion still leaves no window open.
            Assert.Equal(Text("Resources.Localization.SettingsKR", "VersionLatest"), shown);
            Env.Feed("9.3.0.0");
            try
            {
                setting = Opened<frmSetting>(main, "btnSetting");
                // If this fails the window is closed and the exception is thrown again; on success
                // the window stays open, since the steps below use it.
                Assert.NotNull(Env.Wait(() => Env.Field<Label>(setting, "updateStatusLabel").Text == Text("Resources.Localization.SettingsKR", "VersionUpdateAvailable") ? setting : null));
            }
            catch (Exception)
            {
                Close(setting);
                throw;
            }
            finally
            {
                Env.Feed("1.0.0.0");
            }

            // The config file is saved first so the finally block can put it back after the
            // auto-lock settings are saved.
            string configPath = Path.Combine(Env.Home, "config.json"), config = File.ReadAllText(configPath);
            try
            {
                // The auto-lock controls are on the second tab, which has to be selected before
                // they are set.
                setting.Invoke((Action)(() => Env.Field<TabControl>(setting, "mainTabCtrl").SelectedIndex = 1));
                Set(setting, "setLockedChkBox", true);
                Set(setting, "lockMinVal", 7m);
                Click(setting, "btnSaveSettings");
                // The save is seen only when config.json holds AutoLockTime 7, so the test waits
                // for the file.
                Assert.NotNull(Env.Wait(() => JObject.Parse(File.ReadAllText(configPath))["Manager"]["Settings"]["AutoLockTime"]?.ToString() == "7" ? "" : null));
                var desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop");
                // The minutes become seconds in the registry: 7 × 60 = 420, with a secure screen
                // saver turned on.
                Assert.Equal("420", desktop.GetValue("ScreenSaveTimeOut"));
                Assert.Equal("1", desktop.GetValue("ScreenSaverIsSecure"));
                Assert.Equal("1", JObject.Parse(File.ReadAllText(configPath))["Manager"]["Settings"]["AutoLock"].ToString());

                // A lock time set apart from the manager is put back to the saved one at its start.
                desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
                desktop.SetValue("ScreenSaveTimeOut", "60");
                // CheckSettings finds 60 in the registry and writes the saved 420 back.
                ConfigSettingUtils.CheckSettings();
                Assert.Equal("420", desktop.GetValue("ScreenSaveTimeOut"));
            }
            catch (Exception)
            {
                Close(setting);
                throw;
            }
            finally
            {
                File.WriteAllText(configPath, config);
            }

            Directory.SetCurrentDirectory(Env.Home);
            // Removing the file first means the text shown cannot come from a file left by an
            // earlier run.
            File.Delete("PrivacyPolicyKR.rtf");
            setting.Invoke((Action)(() => Env.Field<TabControl>(setting, "mainTabCtrl").SelectedIndex = 0));
            // The policy link is on the first tab, so that tab is selected before the link is
            // clicked.
            var policy = Opened<frmPPolicy>(setting, "ppolicyLink");
            try
            {
                // The first chapter heading followed by a newline shows that the policy markup was
                // turned into plain lines.
                Assert.StartsWith("제 1 장 Guardian-CCS와의 만남.\n", PolicyText(policy));
                Assert.Equal(Text("Localization.PPolicyKR", "TitlePPolicy"), Env.Field<Label>(policy, "labelTitle").Text);
            }
            finally
            {
                if (policy != null) Close(policy);
                Close(setting);
            }
        }

        /// <summary>
        /// The policy window's text; read again while Mono's text box still lays out its document
        /// (its Text then throws NullReferenceException, which Mono's Invoke hands on wrapped).
        /// </summary>
        private static string PolicyText(frmPPolicy policy) => Env.Wait(() =>
        {
            // Returning null makes Env.Wait try again, until the text can be read without that
            // exception.
            try
            {
                return (string)policy.Invoke((Func<string>)(() => Env.Field<RichTextBox>(policy, "contentRichTextBox").Text));
            }
            catch (TargetInvocationException e) when (e.InnerException is NullReferenceException)
            {
                return null;
            }
        });

        [Theory]
        [InlineData("PPOLICY", "PrivacyPolicyEN.rtf", "Chapter 1: Meeting with Guardian-CCS.|", "the Q&A of each service")]
        [InlineData("PDATACOLLECTION", "PersonalUseEN.rtf", "Guardian-CCS (hereinafter \"G-CCS\") intends to collect, use, provide and look up personal information as below, in accordance with the ‘Personal Information Protection Act’.|Please read the details carefully before you decide whether to agree.", "[Items of personal information collected and used]")]
        public void M4_PolicyHtmlBecomesTextWithItsEntitiesAndParagraphs(string mode, string file, string firstLines, string line)
        {
            // The working directory is set to Home because the policy file is looked up by its
            // bare name.
            Directory.SetCurrentDirectory(Env.Home);
            File.Delete(file);
            var before = Application.OpenForms.OfType<frmPPolicy>().ToList();
            // ShowDialog is modal, so it is started with BeginInvoke and the test thread goes on
            // to find the window.
            main.BeginInvoke((Action)(() => new frmPPolicy(mode, "ENGLISH").ShowDialog(main)));
            var policy = Env.Wait(() => Application.OpenForms.OfType<frmPPolicy>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.IsHandleCreated));
            try
            {
                string[] lines = PolicyText(policy).Split('\n');
                // The first two lines are joined with "|" so a single InlineData string can check
                // both; the second case shows the quotes and ‘’ marks of the source kept as
                // written.
                Assert.Equal(firstLines, lines[0] + "|" + lines[1]);
                Assert.Contains(lines, l => l.Contains(line));
            }
            finally
            {
                Close(policy);
            }
        }

        [Fact]
        public void M5_DetailsShowMyInfoAndAnAdministratorSeesAnotherUsersPagedEvents()
        {
            // alice's own account gives her own details: her name and her formatted phone number.
            SelectAccount("alice");
            var mine = Opened<frmUserDetails>(main, "btnDetails");
            Assert.Equal("alice Name", Env.Field<Label>(mine, "NameLabelVal").Text);
            Assert.Equal("+82) 10-1234-5678", Env.Field<Label>(mine, "PhoneLabelVal").Text);
            Close(mine);

            Env.Ask(new JObject { ["path"] = "/addUser", ["domain"] = Machine, ["userId"] = "m5user", ["displayName"] = "", ["guardianId"] = "bob", ["token"] = "t" });
            // Five login requests give bob five events, which need two pages when each page shows
            // four.
            for (int i = 0; i < 5; i++) Env.Ask(new JObject { ["path"] = "/reqLogin", ["guardianId"] = "bob" });
            var phone = JObject.Parse(File.ReadAllText(Env.PhoneFile));
            // A phone number of "8" for bob is shown as "-", as asserted below.
            phone["users"][1]["phoneNum"] = "8";
            Env.Write(Env.PhoneFile, phone.ToString());
            SelectAccount("bob");
            var bob = Opened<frmUserDetails>(main, "btnDetails");
            // alice may see bob's details only because she is an administrator.
            Assert.True(bob.isLegitAdmin);
            Assert.Equal("bob Name", Env.Field<Label>(bob, "NameLabelVal").Text);
            Assert.Equal("-", Env.Field<Label>(bob, "PhoneLabelVal").Text);
            var events = Env.Field<DataGridView>(bob, "gridEventMgr");
            // Five events at four per page leave four rows on page one.
            Assert.Equal(4, events.Rows.Count);
            Assert.Equal(Text("Resources.Localization.CodeKR", "CMMMHT001"), events.Rows[0].Cells[1].Value);
            Assert.Equal(Text("Resources.Localization.CodeKR", "CMMMHE011"), events.Rows[0].Cells[2].Value);
            // The newest login request is still waiting, so it shows as WAIT.
            Assert.Equal("WAIT", Env.Field<DataGridView>(bob, "gridAuthHistory").Rows[0].Cells[2].Value);
            var pager = Env.Field<Panel>(bob, "eventPaginationPanel");
            bob.Invoke((Action)(() => Env.Field<TabControl>(bob, "mainTabCtrl").SelectedIndex = 1));
            // The pager is read once its tab is shown: back, pages 1 and 2, forward.
            Assert.Equal(new[] { "<", "1", "2", ">" }, pager.Controls.Cast<Control>().Select(c => c.Text));
            // Controls[2] is the page-2 button; on the last page the rest of the events show and
            // the forward button is disabled.
            bob.Invoke((Action)(() => ((Button)pager.Controls[2]).PerformClick()));
            Assert.True(events.Rows.Count >= 1 && events.Rows.Count <= 4);
            Assert.False(pager.Controls[3].Enabled);
            Close(bob);

            // A user who is no administrator gets no one else's details.
            phone["users"][0]["role"] = "USER";
            Env.Write(Env.PhoneFile, phone.ToString());
            try
            {
                var refused = Opened<frmUserDetails>(main, "btnDetails");
                Assert.False(refused.isLegitAdmin);
                Assert.NotEqual("bob Name", Env.Field<Label>(refused, "NameLabelVal").Text);
                Close(refused);
            }
            finally
            {
                // The phone file is rewritten for alice even if the check fails, since later tests
                // rely on her being an administrator.
                Env.Phone("alice");
            }
        }

        /// <summary>
        /// The processes that run a program of this path, found by their command lines.
        /// </summary>
        private static int[] Running(string program) => Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit)).Where(d =>
        {
            // A process may end between the listing and the read, or its file may be unreadable,
            // so any failure just means no match. The path must equal one of the command-line
            // arguments exactly.
            try { return File.ReadAllText("/proc/" + d + "/cmdline").Split('\0').Contains(program); }
            catch (Exception) { return false; }
        }).Select(int.Parse).ToArray();

        /// <summary>
        /// Every xdotool call in M6 goes to display :79 and waits up to 30 seconds.
        /// </summary>
        private static string Xdotool(string arguments) => Env.Xdotool(arguments, ":79", 30);

        /// <summary>
        /// The shown window whose name (a control's text) is this text; xdotool's own search does not match Korean.
        /// </summary>
        private static string Window(string text) => Env.Wait(() => Xdotool("search --onlyvisible --name .")?.Split('\n').FirstOrDefault(id => id != "" && Xdotool("getwindowname " + id) == text));

        /// <summary>
        /// Clicks the shown window of this text, then goes on with the other xdotool commands.
        /// </summary>
        private static void ClickOn(string text, string then = "")
        {
            string window = Window(text);
            Assert.True(window != null, "no window " + text);
            // The click lands 20 by 10 pixels inside the window, and any further commands run in
            // the same xdotool call.
            Xdotool("mousemove --window " + window + " 20 10 click 1 " + then);
        }

        [Fact]
        public void M6_ANewServerIsSavedAndTheLocalServerServiceAndTheManagerStartAgain()
        {
            string install = Env.Install(33423);
            // A second test server; the manager is switched to it, and it must then receive the
            // local server's requests.
            var second = new GuardianServer.Service(33480, Env.PhoneFile, Env.FeedDir);
            second.Start();
            var screen = Env.Screen(":79");
            string service = Path.Combine(install, "GuardianLocalServerSrvc.exe"), manager = Path.Combine(install, "GuardianManager.exe");
            try
            {
                // The local server runs as its service, and the user starts the manager.
                Process.Start("ln", "-s GuardianLocalServer.exe " + service).WaitForExit();
                Env.StartApart(install, service, ":79");
                Env.StartApart(install, manager, ":79");
                // Waits for the first service process ids so that the restart can be proven by new
                // ids later.
                int[] firstService = Env.Wait(() => Running(service) is int[] ids && ids.Length > 0 ? ids : null);
                int[] firstManager = Running(manager);
                ClickOn("Guardian ID", "type --delay 50 alice");
                ClickOn(Text("Resources.LocalizedStrings", "LoginButton"));
                ClickOn("Change Server");
                // Selects the old address and types the second server's address over it.
                ClickOn("http://127.0.0.1:32380", "key ctrl+a type --delay 20 http://127.0.0.1:33480");
                ClickOn("Restart");

                Assert.NotNull(Env.Wait(() => File.ReadAllText(Path.Combine(install, "config.json")).Contains("http://127.0.0.1:33480") ? "" : null));
                // A new service id must appear and none of the first ids may still be running; a
                // restart that left the old process alive would fail here.
                Assert.NotNull(Env.Wait(() => Running(service).Except(firstService).FirstOrDefault() is int id && id > 0 && firstService.All(p => !Running(service).Contains(p)) ? "" : null, 30));
                Assert.NotNull(Env.Wait(() => Running(manager).Except(firstManager).Any() ? "" : null, 30));
                using (var socket = new NetMQ.Sockets.RequestSocket("tcp://127.0.0.1:33423"))
                {
                    // A login request sent to the restarted local server must reach the second
                    // server, as the last assertion shows.
                    NetMQ.OutgoingSocketExtensions.SendFrame(socket, new JObject { ["path"] = "/reqLogin", ["guardianId"] = "bob" }.ToString());
                    Assert.True(NetMQ.ReceivingSocketExtensions.TryReceiveFrameString(socket, TimeSpan.FromSeconds(30), out string reply));
                }
                Assert.Contains(second.Requests.Values, r => r.UserKey == "bob");
            }
            finally
            {
                // The processes started for this test are killed whether it passed or failed, so
                // no copy keeps running on the test's display.
                foreach (int id in Running(service).Concat(Running(manager)))
                {
                    try { Process.GetProcessById(id).Kill(); } catch (Exception) { }
                }
                second.Stop();
                screen.Kill();
                // The pause lets the killed processes end before their folder is deleted.
                System.Threading.Thread.Sleep(500);
                Directory.Delete(install, true);
            }
        }

        [Theory]
        [InlineData(1, "< 1 2 3 4 5 >", "<")]
        [InlineData(7, "< 5 6 7 8 9 >", "")]
        [InlineData(13, "< 9 10 11 12 13 >", ">")]
        public void M5_ThePagerShowsFivePagesAroundTheCurrentOne(int page, string shown, string disabled)
        {
            var panel = new Panel { Width = 400 };
            // With the arguments 50 and 4, page 1 disables back, page 7 disables neither button,
            // and page 13 disables forward; up to five page numbers show around the current page.
            Manager.GetType("GuardianManager.UIUtils").GetMethod("PopulatePager").Invoke(null, new object[] { 50, page, 4, (EventHandler)((s, e) => { }), panel });
            var buttons = panel.Controls.Cast<Button>().ToList();
            Assert.Equal(shown, string.Join(" ", buttons.Select(b => b.Text)));
            Assert.Equal(disabled, string.Join("", buttons.Where(b => !b.Enabled).Select(b => b.Text)));
            // Exactly one button has that blue value, and its name must be the current page.
            Assert.Equal(page.ToString(), buttons.Single(b => b.BackColor.B == 205).Name);
        }

        [Theory]
        [InlineData("EventCategoryCode2str", "CMMMHT002", "ENGLISH", "Event")]
        [InlineData("EventEventTypeCode2str", "CMMMHE013", "ENGLISH", "Account Locked")]
        [InlineData("AuthResCode2str", "CMMASC003", "ENGLISH", "Your account is locked. Please contact administrator")]
        [InlineData("AuthResCode2str", "NEWCODE", "KOREAN", "NEWCODE")]
        public void M5_CodesAreShownAsTextAndUnknownCodesAsGiven(string method, string code, string language, string shown)
        {
            Assert.Equal(shown, Manager.GetType("GuardianManager.CodeUtils").GetMethod(method).Invoke(null, new object[] { code, language }));
        }
    }
}
