/*
 * Drives the MFAUtils program in two ways. It runs in this process through Env.RunMain, with its
 * WinForms forms inspected and clicked via private fields on their UI thread. It also runs as a
 * separate process on its own X display, found and clicked with xdotool. The local server and
 * Env.Service answer it: Env.Phone picks who scans, and results are read back through Env.Ask.
 * Tests that change the phone, the config file or the service put them back afterwards, mostly in
 * finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework.Controls;
using MFAUtils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class MFAUtilsTests
    {
        /// <summary>
        /// QRCodeForm serves only to locate the MFAUtils assembly.
        /// </summary>
        private static Assembly Utils => typeof(QRCodeForm).Assembly;

        /// <summary>
        /// Snapshots the open forms of type T before starting Main, so the form returned is a new
        /// one and not one left by an earlier test.
        /// </summary>
        private static T Open<T>(params string[] args) where T : Form
        {
            UpdateCheckerTests.Checker();
            var before = Application.OpenForms.OfType<T>().ToList();
            Env.RunMain(Utils, args);
            return Env.Wait(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => !before.Contains(f)));
        }

        /// <summary>
        /// The message window the form shows, as (title, text) once it is up; then it is closed.
        /// </summary>
        private static string[] Message(double seconds = 20)
        {
            var box = Env.Wait(() => Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault(f => f.Visible), seconds);
            if (box == null) return null;
            // Labels are read through Invoke on the box's own UI thread, as WinForms requires;
            // FormTitle and InfoContx give title and text.
            var shown = (string[])box.Invoke((Func<string[]>)(() => new[] { Env.Field<Label>(box, "FormTitle").Text, Env.Field<Label>(box, "InfoContx").Text }));
            box.Invoke((Action)box.Close);
            return shown;
        }

        /// <summary>
        /// Reads the English string of that name from a non-public static resource property, so
        /// tests match what MFAUtils shows without copying its text.
        /// </summary>
        private static string EN(string name) => (string)Utils.GetType("MFAUtils.Resources.EN").GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        private static bool Closed(Form form, double seconds = 20) => Env.Wait(() => form.IsDisposed, seconds);

        [Fact]
        public void Q1_ThePlaceholderQrCodeIsDrawnOnTheScreen()
        {
            var form = Open<QRCodeForm>();
            // Env.DrawnCode reads the QR code off the picture box, and the placeholder must decode
            // to the fixed address asserted here.
            Assert.Equal("https://www.google.com", Env.DrawnCode(Env.Field<PictureBox>(form, "QRCodeBoxOuter")));
            // The click runs on the form's thread, and cancel must close and dispose the form.
            form.Invoke((Action)(() => Env.Field<Button>(form, "CancelQR").PerformClick()));
            Assert.True(Closed(form));
        }

        /// <summary>
        /// Runs MFAUtils as its own process on a screen of its own while the check runs.
        /// </summary>
        private static bool Run(Func<Process, bool> check, params string[] args)
        {
            // The screen on display :78 exists before the process starts, since DISPLAY below
            // sends the program's windows there.
            var screen = Env.Screen(":78");
            Process utils = null;
            try
            {
                // UseShellExecute false is required for the EnvironmentVariables and the output
                // redirection to take effect.
                var start = new ProcessStartInfo(Path.Combine(Env.Home, "guardian-run"), Path.Combine(Env.Home, "MFAUtils.exe") + " " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true };
                start.EnvironmentVariables["DISPLAY"] = ":78";
                utils = Process.Start(start);
                // Output is drained in the background and never awaited, so a full pipe cannot
                // stall the program.
                utils.StandardOutput.ReadToEndAsync();
                return check(utils);
            }
            finally
            {
                try
                {
                    // Kills only a process still running; the catch covers one that exits between
                    // the check and the kill.
                    if (utils != null && !utils.HasExited) utils.Kill();
                }
                catch (InvalidOperationException)
                {
                    // it ended by itself meanwhile
                }
                // Reaped before the next test starts a screen on the same display: a screen not yet
                // reaped still holds the display's lock, and the new one would end at once.
                screen.Kill();
                screen.WaitForExit();
            }
        }

        /// <summary>
        /// xdotool on that screen; its output, or null when it did not end within the time.
        /// </summary>
        private static string Xdotool(string arguments, double seconds = 20) => Env.Xdotool(arguments, ":78", seconds);

        /// <summary>
        /// The window showing exactly this text (a control's window carries its text).
        /// </summary>
        private static string Window(string text, double seconds = 20) => Xdotool("search --sync --name \"^" + text + "$\"", seconds)?.Split('\n')[0];

        /// <summary>
        /// True when a window with that exact text appears within the given seconds; the program is
        /// killed afterwards either way.
        /// </summary>
        private static bool ShowsText(string text, double seconds, params string[] args) => Run(utils => Window(text, seconds) != null, args);

        [Fact]
        public void Q2_AScannedCodeIsReportedToTheLocalServer()
        {
            Env.Phone("alice");
            // q2user is linked to alice, the scanner, so the reported result can be looked up by
            // alice.
            Env.Ask(new JObject { ["path"] = "/addUser", ["domain"] = Env.Domain, ["userId"] = "q2user", ["displayName"] = "", ["guardianId"] = "alice", ["token"] = "q2token" });
            // With PROVIDER, the program must end on its own within 20 seconds after the scan.
            Assert.True(Run(utils => utils.WaitForExit(20000), "PROVIDER"));
            // The result may reach the local server only after the program ends, so /getMFAResult
            // is asked repeatedly for up to 10 seconds until rcod is 258, and that reply is kept.
            var reply = Env.Wait(() => Env.Ask(new JObject { ["path"] = "/getMFAResult", ["domain"] = Env.Domain, ["userId"] = "q2user", ["guardianId"] = "alice" }) is JObject r && (int)r["rcod"] == 258 ? r : null, 10);
            Assert.Equal("q2token", (string)reply["data"]["token"]);
        }

        [Theory]
        [InlineData("erin", "ErrorTimeout")]
        [InlineData("dave", "DefaultFailed")]
        public void Q2_AnExpiredOrFailedScanShowsItsMessage(string scanner, string message)
        {
            Env.LocalServer();
            Env.Phone(scanner);
            try
            {
                // erin's scan must give the timeout text and dave's the failure text, each as a
                // window of exactly that text.
                Assert.True(ShowsText(EN(message), 20, "PROVIDER"));
            }
            finally
            {
                Env.Phone("alice");
            }
        }

        [Fact]
        public void Q2_ACodeNobodyScansTimesOut()
        {
            Env.LocalServer();
            Env.Phone("");
            // The original text is kept so finally can write the file back unchanged.
            string configPath = Path.Combine(Env.Home, "config.json"), config = File.ReadAllText(configPath);
            var shorter = JObject.Parse(config);
            // A shorter QRAuthTimeout lets the timeout text appear within the 20 seconds ShowsText
            // waits.
            shorter["MFAUtils"]["Basic"]["QRAuthTimeout"] = "3000";
            File.WriteAllText(configPath, shorter.ToString());
            try
            {
                Assert.True(ShowsText(EN("ErrorTimeout"), 20, "PROVIDER"));
            }
            finally
            {
                File.WriteAllText(configPath, config);
                Env.Phone("alice");
            }
        }

        [Fact]
        public void Q2_NoConnectionToTheServiceShowsItsMessage()
        {
            Env.LocalServer();
            Env.Service.Stop();
            try
            {
                Assert.True(ShowsText(EN("ErrorNoInternet"), 20, "PROVIDER"));
            }
            finally
            {
                // A new Service on the same port, phone file and feed folder is started, so later
                // tests reach the service again.
                Env.Service = new GuardianServer.Service(Env.Service.Port, Env.PhoneFile, Env.FeedDir);
                Env.Service.Start();
            }
        }

        [Fact]
        public void Q2_CancelDeletesThePendingRequest()
        {
            Env.Phone("erin");
            var form = Open<QRCodeForm>("PROVIDER");
            // The request is matched by the form's private qrId; Env.Wait polls because it exists
            // only once the form has asked the service.
            var request = Env.Wait(() => Env.Service.Requests.Values.FirstOrDefault(r => r.QrId != null && r.QrId == Env.Field<string>(form, "qrId")));
            Assert.NotNull(request);
            form.Invoke((Action)(() => Env.Field<Button>(form, "CancelQR").PerformClick()));
            Assert.True(Closed(form));
            // Cancel must mark the service's pending request as REQUESTCANCEL.
            Assert.Equal("REQUESTCANCEL", request.Status);
            Env.Phone("alice");
        }

        [Fact]
        public void Q3_SixDigitsPassTheCheckAndAnEmptyBoxDoesNot()
        {
            var form = Open<OTPForm>("OTP");
            for (int i = 0; i < 6; i++)
            {
                string digit = (i + 1).ToString();
                var box = Env.Field<TextBox>(form, "OTP" + i);
                // Invoke runs synchronously, so the lambda sees this iteration's i. OTP0 to OTP4
                // get 1 to 5, and OTP5 stays empty.
                form.Invoke((Action)(() => box.Text = i == 5 ? "" : digit));
            }
            // An empty box fails the number check. Filling OTP5 with 6 then makes the six digits
            // pass.
            Assert.Contains("not a number", OtpCheck(form));
            form.Invoke((Action)(() => Env.Field<TextBox>(form, "OTP5").Text = "6"));
            Assert.Contains("CONGRATS", OtpCheck(form));
            form.Invoke((Action)form.Close);
        }

        private static string OtpCheck(OTPForm form)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            // BeginInvoke queues the click without waiting for its handler, which opens the result
            // window; if that window is modal, Invoke would not return until it closed.
            form.BeginInvoke((Action)(() => Env.Field<Button>(form, "btnYes").PerformClick()));
            var box = Env.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f)));
            // The result form is the one not open before the click. Its message is taken from all
            // its private string fields joined by spaces, not from a control.
            string text = string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
            box.Invoke((Action)box.Close);
            return text;
        }

        [Fact]
        public void Q4_TheChosenGuardianIdIsApprovedByPhoneAndReported()
        {
            Env.Ask(new JObject { ["path"] = "/addUser", ["domain"] = Env.Domain, ["userId"] = "q4user", ["displayName"] = "", ["guardianId"] = "alice", ["token"] = "q4token" });
            Env.Ask(new JObject { ["path"] = "/addUser", ["domain"] = Env.Domain, ["userId"] = "q4user", ["displayName"] = "", ["guardianId"] = "bob", ["token"] = "q4token" });
            // With alice and bob both linked, /reqAndAuthN answers 0 and leaves the choice of id
            // to MFAUtils.
            Assert.Equal(0, (int)Env.Ask(new JObject { ["path"] = "/reqAndAuthN", ["domain"] = Env.Domain, ["userId"] = "q4user" })["rcod"]);

            Assert.True(Run(utils =>
            {
                // Each id must show as a window of its own.
                Assert.NotNull(Window("alice"));
                string bob = Window("bob");
                System.Threading.Thread.Sleep(1000);
                // After a one-second pause, xdotool clicks 10,10 inside bob's window, choosing
                // bob.
                Xdotool("mousemove --window " + bob + " 10 10 click 1");
                // Choosing bob must let the phone approve and the program end within 20 seconds.
                return utils.WaitForExit(20000);
            }, "GUARDIANID"));
            // The result is then found under guardian id bob with rcod 258.
            var reply = Env.Ask(new JObject { ["path"] = "/getMFAResult", ["domain"] = Env.Domain, ["userId"] = "q4user", ["guardianId"] = "bob" });
            Assert.Equal(258, (int)reply["rcod"]);
        }
    }
}
