/*
 * Exercises the local server end to end. Each test builds a JSON request whose "path" field picks
 * the action, sends it through Env.Ask, and reads the reply's numeric "rcod" as an ErrorCode, with
 * payloads found under "data". All tests share one server and store, so each uses its own user
 * ids. The phone set by Env.Phone decides how sign-in requests are answered, and tests that change
 * it put "alice" back afterwards. Account tokens are built with AES256.Encrypt from domain, user
 * and password, so a test can recompute the token it expects the server to return.
 */
using System;
using System.Linq;
using System.IO;
using GuardianLocalServer;
using GuardianUpdateChecker;
using Newtonsoft.Json.Linq;
using Xunit;
using ErrorCode = GuardianLocalServer.ErrorCode;

namespace Tests
{
    public class LocalServerTests
    {
        private const string D = Env.Domain;

        /// <summary>
        /// Adds "path" to the given object itself rather than to a copy. Without fields, the
        /// request holds only the path.
        /// </summary>
        private static JObject Ask(string path, JObject fields = null)
        {
            var request = fields ?? new JObject();
            request["path"] = path;
            return Env.Ask(request);
        }

        /// <summary>
        /// Turns the reply's numeric "rcod" into an ErrorCode, so tests compare named codes.
        /// </summary>
        private static ErrorCode Code(JObject reply) => (ErrorCode)(int)reply["rcod"];

        /// <summary>
        /// The token is AES256.Encrypt(D, user, password), which is exactly what later tests expect
        /// back as the stored token. For example, L4 expects AES256.Encrypt(D, "l4user", "pw").
        /// </summary>
        private static JObject Account(string user, string guardianId, string password = "pw") => new JObject
        {
            ["domain"] = D, ["userId"] = user, ["displayName"] = user + " Display", ["guardianId"] = guardianId, ["token"] = AES256.Encrypt(D, user, password)
        };

        private static JObject Add(string user, string guardianId, string password = "pw") => Ask("/addUser", Account(user, guardianId, password));

        [Fact]
        public void L1_UnknownPathOrBadJsonAnswersInvalidRequestData()
        {
            Assert.Equal(ErrorCode.InvalidRequestData, Code(Ask("/noSuchPath")));
            // AskRaw sends text that is not JSON. The server must still answer with JSON, or
            // JObject.Parse here would throw.
            Assert.Equal(ErrorCode.InvalidRequestData, Code(JObject.Parse(Env.AskRaw("{not json"))));
        }

        [Fact]
        public void L2_AccountsAreAddedListedEditedAndDeleted()
        {
            Assert.Equal(ErrorCode.SUCCESS, Code(Add("l2user", "L2Id")));
            Assert.Equal(ErrorCode.SUCCESS, Code(Add("l2other", "L2Id")));
            // Guardian ids compare without regard to case: "l2id" hits l2user's existing "L2Id"
            // link, so the add is refused as a duplicate.
            Assert.Equal(ErrorCode.ACCOUNT_DUPLICATE, Code(Add("l2user", "l2id")));

            // Filtering /users by "l2id" still finds both accounts. The id comes back in its
            // stored spelling "L2Id", as the assertion after the sorted comparison checks.
            var users = Ask("/users", new JObject { ["guardianId"] = "l2id" })["data"]["users"];
            Assert.Equal(new[] { "l2other", "l2user" }, users.Select(u => (string)u["UserID"]).OrderBy(u => u));
            Assert.Equal("L2Id", (string)users[0]["GuardianID"]);
            // /users without a guardianId lists accounts with no GuardianID value, while /usersAll
            // carries the id of each link.
            Assert.Contains(Ask("/users")["data"]["users"], u => (string)u["UserID"] == "l2user" && u["GuardianID"] == null);
            Assert.Contains(Ask("/usersAll")["data"]["users"], u => (string)u["UserID"] == "l2other" && (string)u["GuardianID"] == "L2Id");
            Assert.Contains(Ask("/guardianId")["data"]["guardianId"], g => (string)g["GuardianID"] == "L2Id");

            var edit = Account("l2user", "L2Id", "new");
            edit["displayName"] = "Renamed";
            // The edit is keyed by domain, user and guardian id, and the new display name must
            // show in the listing by that id.
            Assert.Equal(ErrorCode.SUCCESS, Code(Ask("/edtUser", edit)));
            Assert.Contains(Ask("/users", new JObject { ["guardianId"] = "L2Id" })["data"]["users"], u => (string)u["DisplayName"] == "Renamed");

            Assert.Equal(ErrorCode.SUCCESS, Code(Ask("/delUser", new JObject { ["domain"] = D, ["userId"] = "l2user", ["guardianId"] = "L2Id" })));
            // After deleting l2user's link, only l2other is left under L2Id. Deleting the same
            // link again fails with InvalidRequestData.
            Assert.Single(Ask("/users", new JObject { ["guardianId"] = "L2Id" })["data"]["users"]);
            Assert.Equal(ErrorCode.InvalidRequestData, Code(Ask("/delUser", new JObject { ["domain"] = D, ["userId"] = "l2user", ["guardianId"] = "L2Id" })));
        }

