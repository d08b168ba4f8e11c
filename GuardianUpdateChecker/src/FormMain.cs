/*
 * Runs a window that stays hidden and works from the tray, polling in the background and showing
 * balloon notices. It checks an XML feed for a newer version, checks that a GuardianLocalServer
 * process is running, and makes two password-change queries through GServer. The constructor binds
 * the server, picks Korean or English texts from the UI culture, then starts four loops on pool
 * threads. Three of them wait checkTimeGap between passes, and the snooze menu items change that
 * gap and restart those three. The loops post balloons to the window thread through uiContext and
 * set openGuardianManager, which decides whether a balloon click opens GuardianManager or
 * GuardianUpdater.
 */
using MetroFramework.Forms;
using MetroFramework;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;

namespace GuardianUpdateChecker
{
    public partial class FormMain : MetroForm
    {
        /// <summary>
        /// Set by syncLanguage to "KOREAN" or "ENGLISH"; the loops only compare against "KOREAN",
        /// so any other value, including null, gives English texts.
        /// </summary>
        string LanguageUsed;

        /// <summary>
        /// One source per loop; each start method replaces its field with a new source, and the
        /// snooze handlers cancel the old source first. No handler here cancels ctsPwdResp, so the
        /// reply loop keeps running through every snooze.
        /// </summary>
        private CancellationTokenSource ctsUpdate;
        private CancellationTokenSource ctsHealth;
        private CancellationTokenSource ctsPwd;
        private CancellationTokenSource ctsPwdResp;

        /// <summary>
        /// Delay in milliseconds between loop passes, shared by the update, health and
        /// password-change loops: 3600000 ms is one hour. Snooze overwrites it and cancels the
        /// loops, even while they wait in their delay; the restarted loops run with the new value.
        /// </summary>
        public int checkTimeGap = 3600000;
        /// <summary>
        /// NLog logger named after this class; the loops log each caught exception's message and
        /// stack trace.
        /// </summary>
        public Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Shared GServer instance used by both password loops; it is bound in the constructor
        /// before they start.
        /// </summary>
        private GServer _server = GServer.GetInstance();


        /// <summary>
        /// Set to true by the password loops and to false by the health loop, then read and reset
        /// by BalloonClicked, so the last writer decides which program the next balloon click
        /// opens. The update notice leaves it as it was.
        /// </summary>
        bool openGuardianManager = false;
        /// <summary>
        /// The window's own thread, where Mono's tray shows balloons; the loops run on pool threads.
        /// </summary>
        private SynchronizationContext uiContext;

        private void ShowBalloonTip(int timeout, string tipTitle, string tipText, ToolTipIcon tipIcon)
        {
            // Post queues the call and returns at once, so the calling loop does not wait for the
            // balloon, and its try blocks do not see errors raised while the balloon is shown.
            uiContext.Post(_ => notifyIcon_updater.ShowBalloonTip(timeout, tipTitle, tipText, tipIcon), null);
        }

        public FormMain()
        {
            InitializeComponent();
            // Captured after InitializeComponent on the thread that builds the form, and before
            // any loop starts, since every loop posts its balloons through it.
            uiContext = SynchronizationContext.Current;

            CultureInfo ci = CultureInfo.CurrentUICulture;

            log.Debug("Update Checker Is Running");
            // Bound before the loops start, because both password loops query _server on their
            // first pass.
            _server.Bind();
            // Called before the loops start so that LanguageUsed is already set when they pick
            // balloon texts.
            syncLanguage(ci.Name);
            // Each start call returns at once; the four loops then run side by side on pool
            // threads, and each runs its first pass without waiting.
            CheckUpdateRunAsync();
            CheckLocalServerHealthAsync();
            CheckPwdAsync();
            CheckPwdAsyncResp();
            // With ShowInTaskbar false and Form_shown hiding the window, the tray icon is the only
            // visible part of the program.
            this.ShowInTaskbar = false;
        }
        public void syncLanguage(string lang)
        {
            // Matches on the upper-cased culture name: "ko-KR" becomes "KO-KR", which contains
            // "KR" and selects Korean, while "en-US" or an empty name selects English. The menu
            // texts set in the designer are replaced in either case.
            if (lang.ToUpper().Contains("KR"))
            {
                this.LanguageUsed = "KOREAN";
                goToGuardianUpdaterToolStripMenuItem.Text = Resources.KR.GotoGuardianUpdater;
                goToGuardianManagerToolStripMenuItem.Text = Resources.KR.GotoGuardianManager;
                exitToolStripMenuItem.Text = Resources.KR.Exit;
                snoozeToolStripMenuItem.Text = Resources.KR.Snooze;
                snoozeaToolStripMenuItem.Text = Resources.KR.Snooze_a;
                snoozebToolStripMenuItem.Text = Resources.KR.Snooze_b;
                snoozecToolStripMenuItem.Text = Resources.KR.Snooze_c;
                snoozedToolStripMenuItem.Text = Resources.KR.Snooze_d;
                snoozeeToolStripMenuItem.Text = Resources.KR.Snooze_e;

            }
            else
            {
                this.LanguageUsed = "ENGLISH";
                goToGuardianUpdaterToolStripMenuItem.Text = Resources.EN.GotoGuardianUpdater;
                goToGuardianManagerToolStripMenuItem.Text = Resources.EN.GotoGuardianManager;
                exitToolStripMenuItem.Text = Resources.EN.Exit;
                snoozeToolStripMenuItem.Text = Resources.EN.Snooze;
                snoozeaToolStripMenuItem.Text = Resources.EN.Snooze_a;
                snoozebToolStripMenuItem.Text = Resources.EN.Snooze_b;
                snoozecToolStripMenuItem.Text = Resources.EN.Snooze_c;
                snoozedToolStripMenuItem.Text = Resources.EN.Snooze_d;
                snoozeeToolStripMenuItem.Text = Resources.EN.Snooze_e;

            }
        }


