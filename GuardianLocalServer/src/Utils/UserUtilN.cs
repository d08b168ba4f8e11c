/*
 * Keeps a static GuardianDSNN dataset built from three tables. TB_Account is keyed by domain and
 * user id. TB_GuardianId is keyed by the upper-cased guardian id and keeps its written form.
 * TB_GuardianAcc links guardian ids to accounts. InitAndSyncDB must run first to set DSPath and
 * ds, either creating an empty store, migrating a legacy store through UserUtil, or decrypting the
 * current one. Command handlers read request fields, change the tables and rewrite the whole
 * encrypted dataset to DSPath after every change. PasswordLoginAttempt checks a stored credential
 * against the local machine, updates shared Server flags, and on failure notifies a peer over a
 * NetMQ request socket.
 */
using Newtonsoft.Json.Linq;
using NLog;
using NetMQ;
using System;
using System.Data;
using System.DirectoryServices.AccountManagement;
using System.IO;

namespace GuardianLocalServer.Utils
{
    class UserUtilN
    {
        /// <summary>
        /// Legacy dataset, read only while SyncOldDB migrates it.
        /// </summary>
        private static GuardianDS ds_old = null;
        /// <summary>
        /// Null until InitAndSyncDB runs; every public method dereferences it.
        /// </summary>
        private static GuardianDSNN ds = null;

        /// <summary>
        /// Destination of every EncryptDataSetNN write.
        /// </summary>
        private static string DSPath = "";

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal, e.g.
        /// O'Brien becomes 'O''Brien'. Null stays null, and concatenation then yields the empty
        /// literal ''.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Selects the link rows for the domain and user, and maps each FK_GuardianID to its
        /// WrittenGuardianID. Returns an empty array when there are none; each linked guardian row
        /// is expected to exist.
        /// </summary>
        public static JArray GetRelevantGuardianID(string domain, string userId)
        {
            DataRow[] results = ds.TB_GuardianAcc.Select("FK_Domain = '" + EscapeFilterValue(domain) + "' AND FK_UserID = '" + EscapeFilterValue(userId) + "'");

            JArray JA = new JArray();
            foreach (DataRow row in results)
            {
                string WrittenGuardianID = ds.TB_GuardianId.FindByGuardianID(row["FK_GuardianID"].ToString()).WrittenGuardianID;
                JA.Add(WrittenGuardianID);
            }

            return JA;
        }

        /// <summary>
        /// Only the guardian id is upper-cased, matching how TB_GuardianId keys are stored; domain
        /// and userId must match exactly. Returns null when no link exists.
        /// </summary>
        public static GuardianDSNN.TB_GuardianAccRow GetGuardianAccRow(string domain, string userId, string guardianId)
        {
            return ds.TB_GuardianAcc.FindByFK_GuardianIDFK_DomainFK_UserID(guardianId.ToUpper(), domain, userId);
        }

        /// <summary>
        /// Returns null when no account matches the exact domain and user id.
        /// </summary>
        public static GuardianDSNN.TB_AccountRow GetAccountRow(string domain, string userId)
        {
            return ds.TB_Account.FindByDomainUserID(domain, userId);
        }

        /// <summary>
        /// Returns null when the upper-cased id is not stored.
        /// </summary>
        public static GuardianDSNN.TB_GuardianIdRow GetGuardianRow(string guardianId)
        {
            return ds.TB_GuardianId.FindByGuardianID(guardianId.ToUpper());
        }