        [Fact]
        public void L2_DeletingTheLastLinkRemovesTheAccountAndTheId()
        {
            Add("lastuser", "LastId");
            Add("lastuser", "KeptId");
            // Removing one of two links drops LastId from /guardianId, as no account uses it now.
            // The user stays because KeptId still links it.
            Ask("/delUser", new JObject { ["domain"] = D, ["userId"] = "lastuser", ["guardianId"] = "LastId" });
            Assert.DoesNotContain(Ask("/guardianId")["data"]["guardianId"], g => (string)g["GuardianID"] == "LastId");
            Assert.Contains(Ask("/users")["data"]["users"], u => (string)u["UserID"] == "lastuser");

            Ask("/delUser", new JObject { ["domain"] = D, ["userId"] = "lastuser", ["guardianId"] = "KeptId" });
            // Deleting the last remaining link removes the account itself.
            Assert.DoesNotContain(Ask("/users")["data"]["users"], u => (string)u["UserID"] == "lastuser");
        }

        [Fact]
        public void L2_TheStoreIsEncryptedAndSurvivesARestart()
        {
            Add("keptuser", "KeepId");
            // The store file must not contain the user id as plain text.
            Assert.DoesNotContain("keptuser", File.ReadAllText(Env.StorePath));

            // The test counts Server.GetInstance() as the restart after which the account and its
            // id must still be listed.
            Server.GetInstance();
            Assert.Contains(Ask("/usersAll")["data"]["users"], u => (string)u["UserID"] == "keptuser" && (string)u["GuardianID"] == "KeepId");
        }

        [Fact]
        public void L2_AnOldFormatStoreIsMigratedAtStart()
        {
            Env.LocalServer();
            var old = new GuardianDS();
            old.Account.Rows.Add(D, "olduser", "Old User", "OldId", "oldtoken");
            // The old format is a GuardianDS dataset as XML, encrypted with AES256.StoreKey and an
            // empty second argument, written over the store file.
            File.WriteAllText(Env.StorePath, AES256.Encrypt(AES256.StoreKey, "", old.GetXml()));

            Server.GetInstance();
            var users = Ask("/usersAll")["data"]["users"];
            // users.Single() passes only if olduser is the one account listed. Its first value is
            // skipped, and the other four must read userId, display name, token, guardian id; in
            // the row added above, the id comes before the token.
            Assert.Equal("olduser|Old User|oldtoken|OldId", string.Join("|", users.Single().Values().Select(v => (string)v).Skip(1)));
            // After migration, the Account table read back from the file is empty.
            Assert.Equal(0, AES256.DecryptDataSet(Env.StorePath).Account.Count);
        }

        [Fact]
        public void L3_ManagerLoginWaitsForThePhoneAndRemembersTheUser()
        {
            // /reqLogin returns a channel key under data.data.channelKey. /chkLogin with that key
            // waits for the phone's answer (approval here) and returns the name the phone gives.
            string channel = (string)Ask("/reqLogin", new JObject { ["guardianId"] = "alice" })["data"]["data"]["channelKey"];
            var reply = Ask("/chkLogin", new JObject { ["guardianId"] = "alice", ["channelKey"] = channel, ["rememberMe"] = "True" });
            Assert.Equal(ErrorCode.AUTH_SUCCESS, Code(reply));
            Assert.Equal("alice Name", (string)reply["data"]["data"]["name"]);
            // rememberMe "True" makes /guardianId report alice as the remembered user. The bob
            // login with "False" clears it to an empty name rather than keeping alice.
            Assert.Equal("alice", (string)Ask("/guardianId")["data"]["remmeberUser"]["name"]);

            channel = (string)Ask("/reqLogin", new JObject { ["guardianId"] = "bob" })["data"]["data"]["channelKey"];
            Ask("/chkLogin", new JObject { ["guardianId"] = "bob", ["channelKey"] = channel, ["rememberMe"] = "False" });
            Assert.Equal("", (string)Ask("/guardianId")["data"]["remmeberUser"]["name"]);
        }