        /// <summary>
        /// Started once, by the constructor; the snooze handlers neither cancel nor restart this
        /// loop.
        /// </summary>
        private void CheckPwdAsyncResp()
        {
            log.Debug("Run CheckPwd Async Resp");
            ctsPwdResp = new CancellationTokenSource();
            // The token given to Task.Run only keeps the task from starting if it is already
            // cancelled; it does not stop a loop that is already running.
            Task.Run(async () => await CheckPwdRespRoutineTask(ctsPwdResp.Token), ctsPwdResp.Token);
        }
        private async Task CheckPwdRespRoutineTask(CancellationToken ct)
        {
            while (true)
            {
                try
                {
                    // Each pass fetches one notification and shows it without checking its
                    // content. The loop paces itself with this call plus the 1000 ms delay, not
                    // with checkTimeGap. A reply without "userId" makes the indexer return null,
                    // so ToString throws; that notice is logged and the loop goes on.
                    JObject res = _server.PwdChangeNotifResp();
                    if (this.LanguageUsed == "KOREAN")
                    {
                        string tip = Resources.KR.NotificationWrongPasswordContext;
                        tip = tip.Replace("{%user}",res["userId"].ToString());
                        
                        ShowBalloonTip(600, Resources.KR.NotificationWrongPassword, tip, ToolTipIcon.Error);


                    }else
                    {
                        string tip = Resources.EN.NotificationWrongPasswordContext;
                        tip = tip.Replace("{%user}", res["userId"].ToString());
                        ShowBalloonTip(600, Resources.EN.NotificationWrongPassword, tip, ToolTipIcon.Error);

                    }
                    // Makes the next balloon click open GuardianManager.
                    openGuardianManager = true;

                }
                catch (Exception e)
                {
                    log.Error(e.Message);
                    log.Error(e.StackTrace);
                }
                await Task.Delay(1000);

            }
        }
        /// <summary>
        /// Called by the constructor, and again by every snooze handler after it cancels ctsPwd.
        /// </summary>
        public void CheckPwdAsync()
        {
            ctsPwd = new CancellationTokenSource();
            Task.Run(async () => await CheckPwdRoutineTask(ctsPwd.Token), ctsPwd.Token);
        }

        private async Task CheckPwdRoutineTask(CancellationToken ct)
        {
            while(true)
            {
                try
                {
                    // A notice is shown only when the reply has "changeNeeded" whose text,
                    // upper-cased, is "TRUE". A JSON true prints as "True" and a string "true"
                    // prints as "true", so both match. A null reply, or a missing "userId", throws
                    // and is logged.
                    JObject res = _server.PwdChangeNotif();
                    if(res.ContainsKey("changeNeeded"))
                    {
                        if(res["changeNeeded"].ToString().ToUpper()=="TRUE")
                        {
                            if (this.LanguageUsed == "KOREAN")
                            {
                                string tip = Resources.KR.NotificationWrongPasswordContext;
                                // Replace substitutes every "{%user}" in the localized text with
                                // the user id from the reply.
                                tip = tip.Replace("{%user}", res["userId"].ToString());
                                ShowBalloonTip(600, Resources.KR.NotificationWrongPassword, tip, ToolTipIcon.Error);


                            }
                            else
                            {
                                string tip = Resources.EN.NotificationWrongPasswordContext;
                                tip = tip.Replace("{%user}", res["userId"].ToString());
                                ShowBalloonTip(600, Resources.EN.NotificationWrongPassword, tip, ToolTipIcon.Error);

                            }
                            openGuardianManager = true;
                        }
                    }

                }
                catch(Exception e)
                {

                    log.Error(e.Message);
                    log.Error(e.StackTrace);
                }
                // A failed pass is logged and the next one runs after the gap. A loop cancelled
                // by snooze ends here or in its delay, so only the restarted loop runs again.
                ct.ThrowIfCancellationRequested();
                await Task.Delay(this.checkTimeGap, ct);

            }
        }

