/*
 * Lets the user edit the GuardianHostAddress value under Common in config.json, found beside the
 * executable, and then apply it. The constructor loads the file into configObj and shows the
 * current value, and the button handler writes the edited object back. The handler then kills any
 * GuardianLocalServerSrvc processes, starts that service again and restarts the app.
 */
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace GuardianManager
{
  public class ChangeServer : Form
  {
    private string configLoc;

    private JObject configObj;
    private IContainer components = null;
    private TextBox InputAddress;
    private MetroButton changeButton;
    private Label TitleLabel;

    public ChangeServer()
    {
      InitializeComponent();
      configLoc = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.json");
      configObj = JObject.Parse(File.ReadAllText(configLoc));
      // Throws if Common or GuardianHostAddress is missing.
      InputAddress.Text = configObj["Common"]["GuardianHostAddress"].ToString();
    }

    private void changeButton_Click(object sender, EventArgs e)
    {
      // Only this key changes, and the rest of the parsed config is written back as it was loaded.
      configObj["Common"]["GuardianHostAddress"] = InputAddress.Text;
      // Saved before the service and the app restart, so both start with the new value already on
      // disk.
      File.WriteAllText(configLoc, configObj.ToString());
      foreach (Process p in Process.GetProcessesByName("GuardianLocalServerSrvc"))
        p.Kill();
      // Kill returns without waiting, so this pause gives the old process time to end before the
      // service is started again.
      Thread.Sleep(2000);
      ServiceUtils.StartService("GuardianLocalServerSrvc", 10000);
      Application.Restart();
      // Ends this instance once Restart has launched the new one.
      Environment.Exit(0);
    }
    #region UI Setting
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.InputAddress = new System.Windows.Forms.TextBox();
      this.changeButton = new MetroFramework.Controls.MetroButton();
      this.TitleLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // InputAddress
      // 
      this.InputAddress.Location = new System.Drawing.Point(12, 31);
      this.InputAddress.Name = "InputAddress";
      this.InputAddress.Size = new System.Drawing.Size(187, 21);
      this.InputAddress.TabIndex = 0;
      this.InputAddress.Text = "https://";
      // 
      // changeButton
      // 
      this.changeButton.Location = new System.Drawing.Point(62, 58);
      this.changeButton.Name = "changeButton";
      this.changeButton.Size = new System.Drawing.Size(75, 23);
      this.changeButton.TabIndex = 1;
      this.changeButton.Text = "Restart";
      this.changeButton.UseSelectable = true;
      this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
      // 
      // TitleLabel
      // 
      this.TitleLabel.AutoSize = true;
      this.TitleLabel.Location = new System.Drawing.Point(12, 16);
      this.TitleLabel.Name = "TitleLabel";
      this.TitleLabel.Size = new System.Drawing.Size(189, 12);
      this.TitleLabel.TabIndex = 2;
      this.TitleLabel.Text = "Please input your desired server";
      // 
      // ChangeServer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(211, 93);
      this.Controls.Add(this.TitleLabel);
      this.Controls.Add(this.changeButton);
      this.Controls.Add(this.InputAddress);
      this.Name = "ChangeServer";
      this.Text = "Change Server";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