        [Theory]
        [InlineData("carol", (int)ErrorCode.AUTH_CANCELED)]
        [InlineData("dave", (int)ErrorCode.AUTH_FAILED)]
        [InlineData("erin", (int)ErrorCode.AUTH_TIMEOUT)]
        public void PhoneAnswersOtherThanApprovalMapToTheirCodes(string guardianId, int expected)
        {
            // The expected code depends only on the guardian id asked, so the phone answers carol,
            // dave and erin each in its own fixed way.
            string channel = (string)Ask("/reqLogin", new JObject { ["guardianId"] = guardianId })["data"]["data"]["channelKey"];
            Assert.Equal((ErrorCode)expected, Code(Ask("/chkLogin", new JObject { ["guardianId"] = guardianId, ["channelKey"] = channel, ["rememberMe"] = "True" })));
        }

        [Fact]
        public void L4_PcSignInByIdGivesTheStoredToken()
        {
            Add("l4user", "bob");
            // /reqAuthN takes a guardian id as userKey. bob is linked to l4user just above, while
            // "nobody" has no account and gets InvalidRequestData.
            var req = Ask("/reqAuthN", new JObject { ["userKey"] = "bob" });
            Assert.Equal(ErrorCode.SUCCESS, Code(req));
            // /chkAuthN names the account and the channel; on approval it returns the token stored
            // by /addUser.
            var reply = Ask("/chkAuthN", new JObject { ["domain"] = D, ["userId"] = "l4user", ["userKey"] = "bob", ["channelKey"] = req["data"]["data"]["channelKey"] });
            Assert.Equal(ErrorCode.AUTH_SUCCESS, Code(reply));
            Assert.Equal(AES256.Encrypt(D, "l4user", "pw"), (string)reply["data"]["token"]);
            Assert.Equal(ErrorCode.InvalidRequestData, Code(Ask("/reqAuthN", new JObject { ["userKey"] = "nobody" })));
        }

        [Fact]
        public void L5_OneStepSignInRunsTheFlowForOneIdAndListsSeveral()
        {
            Add("l5single", "bob");
            // With one linked id, /reqAndAuthN runs the whole phone flow itself and returns the
            // token.
            var reply = Ask("/reqAndAuthN", new JObject { ["domain"] = D, ["userId"] = "l5single" });
            Assert.Equal(ErrorCode.AUTH_SUCCESS, Code(reply));
            Assert.Equal(AES256.Encrypt(D, "l5single", "pw"), (string)reply["data"]["token"]);

            Add("l5multi", "alice");
            Add("l5multi", "bob");
            // With two ids it does not choose. It answers SUCCESS with the ids, alice then bob,
            // for the caller to pick.
            reply = Ask("/reqAndAuthN", new JObject { ["domain"] = D, ["userId"] = "l5multi" });
            Assert.Equal(ErrorCode.SUCCESS, Code(reply));
            Assert.Equal(new[] { "alice", "bob" }, reply["data"]["userKey"].Select(k => (string)k));
            Assert.Equal(new[] { "alice", "bob" }, Ask("/getNUsers")["data"]["userKey"].Select(k => (string)k));
            // /getNUsers hands the list out once, so the second call gets AUTH_UNKNOWN.
            Assert.Equal(ErrorCode.AUTH_UNKNOWN, Code(Ask("/getNUsers")));
        }

        [Fact]
        public void L6_QrSignInReportsTheScanningUser()
        {
            // The phone scans as alice, so /QRAuth must report her as the user.
            Env.Phone("alice");
            var qr = Ask("/QRGenerate");
            Assert.Equal(0, (int)qr["data"]["rtCode"]);
            var reply = Ask("/QRAuth", new JObject { ["qrId"] = qr["data"]["data"]["qrId"] });
            Assert.Equal(ErrorCode.AUTH_SUCCESS, Code(reply));
            Assert.Equal("alice", (string)reply["data"]["userKey"]);

            string channel = (string)Ask("/reqLogin", new JObject { ["guardianId"] = "bob" })["data"]["data"]["channelKey"];
            Ask("/chkLogin", new JObject { ["guardianId"] = "bob", ["channelKey"] = channel, ["rememberMe"] = "False" });
            // /getQRResult finds the finished login on bob's channel; an unknown channel key gives
            // AUTH_NOCHANNEL.
            Assert.Equal(ErrorCode.AUTH_SUCCESS, Code(Ask("/getQRResult", new JObject { ["channelKey"] = channel, ["userKey"] = "bob" })));
            Assert.Equal(ErrorCode.AUTH_NOCHANNEL, Code(Ask("/getQRResult", new JObject { ["channelKey"] = "none", ["userKey"] = "bob" })));

            // Nobody scans the code before the timeout.
            Env.Phone("");
            try
            {
                qr = Ask("/QRGenerate");
                Assert.Equal(ErrorCode.AUTH_TIMEOUT, Code(Ask("/QRAuth", new JObject { ["qrId"] = qr["data"]["data"]["qrId"] })));
            }
            finally
            {
                // Restoring alice in finally keeps a failed assertion from leaving a phone that
                // never scans for the tests after it.
                Env.Phone("alice");
            }
        }