        public void CheckLocalServerHealthAsync()
        {
            ctsHealth = new CancellationTokenSource();
            Task.Run(async () => await CheckHealthRoutineTask(ctsHealth.Token), ctsHealth.Token);
        }
        private async Task CheckHealthRoutineTask(CancellationToken ct)
        {
            while (true)
            {
                try
                {
                    // Looks the process up by name alone; when no process has that name, the error
                    // balloon is shown.
                    Process[] someprocess = System.Diagnostics.Process.GetProcessesByName("GuardianLocalServer");
                    if (someprocess.Length == 0)
                    {
                        if (this.LanguageUsed == "KOREAN")
                        {
                            ShowBalloonTip(600, Resources.KR.NotificationLocalServerFailed, Resources.KR.NotificationLocalServerContext, ToolTipIcon.Error);

                        }
                        else
                        {
                            ShowBalloonTip(600, Resources.EN.NotificationLocalServerFailed, Resources.EN.NotificationLocalServerContext, ToolTipIcon.Error);

                        }
                        // Clears the flag so a click on this balloon opens GuardianUpdater, even
                        // if a password notice set the flag earlier.
                        openGuardianManager = false;
                    }
                }
                catch (Exception e)
                {
                    log.Error(e.Message);
                    log.Error(e.StackTrace);
                    // Rethrowing ends this loop and faults its task, so the health check stays off
                    // until a snooze handler starts it again.
                    throw;
                }
                ct.ThrowIfCancellationRequested();
                await Task.Delay(this.checkTimeGap, ct);
            }
        }

        /// <summary>
        /// Called by the constructor and again by every snooze handler after it cancels ctsUpdate.
        /// </summary>
        public void CheckUpdateRunAsync()
        {
            ctsUpdate = new CancellationTokenSource();
            Task.Run(async () => await CheckUpdateRoutineTask(ctsUpdate.Token), ctsUpdate.Token);
        }
        private async Task CheckUpdateRoutineTask(CancellationToken ct)
        {
            // Each pass reads the feed and then compares versions outside the try, so a failed
            // read still reaches the comparison, with updatedVersion left null.
            while (true)
            {
                Version updatedVersion = null;
                string downloadLink = "";
                string currentNode = "";
                XmlTextReader _reader = null;
                try
                {
                    // The feed location is GServer.UpdateAddress followed directly by
                    // GServer.XmlDB, joined without a separator.
                    string xmlURL = GServer.UpdateAddress + GServer.XmlDB;

                    _reader = new XmlTextReader(xmlURL);
                    // With no resolver, the reader does not fetch external entities or DTDs that
                    // the feed refers to.
                    _reader.XmlResolver = null;
                    // MoveToContent skips the declaration, comments and whitespace to reach the
                    // root element; any root other than GuardianForWindows leaves both values
                    // unset.
                    _reader.MoveToContent();
                    currentNode = "";
                    if ((_reader.NodeType == XmlNodeType.Element) && (_reader.Name == "GuardianForWindows"))
                    {
                        while (_reader.Read())
                        {
                            // currentNode holds the latest element's name and is not cleared at
                            // end tags. Whitespace between elements is read as Whitespace rather
                            // than Text, so only element text reaches the switch. If "version"
                            // appears twice, the last one wins.
                            if (_reader.NodeType == XmlNodeType.Element) currentNode = _reader.Name;
                            else
                            {
                                if ((_reader.NodeType == XmlNodeType.Text) && (_reader.HasValue))
                                {
                                    switch (currentNode)
                                    {
                                        case "version":
                                            // A malformed version string throws here; the pass
                                            // is logged and the next one runs after the gap.
                                            updatedVersion = new Version(_reader.Value);
                                            break;
                                        case "url":
                                            // downloadLink is read from the feed but not used.
                                            downloadLink = _reader.Value;
                                            break;
                                    }
                                }
                             }
                        }
                    }


                }
                catch (Exception e)
                {
                    log.Error(e.Message);
                    log.Error(e.StackTrace);
                }
                finally
                {
                    // Closing in finally releases the feed stream whether the read worked or
                    // threw.
                    if (_reader != null) _reader.Close();
                }

                Version applicationVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (applicationVersion.CompareTo(updatedVersion) < 0)
                {
                    log.Debug("There is an update");
                    try
                    {
                        if(this.LanguageUsed=="KOREAN")
                        {
                            ShowBalloonTip(600, Resources.KR.NotificationTitle, Resources.KR.Notification, ToolTipIcon.Info);


                        }
                        else
                        {
                            ShowBalloonTip(600, Resources.EN.NotificationTitle, Resources.EN.Notification, ToolTipIcon.Info);

                        }

                    }
                    catch (Exception e)
                    {
                        log.Error(e.Message);
                        log.Error(e.StackTrace);
                    }
                }

                ct.ThrowIfCancellationRequested();
                await Task.Delay(this.checkTimeGap, ct);

            }
        }