        /// <summary>
        /// Copies each legacy Account row into the three tables, reusing guardian and account rows
        /// that already exist. A legacy user listed under two guardian ids therefore ends up with
        /// one account row and two links. The legacy token is stored unchanged.
        /// </summary>
        private static void SyncOldDB()
        {
            ds_old = UserUtil.GetDatabase();
            // With no legacy dataset loaded, ds stays empty.
            if (ds_old == null) return;
            foreach (var oldRow in ds_old.Account)
            {
                string domain = oldRow["Domain"].ToString();
                string userId = oldRow["UserID"].ToString();
                string display_name = oldRow["DisplayName"].ToString();
                string guardianId = oldRow["GuardianID"].ToString();
                string token = oldRow["Token"].ToString();

                GuardianDSNN.TB_GuardianIdRow gidrow = ds.TB_GuardianId.FindByGuardianID(guardianId.ToUpper());
                if (gidrow == null)
                {
                    gidrow = ds.TB_GuardianId.AddTB_GuardianIdRow(guardianId.ToUpper(), guardianId);
                }


                GuardianDSNN.TB_AccountRow arow = ds.TB_Account.FindByDomainUserID(domain, userId);
                if (arow == null)
                {
                    arow = ds.TB_Account.AddTB_AccountRow(domain, userId, display_name, token);
                }

                if (arow != null && gidrow != null)
                {
                    ds.TB_GuardianAcc.AddTB_GuardianAccRow(gidrow, domain, userId);

                    // The whole dataset is encrypted to DSPath after each row, replacing the
                    // legacy file. The file is written once per migrated account.
                    AES256.EncryptDataSetNN(ds, DSPath);

                    LoggingUtils.DebugOnBoth(@"User Added from synchronization", LoggingUtils.LogLevel.INFO);
                    LoggingUtils.DebugOnBoth("User added:\nDomain: " + domain + " User Id : " + userId + " Display Name : " + display_name + " Guardian Id " + guardianId, LoggingUtils.LogLevel.DEBUG);
                }
            }
        }

        /// <summary>
        /// Chooses one of three start paths, and sets DSPath and ds for all later calls.
        /// </summary>
        public static void InitAndSyncDB(string dSPath)
        {
            DSPath = dSPath;

            LoggingUtils.DebugOnBoth("Check the Existing DSPath", LoggingUtils.LogLevel.DEBUG);
            if (!File.Exists(DSPath))
            {
                // A missing file is created empty and paired with an empty in-memory dataset;
                // nothing is encrypted into it until the first change.
                FileStream fs = File.Create(DSPath);
                fs.Close();
                LoggingUtils.DebugOnBoth(@"Created new file on : " + DSPath, LoggingUtils.LogLevel.DEBUG);
                ds = new GuardianDSNN();
            }
            else
            {
                LoggingUtils.DebugOnBoth(@"Created already exist on : " + DSPath, LoggingUtils.LogLevel.DEBUG);
                //use this for synchronization
                if (UserUtil.TestDB(dSPath))
                {
                    LoggingUtils.DebugOnBoth(@"Old DB detected, preparing to Synchronize", LoggingUtils.LogLevel.INFO);
                    ds = new GuardianDSNN();
                    SyncOldDB();
                }
                else
                {
                    LoggingUtils.DebugOnBoth(@"Current DB is good, no need to Synchronize", LoggingUtils.LogLevel.INFO);
                    ds = AES256.DecryptDataSetNN(DSPath);
                }
            }
        }
        #region Process Commands
        /// <summary>
        /// Requires the keys domain, userId, displayName, guardianId and token; a missing key makes
        /// ToString throw NullReferenceException. An existing guardian row or account row is
        /// reused, and a reused account keeps its stored display name and token. For example,
        /// adding a known user under a new guardian id creates one guardian row and one link.
        /// </summary>
        public static BaseResult addUser(JObject req)
        {
            string domain = req["domain"].ToString();
            string userId = req["userId"].ToString();
            string displayName = req["displayName"].ToString();
            string guardianId = req["guardianId"].ToString();
            string token = req["token"].ToString();


            GuardianDSNN.TB_GuardianAccRow accRow = ds.TB_GuardianAcc.FindByFK_GuardianIDFK_DomainFK_UserID(guardianId.ToUpper(), domain, userId);
            // The same guardian id (case-insensitively) plus the same domain and user is rejected
            // as a duplicate before anything changes.
            if (accRow != null)
            {
                return new BaseResult
                {
                    rcod = ErrorCode.ACCOUNT_DUPLICATE,
                    data = null
                };

            }

            GuardianDSNN.TB_GuardianIdRow gidrow = ds.TB_GuardianId.FindByGuardianID(guardianId.ToUpper());
            if (gidrow == null)
            {
                gidrow = ds.TB_GuardianId.AddTB_GuardianIdRow(guardianId.ToUpper(), guardianId);
            }


            GuardianDSNN.TB_AccountRow arow = ds.TB_Account.FindByDomainUserID(domain, userId);
            if (arow == null)
            {   
                arow = ds.TB_Account.AddTB_AccountRow(domain, userId, displayName, token);
            }

            
            if(arow != null && gidrow != null)
            {
                accRow = ds.TB_GuardianAcc.AddTB_GuardianAccRow(gidrow, domain, userId);
                
                // The change is persisted before the success result is built, so a throwing write
                // leaves memory changed but returns no result.
                AES256.EncryptDataSetNN(ds, DSPath);


                LoggingUtils.DebugOnBoth(@"User Added", LoggingUtils.LogLevel.INFO);
                LoggingUtils.DebugOnBoth("User added:\nDomain: " + domain + " User Id : " + userId + " Display Name : " + displayName + " Guardian Id " + guardianId, LoggingUtils.LogLevel.DEBUG);

                return new BaseResult
                {
                    rcod = ErrorCode.SUCCESS,
                    data = null
                };

            } else
            {
                return new BaseResult
                {
                    rcod = ErrorCode.ACCOUNT_ADD_FAILED,
                    data = null
                };
            }
        }