        [Fact]
        public void L7_AReportedResultIsRelayedOnceByGuardianId()
        {
            Add("l7user", "alice");
            // The report's data is JSON text, not an object. rtCode 0 with userKey alice is a
            // result for guardian id alice.
            Ask("/reportMFAResult", new JObject { ["data"] = new JObject { ["rtCode"] = 0, ["userKey"] = "alice" }.ToString() });
            // Asking with another id, bob, gives AUTH_CANCELED. "ALICE" matches alice without
            // regard to case and returns l7user's token.
            Assert.Equal(ErrorCode.AUTH_CANCELED, Code(Ask("/getMFAResult", new JObject { ["domain"] = D, ["userId"] = "l7user", ["guardianId"] = "bob" })));
            var reply = Ask("/getMFAResult", new JObject { ["domain"] = D, ["userId"] = "l7user", ["guardianId"] = "ALICE" });
            Assert.Equal(ErrorCode.AUTH_SUCCESS, Code(reply));
            Assert.Equal(AES256.Encrypt(D, "l7user", "pw"), (string)reply["data"]["token"]);
            // The result was handed out once, so /getMFAResultN finds none and answers
            // AUTH_CANCELED. A second report is needed before it returns alice.
            Assert.Equal(ErrorCode.AUTH_CANCELED, Code(Ask("/getMFAResultN", new JObject { ["domain"] = D, ["userId"] = "l7user" })));

            Ask("/reportMFAResult", new JObject { ["data"] = new JObject { ["rtCode"] = 0, ["userKey"] = "alice" }.ToString() });
            reply = Ask("/getMFAResultN", new JObject { ["domain"] = D, ["userId"] = "l7user" });
            Assert.Equal(ErrorCode.AUTH_SUCCESS, Code(reply));
            Assert.Equal("alice", (string)reply["data"]["userKey"]);
        }

        [Fact]
        public void L8_AWrongStoredPasswordTellsTheUpdateCheckerEveryTime()
        {
            UpdateCheckerTests.Checker();
            // After this, "wrong" must fail and "right" must succeed for l8user below.
            Env.Accounts("l8user", "right");
            Add("l8user", "alice", "right");
            // Two rounds show a balloon comes for every failed attempt, not only the first.
            // Balloons is cleared under its lock each round.
            for (int i = 0; i < 2; i++)
            {
                lock (Env.Balloons) Env.Balloons.Clear();
                Assert.Equal(ErrorCode.InvalidRequestData, Code(Ask("/passwordLoginAttempt", Account("l8user", "alice", "wrong"))));
                // The balloon's second entry must name the user, and its title must be the
                // NotificationWrongPassword string.
                Assert.Contains("l8user", Env.Balloon(UpdateCheckerTests.Title("NotificationWrongPassword"))[1]);
            }
            // After failures, /passwordChangedNotif says a change is needed for l8user. One right
            // attempt turns it back to "False" and keeps the display name as added.
            var notice = Ask("/passwordChangedNotif")["data"];
            Assert.Equal("True", (string)notice["changeNeeded"]);
            Assert.Equal("l8user", (string)notice["userId"]);

            Assert.Equal(ErrorCode.SUCCESS, Code(Ask("/passwordLoginAttempt", Account("l8user", "alice", "right"))));
            Assert.Equal("False", (string)Ask("/passwordChangedNotif")["data"]["changeNeeded"]);
            Assert.Contains(Ask("/users", new JObject { ["guardianId"] = "alice" })["data"]["users"], u => (string)u["UserID"] == "l8user" && (string)u["DisplayName"] == "l8user Display");
        }
    }
}