        private void FormMain_Move(object sender, EventArgs e)
        {
            // Any move while the window is minimized hides it; a move in normal or maximized state
            // leaves it shown.
            HideAndRun();
        }

        private void HideAndRun()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
            }
        }

        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Starts GuardianManager.exe from this executable's folder; if the file is not there,
            // Process.Start throws in this click handler.
            Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\GuardianManager.exe");
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Application.ExitThread();
            Application.Exit();
            // Environment.Exit(0) ends the process with code 0, which stops the background loops
            // as well as the message loop.
            Environment.Exit(0);
        }

        private void goToGuardianUpdaterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\GuardianUpdater.exe");
        }


        //Snooze Functions// 
        private void minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handles the "10 Min" item: 600000 ms is 10 minutes. The gap is set before the
            // restarts so the new loops read it; each restarted loop runs one pass at once and
            // then waits 10 minutes.
            checkTimeGap = 600000;
            // Cancel ends the old loop at its cancellation check or in its delay, and the new
            // source and loop follow right after it.
            ctsUpdate.Cancel();
            CheckUpdateRunAsync();

            ctsHealth.Cancel();
            CheckLocalServerHealthAsync();

            ctsPwd.Cancel();
            CheckPwdAsync();

        }

        private void secondToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handles the "30 Second" item: 30000 ms is 30 seconds between passes.
            checkTimeGap = 30000;
            ctsUpdate.Cancel();
            CheckUpdateRunAsync();

            ctsHealth.Cancel();
            CheckLocalServerHealthAsync();

            ctsPwd.Cancel();
            CheckPwdAsync();

        }

        private void minToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Handles the "30 Min" item: 1800000 ms is 30 minutes.
            checkTimeGap = 1800000;
            ctsUpdate.Cancel();
            CheckUpdateRunAsync();

            ctsHealth.Cancel();
            CheckLocalServerHealthAsync();

            ctsPwd.Cancel();
            CheckPwdAsync();

        }

        private void hourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handles the "1 Hour" item: 3600000 ms is the starting value, so this undoes an
            // earlier snooze, after one immediate pass of each loop.
            checkTimeGap = 3600000;
            ctsUpdate.Cancel();
            CheckUpdateRunAsync();

            ctsHealth.Cancel();
            CheckLocalServerHealthAsync();

            ctsPwd.Cancel();
            CheckPwdAsync();

        }

        private void hoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handles the "12 Hours" item: 43200000 ms is 12 × 3600000, that is, 12 hours.
            checkTimeGap = 43200000;
            ctsUpdate.Cancel();
            CheckUpdateRunAsync();

            ctsHealth.Cancel();
            CheckLocalServerHealthAsync();

            ctsPwd.Cancel();
            CheckPwdAsync();

        }

        private void Form_shown(object sender, EventArgs e)
        {
            // Runs when the form is first shown: it minimizes and hides the form, so it does not
            // stay on screen.
            this.WindowState = FormWindowState.Minimized;
            Hide();
        }

        private void BalloonClicked(object sender, EventArgs e)
        {
            // True after a password notice, in which case the click opens GuardianManager and
            // resets the flag; otherwise the click opens GuardianUpdater, as after update and
            // health notices.
            if(openGuardianManager)
            {
                openGuardianManager = false;
                Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\GuardianManager.exe");

            }
            else
            {
                Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\GuardianUpdater.exe");

            }
        }

        private void RunUpdater(object sender, EventArgs e)
        {
            Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\GuardianUpdater.exe");
        }
        private void RunManager(object sender, EventArgs e)
        {
            // Wired to a double click on the tray icon.
            Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\GuardianManager.exe");
        }
    }
}