        /// <summary>
        /// Removes one guardian-to-account link, then removes the account and the guardian row if
        /// no other link still references them. Returns InvalidRequestData when the link is not
        /// found.
        /// </summary>
        public static BaseResult delUser(JObject req)
        {
            string domain = req["domain"].ToString();
            string userId = req["userId"].ToString();
            string guardianId = req["guardianId"].ToString();


            GuardianDSNN.TB_GuardianAccRow accRow = ds.TB_GuardianAcc.FindByFK_GuardianIDFK_DomainFK_UserID(guardianId.ToUpper(), domain, userId);
            if(accRow != null) {
                // The link is removed first, so the Select calls below count only the remaining
                // links.
                ds.TB_GuardianAcc.RemoveTB_GuardianAccRow(accRow);

                DataRow[] drs = ds.TB_GuardianAcc.Select("FK_Domain = '"+ EscapeFilterValue(domain) + "' AND FK_UserID = '"+ EscapeFilterValue(userId) + "'");
                //Check whether there's another record with the same domain and userID. If the number of rows returned is 0, delete TB_Account
                if (drs.Length == 0)
                {
                    GuardianDSNN.TB_AccountRow Acc = ds.TB_Account.FindByDomainUserID(domain, userId);
                    ds.TB_Account.RemoveTB_AccountRow(Acc);
                    LoggingUtils.DebugOnBoth(@"Account: " + domain + "-" + userId + " is no longer exist on TB_GuardianAcc", LoggingUtils.LogLevel.DEBUG);
                }

                // Upper-cased to match the stored FK_GuardianID values.
                drs = ds.TB_GuardianAcc.Select("FK_GuardianID = '" + EscapeFilterValue(guardianId.ToUpper()) + "'");
                //Check whether there's another record with the same guardian id. If the number of rows returned is 0, delete TB_GuardianId
                if (drs.Length == 0)
                {
                    GuardianDSNN.TB_GuardianIdRow gid = ds.TB_GuardianId.FindByGuardianID(guardianId.ToUpper());
                    ds.TB_GuardianId.RemoveTB_GuardianIdRow(gid);
                    LoggingUtils.DebugOnBoth(@"Account: " + guardianId + " is no longer exist on TB_GuardianId", LoggingUtils.LogLevel.DEBUG);
                }

                AES256.EncryptDataSetNN(ds, DSPath);


                LoggingUtils.DebugOnBoth(@"User deleted" + userId, LoggingUtils.LogLevel.INFO);
                LoggingUtils.DebugOnBoth("User deleted on:\n Domain: " + domain + " User Id : " + userId, LoggingUtils.LogLevel.DEBUG);

                return new BaseResult
                {
                    rcod = ErrorCode.SUCCESS,
                    data = null
                };
            } else
            {
                LoggingUtils.DebugOnBoth(@"Failed to delete user", LoggingUtils.LogLevel.ERROR);

                return new BaseResult
                {
                    rcod = ErrorCode.InvalidRequestData,
                    data = null
                };
            }
        }

