using System;
using System.Linq;
using System.Windows.Forms;
using GuardianUpdateChecker;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class UpdateCheckerTests
    {
        private static FormMain checker;

        /// <summary>
        /// The tray program, started once as its exe starts it, with the feed at this version.
        /// </summary>
        internal static FormMain Checker()
        {
            // The lock only guards reading the field; a later call gets back the instance set by
            // the first one.
            lock (Env.Balloons)
            {
                if (checker != null) return checker;
            }
            Env.LocalServer();
            Env.Feed("1.0.0.0");
            // Started as its exe would start it, in this process, so its forms are in
            // Application.OpenForms.
            Env.RunMain(typeof(FormMain).Assembly);
            checker = Env.Wait(() => Application.OpenForms.OfType<FormMain>().FirstOrDefault());
            // Balloons from this tray icon are recorded in Env.Balloons, where the tests read
            // them.
            Env.WatchBalloons(Env.Field<NotifyIcon>(checker, "notifyIcon_updater"));
            return checker;
        }

        /// <summary>
        /// Titles and texts come from the English resource, the same strings the checker shows.
        /// </summary>
        internal static string Title(string name) => (string)typeof(FormMain).Assembly.GetType("GuardianUpdateChecker.Resources.EN").GetProperty(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Chooses the 30-second snooze, which runs every check again at once.
        /// </summary>
        private static void Snooze()
        {
            // Old balloons are cleared first so only the balloons from this round are found.
            lock (Env.Balloons) Env.Balloons.Clear();
            checker.Invoke((Action)(() => Env.Field<ToolStripMenuItem>(checker, "snoozeaToolStripMenuItem").PerformClick()));
        }

        [Fact]
        public void C1_TheWindowHidesAndTheTrayMenuOffersEveryChoice()
        {
            Checker();
            // The window has to be hidden within 5 seconds of starting.
            Assert.False(Env.Wait(() => (bool)checker.Invoke((Func<bool>)(() => !checker.Visible)), 5) == false);
            var menu = Env.Field<ContextMenuStrip>(checker, "contextMenuStrip");
            Assert.Same(menu, Env.Field<NotifyIcon>(checker, "notifyIcon_updater").ContextMenuStrip);
            // Separators have empty text and are left out of the comparison.
            Assert.Equal(new[] { "Go to Guardian Manager", "Go to Guardian Updater", "Exit", "Snooze" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).Where(t => t != ""));
            var snooze = (ToolStripMenuItem)menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Snooze");
            Assert.Equal(new[] { "30 Second", "10 Min", "30 Min", "1 Hour", "12 Hours" }, snooze.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void C2_ANewerVersionInTheFeedShowsABalloon()
        {
            Checker();
            Env.Feed("9.0.0.0");
            // Snoozing triggers a new check, which sees version 9.0.0.0.
            Snooze();
            Assert.NotNull(Env.Balloon(Title("NotificationTitle")));
        }

        [Fact]
        public void C2_AnUnreadableFeedDoesNotEndTheUpdateChecks()
        {
            Checker();
            Env.Feed("not a version");
            lock (Env.Balloons) Env.Balloons.Clear();
            checker.Invoke((Action)(() =>
            {
                // A one-second gap between checks; the two-second sleep gives at least one check
                // against the unreadable feed.
                checker.checkTimeGap = 1000;
                checker.CheckUpdateRunAsync();
            }));
            System.Threading.Thread.Sleep(2000);
            Env.Feed("9.0.0.0");
            try
            {
                // A balloon for the valid newer version afterwards shows that the failure did not
                // end the checks.
                Assert.NotNull(Env.Balloon(Title("NotificationTitle")));
            }
            finally
            {
                Env.Feed("1.0.0.0");
            }
        }

        [Theory]
        [InlineData("1.0.0.0", "GuardianForWindows")]
        [InlineData("0.9.0.0", "GuardianForWindows")]
        [InlineData("9.0.0.0", "SomethingElse")]
        public void C2_NoNewerVersionShowsNoUpdateBalloon(string version, string root)
        {
            Checker();
            Env.Feed(version, root);
            Snooze();
            // The local-server balloon shows that a round of checks ran, so the missing update
            // balloon is not just a round that had not happened yet.
            Assert.NotNull(Env.Balloon(Title("NotificationLocalServerFailed")));
            Assert.Null(Env.Balloon(Title("NotificationTitle"), 3));
        }

        [Fact]
        public void C3_ALocalServerThatIsNotRunningShowsABalloon()
        {
            Checker();
            Snooze();
            // Element [1] of the recorded balloon is its text.
            Assert.Equal(Title("NotificationLocalServerContext"), Env.Balloon(Title("NotificationLocalServerFailed"))[1]);
        }

        [Fact]
        public void C4_APolledPasswordNoticeShowsABalloonOnlyWhenAChangeIsNeeded()
        {
            Checker();
            // The account's password is "right", the same password the token below encrypts.
            Env.Accounts("c4user", "right");
            var attempt = new JObject
            {
                ["path"] = "/passwordLoginAttempt", ["domain"] = Env.Domain, ["userId"] = "c4user", ["displayName"] = "", ["guardianId"] = "alice",
                ["token"] = GuardianUpdateChecker.AES256.Encrypt(Env.Domain, "c4user", "right")
            };
            Env.Ask(new JObject { ["path"] = "/addUser", ["domain"] = Env.Domain, ["userId"] = "c4user", ["displayName"] = "", ["guardianId"] = "alice", ["token"] = attempt["token"] });
            // With the right password no notice is shown.
            Env.Ask(attempt);
            Snooze();
            Assert.NotNull(Env.Balloon(Title("NotificationLocalServerFailed")));
            Assert.Null(Env.Balloon(Title("NotificationWrongPassword"), 3));

            // The account now has another password while the token still encrypts "right", so the
            // attempt needs a change and the balloon names the user.
            Env.Accounts("c4user", "changed");
            Env.Ask(attempt);
            Snooze();
            Assert.Contains("c4user", Env.Balloon(Title("NotificationWrongPassword"))[1]);

            // A pushed notice without a user is passed over; the next one still shows.
            using (var push = new NetMQ.Sockets.RequestSocket(Env.Config["UpdateChecker"]["Basic"]["UpdaterRespAddress"].ToString()))
            {
                // A notice with no user; the reply shows it was received.
                NetMQ.OutgoingSocketExtensions.SendFrame(push, new JObject { ["rcod"] = 0, ["data"] = new JObject() }.ToString());
                Assert.True(NetMQ.ReceivingSocketExtensions.TryReceiveFrameString(push, TimeSpan.FromSeconds(10), out _));
            }
            lock (Env.Balloons) Env.Balloons.Clear();
            Env.Ask(attempt);
            // The next attempt must still show its balloon within 3 seconds.
            Assert.Contains("c4user", Env.Balloon(Title("NotificationWrongPassword"), 3)[1]);
        }
    }
}
