/*
 * Shows one user's profile and two paged grids, one of events and one of authentication history,
 * with all data fetched from the shared GServer instance. The constructor decides whose data to
 * show and sets isLegitAdmin; that flag then picks the tab title and which server endpoints fill
 * the grids. Each grid is filled through BindGrid, which dispatches to a Prepare method. That
 * method fetches one page, sizes the DataSet table and writes its rows. It also rebuilds that
 * grid's pager, whose buttons call BindGrid again with the page they carry. A failed lookup of
 * another user returns from the constructor early, so nothing after it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GuardianManager.Properties;
using NLog;
using MetroFramework;
using MetroFramework.Forms;

using Newtonsoft.Json.Linq;
using GuardianManager.Resources.Localization;
using Newtonsoft.Json;
using static System.Convert;

namespace GuardianManager
{
    public partial class frmUserDetails : MetroForm
    {

        #region Data members

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Single server connection shared with the rest of the program; every profile, event and
        /// history request goes through it.
        /// </summary>
        private GServer server = GServer.GetInstance();

        /// <summary>
        /// Exactly "KOREAN" selects the Korean resource strings; any other value, null included,
        /// falls through to English. The value is also passed to CodeUtils so that code-to-text
        /// conversion follows the same language.
        /// </summary>
        public string languageSelected;

        /// <summary>
        /// Key of the user being shown; only the admin endpoints receive it, while the "my"
        /// endpoints rely on the server's current user.
        /// </summary>
        private string selectedUserKey;

        /// <summary>
        /// Holds the raw items of the most recent non-empty page from either grid; both Prepare
        /// methods overwrite it, so it reflects whichever ran last.
        /// </summary>
        public JArray eventDetailArr;

        /// <summary>
        /// True only when the key belongs to another user and the detail lookup returned rtCode
        /// "0". It makes both grids use the per-user endpoints and gives the first tab the admin
        /// title.
        /// </summary>
        public bool isLegitAdmin;

        //=================
        // Pager parameters
        //=================

        private int listPageSize = 4;

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters here: the fields must be set before the lookups, and isLegitAdmin must be
        /// decided before SyncLanguage and BindGrid read it.
        /// </summary>
        public frmUserDetails(string userKey, string langSelected)
        {

            // This call is required by the designer.
            this.InitializeComponent();
            this.languageSelected = langSelected;
            this.selectedUserKey = userKey;
            
            // Labels
            this.labelMainUserID.Text = userKey;
            // Overrides the designer's SelectedIndex of 2 so the form opens on the first tab.
            this.mainTabCtrl.SelectedIndex = 0;

            this.Icon = global::GuardianManager.Properties.Resources.new_icon;

            // check if provided GUID is the current user's
            JObject result;
            // Upper-casing both sides makes the key match the current user's GuardianID regardless
            // of letter case.
            if (userKey.ToUpper() == server.GuardianID.ToUpper())
            {
                // The current user's own info comes from the server's cached MeInfo, with no extra
                // request, and the "my" endpoints are used for the grids.
                result = server.MeInfo;
                this.isLegitAdmin = false;
            }
            else
            {
                result = this.GetUserDetail();
                // Indexing "rtCode" directly assumes the response always carries it; a missing key
                // would throw at ToString.
                var thisRtCode = result["rtCode"].ToString();
                if (thisRtCode != "0")
                {
                    // this user is NOT a legit admin
                    log.Error("User " + userKey + " is not authorized rtCode: " + result["rtCode"].ToString());
                    this.isLegitAdmin = false;
                    // Returning here skips InitUserDetail, SyncLanguage and both BindGrid calls,
                    // so the form keeps its designer text and its grids stay unfilled.
                    return;
                }

                this.isLegitAdmin = true;
            }
            this.InitUserDetail(result);
            this.SyncLanguage();

            // Page numbers are one-based here; the Prepare methods subtract one before calling the
            // server.
            BindGrid(1, this.dataSet, TableName.EventManager);
            BindGrid(1, this.dataSet, TableName.AuthHistory);

            // Redesign
            this.mainTabCtrl.SizeMode = TabSizeMode.Fixed;
            // Replaces the designer's ItemSize height of 35 with 40; SizeMode must be Fixed for
            // ItemSize to apply to every tab.
            this.mainTabCtrl.ItemSize = new Size(100, 40);
        }

        #endregion

        #region Super Admin Starts

        private JObject GetUserDetail()
        {
            return server.GetUserDetail(this.selectedUserKey);
        }

        #endregion

        #region Main User Details

        /// <summary>
        /// Headers are set by column index, so they depend on the designer's column order: No,
        /// Category, Type, Comment, Date for events and No, Date, Result, Content, IP for history.
        /// </summary>
        private void SyncLanguage()
        {
            if (this.languageSelected == "KOREAN")
            {
                if (this.isLegitAdmin)
                {
                    this.mainTabCtrl.TabPages[0].Text = UserDetailKR.TabMyInfoAdmin;
                }
                else
                {
                    this.mainTabCtrl.TabPages[0].Text = UserDetailKR.TabMyInfoMyInfo;
                }
                this.mainTabCtrl.TabPages[1].Text = UserDetailKR.TabEvent;
                this.mainTabCtrl.TabPages[2].Text = UserDetailKR.TabAuthHistory;


                // Grid EventManager
                this.gridEventMgr.Columns[0].HeaderCell.Value = UserDetailKR.EventNo;
                this.gridEventMgr.Columns[1].HeaderCell.Value = UserDetailKR.EventCategory;
                this.gridEventMgr.Columns[2].HeaderCell.Value = UserDetailKR.EventEventCategory;
                this.gridEventMgr.Columns[3].HeaderCell.Value = UserDetailKR.EventContent;
                this.gridEventMgr.Columns[4].HeaderCell.Value = UserDetailKR.EventDate;


                this.gridAuthHistory.Columns[0].HeaderCell.Value = UserDetailKR.AuthHistoryNo;
                this.gridAuthHistory.Columns[1].HeaderCell.Value = UserDetailKR.AuthHistoryDate;
                this.gridAuthHistory.Columns[2].HeaderCell.Value = UserDetailKR.AuthHistoryResult;
                this.gridAuthHistory.Columns[3].HeaderCell.Value = UserDetailKR.AuthHistoryContent;
                this.gridAuthHistory.Columns[4].HeaderCell.Value = UserDetailKR.AuthHistoryIP;


                // label
                this.NameLabel.Text = UserDetailKR.InfoName;
                this.EmailLabel.Text = UserDetailKR.InfoEmail;
                this.PhoneLabel.Text = UserDetailKR.InfoPhone;
            }
            else
            {
                if (this.isLegitAdmin)
                {
                    this.mainTabCtrl.TabPages[0].Text = UserDetailEN.TabMyInfoAdmin;
                }
                else
                {
                    this.mainTabCtrl.TabPages[0].Text = UserDetailEN.TabMyInfoMyInfo;
                }
                this.mainTabCtrl.TabPages[1].Text = UserDetailEN.TabEvent;
                this.mainTabCtrl.TabPages[2].Text = UserDetailEN.TabAuthHistory;


                // Grid EventManager
                this.gridEventMgr.Columns[0].HeaderCell.Value = UserDetailEN.EventNo;
                this.gridEventMgr.Columns[1].HeaderCell.Value = UserDetailEN.EventCategory;
                this.gridEventMgr.Columns[2].HeaderCell.Value = UserDetailEN.EventEventCategory;
                this.gridEventMgr.Columns[3].HeaderCell.Value = UserDetailEN.EventContent;
                this.gridEventMgr.Columns[4].HeaderCell.Value = UserDetailEN.EventDate;


                this.gridAuthHistory.Columns[0].HeaderCell.Value = UserDetailEN.AuthHistoryNo;
                this.gridAuthHistory.Columns[1].HeaderCell.Value = UserDetailEN.AuthHistoryDate;
                this.gridAuthHistory.Columns[2].HeaderCell.Value = UserDetailEN.AuthHistoryResult;
                this.gridAuthHistory.Columns[3].HeaderCell.Value = UserDetailEN.AuthHistoryContent;
                this.gridAuthHistory.Columns[4].HeaderCell.Value = UserDetailEN.AuthHistoryIP;

                // label
                this.NameLabel.Text = UserDetailEN.InfoName;
                this.EmailLabel.Text = UserDetailEN.InfoEmail;
                this.PhoneLabel.Text = UserDetailEN.InfoPhone;
            }
        }

        private void InitUserDetail(JObject result)
        {
            // Fields are filled only on rtCode "0"; otherwise the labels keep the designer's
            // sample text. A missing name or email key shows "-".
            if (result["rtCode"].ToString() == "0")
            {
                this.NameLabelVal.Text = result["data"]["name"] != null ? result["data"]["name"].ToString() : "-";
                this.EmailLabelVal.Text = result["data"]["email"] != null ? result["data"]["email"].ToString() : "-";
                // A phone number of two characters or more goes through WritePhoneNumber, which
                // throws on fewer; a shorter one shows "-".
                this.PhoneLabelVal.Text = result["data"]["phoneNum"]?.ToString().Length >= 2 ? WritePhoneNumber(result["data"]["phoneNum"].ToString()) : "-";
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The first two characters form the prefix and the rest is split into groups of four from
        /// the right. Example: "821012345678" becomes "+82) " followed by "10-1234-5678".
        /// </summary>
        private string WritePhoneNumber(string num)
        {
            // Add ) and space
            string result = "+" + num.Substring(0, 2) + ") ";
            string tempResult = "";
            string res;

            // Walks from the last character down to index 2 and builds the digits reversed. A
            // hyphen goes in before every fourth digit counted from the right, so the example
            // first yields "8765-4321-01".
            for (var i = num.Length - 1; i > 1; i--)
            {
                int y = num.Length - 1 - i;
                // Hyphen on each 4th character
                if (y % 4 == 0 && y != 0)
                {
                    tempResult = tempResult + "-";
                    tempResult += num[i];
                }
                else
                {
                    // Add the remaining numbers 
                    tempResult += num[i];
                }
            }
            // Reverse the string with for loop
            res = "";
            // Reversing the built string restores reading order, turning "8765-4321-01" into
            // "10-1234-5678".
            for (var i = tempResult.Length - 1; i > -1; i--)
            {
                res = res + tempResult[i];
            }

            result += res;


            return result;
        }

        #endregion

        #region Grid
        /// <summary>
        /// Any TableName other than the two handled cases does nothing.
        /// </summary>
        private void BindGrid(int pageIndex, DataSet ds, TableName tn)
        {
            switch (tn)
            {
                case TableName.EventManager:
                    this.PrepareEventGrid(pageIndex, ds, tn);
                    break;
                case TableName.AuthHistory:
                    this.PrepareAuthHistoryGrid(pageIndex, ds, tn);
                    break;
            }
        }
        private void PrepareAuthHistoryGrid(int pageIndex, DataSet ds, TableName tn)
        {
            //============================
            // Fill Result List & Pagenav
            //============================
            JObject result = new JObject();

            // This is for cloned 
            JArray cloneResList = new JArray();

            // Getting result differently based on Legit or Normal User
            if (this.isLegitAdmin)
            {
                // The server takes a zero-based page, so UI page 1 is sent as 0.
                result = server.GetUserAuthHistory(pageIndex - 1, this.listPageSize, this.selectedUserKey);
            }
            else
            {
                result = server.GetMyAuthHistoryList(pageIndex - 1, this.listPageSize);
            }


            // Items are copied only when the response has more than one top-level property.
            // Otherwise the page is treated as empty, although "page" is still read below.
            if (result.Count > 1)
            {
                foreach (var item in result["data"])
                {
                    cloneResList.Add(item);
                }
            }

            // The loop below writes Rows[i] for each item, so the table must hold at least
            // cloneResList.Count rows after this call.
            DBUtils.InitEmptyTable(cloneResList.Count(), ds, tn);

            int totalElem = Convert.ToInt32(result["page"]["totalElements"]);
            // Rebuilds the history pager from the total count; each of its buttons routes to
            // AuthHistory_Page_Click.
            UIUtils.PopulatePager(totalElem, pageIndex, this.listPageSize, this.AuthHistory_Page_Click, this.authHistoryPaginationPanel);


            //===========================================
            // Fill Data List from Result List and bind
            //===========================================
            if (cloneResList.Count() > 0)
            {
                this.eventDetailArr = cloneResList;
                // The "No" value counts down across pages: with 10 elements, page 2 and a page
                // size of 4, rows get 10-(4+0)=6, then 5, 4 and 3. Dates go through
                // Convert.ToDateTime and are reformatted, so a value that does not parse throws.
                for (var i = 0; i < cloneResList.Count; i++)
                {
                    //=========
                    // Data
                    //=========
                    JObject jo = new JObject
                    {
                        ["regDt"] = cloneResList[i]["regDt"] != null ? Convert.ToDateTime(cloneResList[i]["regDt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") : "-",
                        ["status"] = cloneResList[i]["status"] != null ? cloneResList[i]["status"].ToString() : "-",
                        ["content"] = cloneResList[i]["content"] != null ? cloneResList[i]["content"].ToString() : "-",
                        ["connectIp"] = cloneResList[i]["connectIp"] != null ? cloneResList[i]["connectIp"].ToString() : "-",
                        ["clientName"] = cloneResList[i]["clientName"] != null ? cloneResList[i]["clientName"].ToString() : "-"
                    };


                    // Replaces the raw status code with display text in the selected language; a
                    // missing status arrives here as "-".
                    jo["status"] = CodeUtils.AuthResCode2str(jo["status"].ToString(), this.languageSelected);


                    //=========
                    // Bind
                    //=========
                    this.dataSet.AuthHistory.Rows[i].ItemArray =
                        new object[] { (totalElem - ((pageIndex - 1) * this.listPageSize + i)).ToString(), jo["regDt"].ToString(), jo["status"].ToString(), jo["content"].ToString(), jo["connectIp"].ToString(), jo["clientName"].ToString() };
                }
            }
        }

        private void PrepareEventGrid(int pageIndex, DataSet ds, TableName tn)
        {
            //============================
            // Fill Result List & Pagenav
            //============================
            JObject result = new JObject();

            // This is for cloned 
            JArray cloneResList = new JArray();

            // Getting result differently based on Legit or Normal User
            if (this.isLegitAdmin)
            {
                // Same split as the history grid: the per-user event list for an admin view, and
                // the current user's own list otherwise, each with a zero-based page.
                result = server.GetUserEventList(pageIndex - 1, this.listPageSize, this.selectedUserKey);
            }
            else
            {
                result = server.GetMyEventList(pageIndex - 1, this.listPageSize);
            }

            if (result.Count > 1)
            {
                foreach (var item in result["data"])
                {
                    cloneResList.Add(item);
                }
            }

            // The table is sized to this page's item count before rows are written by index below.
            DBUtils.InitEmptyTable(cloneResList.Count(), ds, tn);

            int totalElem = Convert.ToInt32(result["page"]["totalElements"]);
            // Rebuilds the event pager; its buttons route to Event_Page_Click, which passes the
            // page back through BindGrid.
            UIUtils.PopulatePager(totalElem, pageIndex, this.listPageSize, this.Event_Page_Click, this.eventPaginationPanel);


            //===========================================
            // Fill Data List from Result List and bind
            //===========================================
            if (cloneResList.Count() > 0)
            {
                this.eventDetailArr = cloneResList;
                for (var i = 0; i < cloneResList.Count; i++)
                {
                    //=========
                    // Data
                    //=========
                    JObject jo = new JObject
                    {
                        ["regDt"] = cloneResList[i]["regDt"] != null ? Convert.ToDateTime(cloneResList[i]["regDt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") : "-",
                        ["category"] = cloneResList[i]["category"] != null ? cloneResList[i]["category"].ToString() : "-",
                        ["type"] = cloneResList[i]["type"] != null ? cloneResList[i]["type"].ToString() : "-",
                        ["comment"] = cloneResList[i]["comment"] != null ? cloneResList[i]["comment"].ToString() : "-",
                    };
                    // Category and type codes become localized text. A missing field arrives as
                    // "-" and is passed to the converter as is.
                    jo["category"] = CodeUtils.EventCategoryCode2str(jo["category"].ToString(), this.languageSelected);
                    // The row below is written as No, category, type, comment and date, matching
                    // the event grid's column order.
                    jo["type"] = CodeUtils.EventEventTypeCode2str(jo["type"].ToString(), this.languageSelected);


                    //=========
                    // Bind
                    //=========
                    this.dataSet.EventManager.Rows[i].ItemArray =
                        new object[] { (totalElem - ((pageIndex - 1) * this.listPageSize + i)).ToString(), jo["category"].ToString(), jo["type"].ToString(), jo["comment"].ToString(), jo["regDt"].ToString() };
                }
            }
        }
        #endregion


        #region Pager

        private void Event_Page_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // The pager stores each button's page number in its Name, so int.Parse throws if a
            // button is named otherwise.
            int pageIndex = int.Parse(btn.Name);
            this.BindGrid(pageIndex, this.dataSet, TableName.EventManager);
        }

        private void AuthHistory_Page_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Same contract as the event pager: the Name is parsed as a one-based page and only
            // the history grid is rebound.
            int pageIndex = int.Parse(btn.Name);
            this.BindGrid(pageIndex, this.dataSet, TableName.AuthHistory);
        }
        #endregion
    }
}