        /// <summary>
        /// Updates the display name and token of an existing account; Domain and UserID are written
        /// back with the values used to find it. Guardian links are untouched, and a missing
        /// account gives InvalidRequestData.
        /// </summary>
        public static BaseResult editUser(JObject req)
        {
            string domain = req["domain"].ToString();
            string userId = req["userId"].ToString();
            string displayName = req["displayName"].ToString();
            string token = req["token"].ToString();

            GuardianDSNN.TB_AccountRow arow = ds.TB_Account.FindByDomainUserID(domain, userId);
            if (arow != null)
            {
                arow.Domain = domain;
                arow.UserID = userId;
                arow.DisplayName = displayName;
                arow.Token = token;

                AES256.EncryptDataSetNN(ds, DSPath);


                LoggingUtils.DebugOnBoth(@"User updated", LoggingUtils.LogLevel.INFO);
                LoggingUtils.DebugOnBoth("User updated:\nDomain: " + domain + " User Id : " + userId + " Display Name : " + displayName, LoggingUtils.LogLevel.DEBUG);

                // A successful edit clears the flag set by failed login attempts.
                Server.MustChangePwdUsingManager = false;

                return new BaseResult
                {
                    rcod = ErrorCode.SUCCESS,
                    data = null
                };

            } else
            {
                LoggingUtils.DebugOnBoth(@"Failed to edit user", LoggingUtils.LogLevel.ERROR);

                return new BaseResult
                {
                    rcod = ErrorCode.InvalidRequestData,
                    data = null
                };
            }
        }

        /// <summary>
        /// Produces one entry per link row, so a guardian id linked to two accounts is listed
        /// twice.
        /// </summary>
        public static JObject GetGuardianIDList(JObject req)
        {
            DataRow[] results = ds.TB_GuardianAcc.Select();

            JArray JA = new JArray();
            foreach(DataRow row in results)
            {
                GuardianDSNN.TB_GuardianIdRow gidrow = ds.TB_GuardianId.FindByGuardianID(row["FK_GuardianID"].ToString().ToUpper());
                JObject jo = new JObject
                {
                    { "GuardianID", gidrow["WrittenGuardianID"].ToString() }
                };
                JA.Add(jo);
            }
            JObject resultData = new JObject();
            resultData.Add("guardianId", JA);
            // Builds the JSON text by concatenation and parses it, storing the last signed
            // username under the "remmeberUser" key.
            resultData["remmeberUser"] = JObject.Parse(@"{""name"":""" + Server.last_signed_username + @"""}");
            return resultData;
        }

        /// <summary>
        /// With a guardianId, returns the accounts linked to it, each carrying the written guardian
        /// id. Without one, returns every account and omits GuardianID. Both shapes include Token
        /// and wrap the array under "users".
        /// </summary>
        public static JObject GetRelatedUsers(JObject req)
        {
            string guardianId = req.ContainsKey("guardianId") ? req["guardianId"].ToString() : null;

            JArray JA = new JArray();
            DataRow[] results;
            JObject jo = new JObject();
            if (guardianId != null)
            {
                results = ds.TB_GuardianAcc.Select("FK_GuardianID = '" + EscapeFilterValue(guardianId.ToUpper()) + "'");
                foreach (DataRow row in results)
                {
                    GuardianDSNN.TB_AccountRow arow = ds.TB_Account.FindByDomainUserID(row["FK_Domain"].ToString(), row["FK_UserID"].ToString());
                    // FK_GuardianID is already stored upper-cased, so it is used as the key
                    // unchanged.
                    GuardianDSNN.TB_GuardianIdRow gidrow = ds.TB_GuardianId.FindByGuardianID(row["FK_GuardianID"].ToString());
                    JObject tmp = new JObject
                    {
                        { "Domain", arow["Domain"].ToString() },
                        { "UserID", arow["UserID"].ToString() },
                        { "DisplayName", arow["DisplayName"].ToString() },
                        { "Token", arow["Token"].ToString() },
                        { "GuardianID", gidrow["WrittenGuardianID"].ToString() }
                    };
                    JA.Add(tmp);
                }

                jo = new JObject { { "users", JA } };
            }
            else
            {
                results = ds.TB_Account.Select();
                foreach (DataRow row in results)
                {
                    JObject tmp = new JObject
                    {
                        { "Domain", row["Domain"].ToString() },
                        { "UserID", row["UserID"].ToString() },
                        { "DisplayName", row["DisplayName"].ToString() },
                        { "Token", row["Token"].ToString() },
                    };
                    JA.Add(tmp);
                }

                jo = new JObject { { "users", JA } };
            }

            return jo;
        }

        /// <summary>
        /// Produces one entry per link, so an account linked to two guardian ids appears twice with
        /// different GuardianID values.
        /// </summary>
        public static JObject GetAllUsers()
        {
            JArray JA = new JArray();
            JObject jo = new JObject();
            DataRow[] results = ds.TB_GuardianAcc.Select();

            foreach (DataRow row in results)
            {
                GuardianDSNN.TB_AccountRow arow = ds.TB_Account.FindByDomainUserID(row["FK_Domain"].ToString(), row["FK_UserID"].ToString());
                GuardianDSNN.TB_GuardianIdRow gidrow = ds.TB_GuardianId.FindByGuardianID(row["FK_GuardianID"].ToString());
                JObject tmp = new JObject
                    {
                        { "Domain", arow["Domain"].ToString() },
                        { "UserID", arow["UserID"].ToString() },
                        { "DisplayName", arow["DisplayName"].ToString() },
                        { "Token", arow["Token"].ToString() },
                        { "GuardianID", gidrow["WrittenGuardianID"].ToString() }
                    };
                JA.Add(tmp);
            }


            jo = new JObject { { "users", JA } };

            return jo;
        }

        #endregion Process Commands

        #region ValidateUsers

        /// <summary>
        /// Turns the stored token into a password, validates it against the local machine context
        /// and reports the outcome. On every failure, Server.MustChangePwdUsingManager and
        /// FailedUsername are set and {"userId": ...} is sent to the update checker. On success,
        /// the account's token is saved and the request is returned as data.
        /// </summary>
        public static BaseResult PasswordLoginAttempt(JObject req, NetMQ.Sockets.RequestSocket reqSocket)
        {
            string domain = req["domain"].ToString();
            string userId = req["userId"].ToString();
            string displayName = "";
            string guardianId = req["guardianId"].ToString();
            string token = req["token"].ToString();

            UserPrincipal user;
            ContextType authenticationType = ContextType.Machine;
            // An empty decrypted password is treated as a failed check, without contacting the
            // machine context.
            string password = AES256.Decrypt(domain, userId, token);
            
            // Marks a check in progress. Each path resets it before returning, unless decryption
            // or verification throws past this method.
            Server.StillCheckingPwd = true;
            if (password == "")
            {
                Server.StillCheckingPwd = false;

                Server.MustChangePwdUsingManager = true;
                Server.FailedUsername = userId;

                JObject data = new JObject();
                data["userId"] = userId;

                TellUpdateChecker(data, reqSocket);

                return new BaseResult
                {
                    rcod = ErrorCode.InvalidRequestData,
                    data = null
                };
            }

            // ContextType.Machine validates against local machine accounts, with the domain value
            // used as the context name.
            user = VerifyUser(authenticationType, domain, userId, password);
            Server.StillCheckingPwd = false;
            if (user != null)
            {
                // Valid credentials with no stored account are treated like a failed login.
                GuardianDSNN.TB_AccountRow arow = ds.TB_Account.FindByDomainUserID(domain, userId);
                if (arow != null)
                {
                    arow.Domain = domain;
                    arow.UserID = userId;
                    displayName = arow.DisplayName;
                    arow.Token = token;

                    AES256.EncryptDataSetNN(ds, DSPath);


                    LoggingUtils.DebugOnBoth(@"User Force updated", LoggingUtils.LogLevel.INFO);
                    LoggingUtils.DebugOnBoth("User added:\nDomain: " + domain + " User Id: " + userId + " Display Name: " + displayName + " Guardian Id " + guardianId, LoggingUtils.LogLevel.DEBUG);

                    Server.MustChangePwdUsingManager = false;
                    return new BaseResult
                    {
                        rcod = ErrorCode.SUCCESS,
                        data = req
                    };

                }
                else
                {
                    // Valid credentials with no stored account still raise the change-password
                    // flag and notify the checker.
                    Server.MustChangePwdUsingManager = true;
                    Server.FailedUsername = userId;

                    JObject data = new JObject();
                    data["userId"] = userId;

                    TellUpdateChecker(data, reqSocket);

                    LoggingUtils.DebugOnBoth(@"Failed to update the user", LoggingUtils.LogLevel.ERROR);

                    return new BaseResult
                    {
                        rcod = ErrorCode.InvalidRequestData,
                        data = null
                    };
                }
            }
            else
            {
                Server.MustChangePwdUsingManager = true;
                Server.FailedUsername = userId;

                JObject data = new JObject();
                data["userId"] = userId;

                TellUpdateChecker(data ,reqSocket);

                return new BaseResult
                {
                    rcod = ErrorCode.InvalidRequestData,
                    data = null
                };
            }

        }

        /// <summary>
        /// Wraps the data in a SUCCESS BaseResult and serialises it. The result is printed raw,
        /// logged through the masking path, then sent as a single UTF-8 frame with no more frames
        /// following.
        /// </summary>
        private static void TellUpdateChecker(JObject data, NetMQ.Sockets.RequestSocket reqSocket)
        {
            BaseResult brs = new BaseResult
            {
                rcod = ErrorCode.SUCCESS,
                data = data
            };
            string s = JObject.FromObject(brs).ToString();
            Console.WriteLine("RES => [" + s + "]");

            LoggingUtils.DebugOnBoth(@"Send Result To Local GuardianUpdateChecker => " + "\n" + "[" + s + "]", LoggingUtils.LogLevel.DEBUG);

            reqSocket.SendFrame(System.Text.Encoding.UTF8.GetBytes(s), false);

            LoggingUtils.DebugOnBoth("data sent to GuardianUpdateChecker", LoggingUtils.LogLevel.INFO);
        }

        /// <summary>
        /// Returns the principal only when ValidateCredentials succeeds; otherwise, and after any
        /// logged exception, returns null. The PrincipalContext is disposed by the using block on
        /// every path.
        /// </summary>
        private static UserPrincipal VerifyUser(ContextType type, string domain, string user, string password)
        {
            UserPrincipal u = null;

            //Create your domain context
            try
            {
                using (PrincipalContext domainContext = new PrincipalContext(type, domain))
                {
                    //Find user
                    u = UserPrincipal.FindByIdentity(domainContext, IdentityType.SamAccountName, user);

                    //Validate username/password
                    return domainContext.ValidateCredentials(user, password) ? u : null;
                }
            }
            catch (PrincipalOperationException ex)
            {
                // Masks ex.ErrorCode to its low 16 bits. When they equal 0x52f, u is returned: the
                // principal found before the exception, or null if FindByIdentity itself threw.
                if ((ex.ErrorCode & 0xFFFF) == 0x52f)
                {
                    return u;
                }
                else
                {
                    LoggingUtils.DebugOnBoth(ex.Message, LoggingUtils.LogLevel.ERROR);
                    // The stack trace goes only to the log file, while the message also reaches
                    // the console.
                    LoggingUtils.DebugLogOnly(ex.StackTrace, LoggingUtils.LogLevel.ERROR);
                }
            }
            catch (Exception e)
            {
                LoggingUtils.DebugOnBoth(e.Message, LoggingUtils.LogLevel.ERROR);
                LoggingUtils.DebugLogOnly(e.StackTrace, LoggingUtils.LogLevel.ERROR);
            }

            return null;
        }
        #endregion ValidateUsers
    }
}
