/*
 * Integration tests drive ClientAccess against a live SFTP server and use a second SftpClient to
 * seed and inspect the server's Inbox and Outbox. They also check the local folders exposed by
 * Common. All tests share the Common.Settings object, and several change its Outbox, Port or host
 * key; Dispose puts those values back so later tests reach the real server again. A recording
 * logger replaces Common.Logger so tests can assert on logged errors, and its callback lets a test
 * change conditions in the middle of a run. A random key in each order ties an uploaded file to
 * the test that made it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CORE.Data;
using CORE.Interfaces;
using Newtonsoft.Json.Linq;
using Privolix.SyncSide;
using Renci.SshNet;
using Xunit;

namespace Privolix.SyncSide.Tests
{
    // Runs against the local SFTP server that scripts/sftp-server starts, with work folders of its own.
    public class ClientAccessTests : IDisposable
    {
        private readonly AppSettings _settings = Common.Settings;
        /// <summary>
        /// These originals are copied before any test changes the shared settings, so Dispose can
        /// restore them.
        /// </summary>
        private readonly string _outbox = Common.Settings.Outbox, _port = Common.Settings.Port, _hostKey = Common.Settings.HostKeyFingerprint;
        private readonly RecordingLogger _logger = new RecordingLogger();
        private readonly SftpClient _server;
        private readonly UploadingClientAccess _client;

        public ClientAccessTests()
        {
            // Each test gets a new temp folder, which Dispose deletes recursively.
            _settings.TempLocation = Directory.CreateTempSubdirectory("syncside-").FullName;
            // An hour-long timer keeps background uploads from firing during a test; only the
            // timer test sets it to zero.
            _settings.UploadTimerInMinutes = 60;
            Common.Logger = _logger;
            // This connection checks no host key, so the test that changes HostKeyFingerprint does
            // not break it.
            _server = new SftpClient(_settings.Address, int.Parse(_port), _settings.User, _settings.Pass);
            _server.Connect();
            // The client is built only after the logger and settings are in place.
            _client = new UploadingClientAccess();
        }

        public void Dispose()
        {
            _settings.Outbox = _outbox;
            _settings.Port = _port;
            _settings.HostKeyFingerprint = _hostKey;
            _server.Dispose();
            Directory.Delete(_settings.TempLocation, true);
        }

        /// <summary>
        /// "T" plus the first 12 hex digits of a new GUID, upper-cased (for example T3F2A9C01B7DE),
        /// so leftovers from other runs never match.
        /// </summary>
        private static string NewKey() => "T" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper();

        private static Dictionary<string, object> Order(string key)
        {
            // The file is read again on each call, so the two arguments passed to SubmitNewOrder
            // are separate dictionaries.
            var order = JSON.LoadFromFile<Dictionary<string, object>>("order.json");
            order["Key"] = key;
            return order;
        }

        // Takes the uploaded file for the key off the server's Outbox: its name and text.
        private (string Name, string Text) TakeUpload(string key)
        {
            // Single fails the test if the client uploaded nothing for the key or uploaded it
            // twice.
            var file = _server.ListDirectory(_outbox).Single(f => f.Name.EndsWith("~STOP~" + key + ".xml"));
            var text = _server.ReadAllText(file.FullName);
            // Deleting the file keeps the server's Outbox from filling up across runs.
            _server.DeleteFile(file.FullName);
            return (file.Name, text);
        }

        private void PutOnServerInbox(string name) =>
            _server.WriteAllText(_settings.Inbox + "/" + name, "%PDF-1.4 result");

        [Fact]
        public void SubmitNewOrder_UploadsTheEOrderXmlAndKeepsNoLocalCopy()
        {
            var key = NewKey();

            Assert.True(_client.SubmitNewOrder(Order(key), Order(key)).IsGood);

            var (name, xml) = TakeUpload(key);
            // The \d{14} part accepts any 14-digit stamp, so the check does not depend on the
            // clock.
            Assert.Matches(@"^InterPartner~CV19_LWP~AIMSPlatform~DEMOLAB~TEST~TEST~\d{14}~STOP~" + key + @"\.xml$", name);
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?><order><eorder><paper_order_validator>" + key, xml);
            Assert.DoesNotContain("xmlns", xml);
            Assert.Contains("<last_name>DOE</last_name>", xml);
            Assert.Contains("<home>555/123-4567</home><cell>555/987-6543</cell>", xml);
            Assert.Contains("<gender><term>F</term><description>FEMALE</description></gender>", xml);
            Assert.Contains("<name><term>94500-6</term><description>SARS-CoV-2 RNA Resp Ql NAA+probe</description><coding_system>LN</coding_system></name>", xml);
            Assert.Contains("<epi_question><question_text>Symptom onset date</question_text><answer>2026-12-08</answer>" +
                            "<question_type><description>Date of onset</description><coding_system>LN</coding_system></question_type></epi_question>", xml);
            // An empty local outbox shows the order went straight to the server with no copy kept.
            Assert.Empty(Directory.GetFiles(Common.OutboxLocation));
        }

        [Fact]
        public void SubmitNewOrder_CdcSpecialNamesTheTestAndUnknownGenderIsLeftOut()
        {
            var key = NewKey();
            var order = Order(key);
            // With cdcSpecial set, its value becomes the test term, the usual test text moves into
            // the description, and an upper-cased reference_id is added.
            order["cdcSpecial"] = "cdc-7";
            order["PatientGender"] = "Unknown";

            _client.SubmitNewOrder(order, order);

            var xml = TakeUpload(key).Text;
            Assert.Contains("<name><term>cdc-7</term><description>94500-6 – SARS-CoV-2 RNA Resp Ql NAA+probe</description>", xml);
            Assert.Contains("<reference_id>CDC-7</reference_id>", xml);
            Assert.Contains("<gender />", xml);
        }

        [Fact]
        public void SubmitNewOrder_FailedUploadThrowsAndKeepsNoLocalFile()
        {
            _settings.Outbox = "NoSuchFolder";

            // The fixed key "T1" is harmless here because nothing reaches the server.
            var error = Assert.Throws<Exception>(() => _client.SubmitNewOrder(Order("T1"), Order("T1")));

            // The failure surfaces as a thrown Exception with this message, not as a response with
            // IsGood false.
            Assert.StartsWith("Error sending order to the FTP!", error.Message);
            Assert.Empty(Directory.GetFiles(Common.OutboxLocation));
        }

        [Fact]
        public void GetUpdatesFor_DownloadsResultsOnceAndRenamesThemPending()
        {
            var specimen = NewKey();
            // The remote name's tilde fields are rearranged locally. Stamp 20261211101500 and
            // specimen S with the TEST and GO fields become
            // "20261211101500.S.TEST.GO.pdf.Pending".
            PutOnServerInbox("InterPartner~CV19_LWP~DEMOLAB~AIMSPlatform~DEMOLAB~PROD~TEST~X~20261211101500~GO~" + specimen + ".pdf");

            _client.GetUpdatesFor("Results", "KeyField", null, 1);

            Assert.True(File.Exists(Path.Combine(Common.InboxLocation, "20261211101500." + specimen + ".TEST.GO.pdf.Pending")));
            // The file must also be gone from the server, so a second poll cannot download it
            // again.
            Assert.DoesNotContain(_server.ListDirectory(_settings.Inbox), f => f.Name.Contains(specimen));
        }

        [Fact]
        public void GetUpdatesFor_MisnamedResultBecomesIssueAndIsLogged()
        {
            // This name has too few tilde fields. The file is kept as the name plus ".ISSUE", and
            // the error log names the original .pdf.
            var name = "InterPartner~CV19_LWP~DEMOLAB~" + NewKey();
            PutOnServerInbox(name + ".pdf");

            _client.GetUpdatesFor("Results", "KeyField", null, 1);

            Assert.True(File.Exists(Path.Combine(Common.InboxLocation, name + ".ISSUE")));
            Assert.Contains(_logger.Errors, e => e.Contains(name + ".pdf") && e.Contains("not named in the correct format"));
        }

        [Fact]
        public void SetArchiveJournalRecord_DeletesTheFile()
        {
            // The journal key is a full local path, and the file it names is deleted.
            var file = Path.Combine(Common.InboxLocation, "20261211101500.S1.TEST.GO.pdf.Pending");
            File.WriteAllText(file, "result");

            _client.SetArchiveJournalRecord(file);

            Assert.False(File.Exists(file));
        }

        [Fact]
        public void IsOnline_GoodWithTheServerAndNotGoodOnAClosedPortOrAnotherHostKey()
        {
            Assert.True(_client.IsOnline().IsGood);

            // Port 1 has nothing listening, so the connection fails and the response must carry a
            // message.
            _settings.Port = "1";
            var status = new ClientAccess().IsOnline();

            Assert.False(status.IsGood);
            Assert.False(string.IsNullOrEmpty(status.Message));

            _settings.Port = _port;
            // A fingerprint that does not match makes the host key rejected, even on the right
            // port.
            _settings.HostKeyFingerprint = "another server's key";
            Assert.False(new ClientAccess().IsOnline().IsGood);
        }

        [Fact]
        public void GetStaticDataFor_RaceGivesTheStaticDataRowsAndOtherCategoriesNone()
        {
            var race = _client.GetStaticDataFor("Race").Rows.Cast<DataRow>().ToList();

            // Race yields seven rows, one of them traced here field by field, while Gender yields
            // none.
            Assert.Equal(7, race.Count);
            Assert.Contains(race, r => (int)r["ID"] == 5 && (string)r["Category"] == "Race" && (string)r["Display"] == "White" && (string)r["Key"] == "2106-3" && (int)r["Sorter"] == 5);
            Assert.Empty(_client.GetStaticDataFor("Gender").Rows);
        }

        private string QueueOrder(string key, string extension, bool withLimsId = true)
        {
            // The queued JSON uses the client's field names. The upload swaps facilityClientKey
            // for facilityLimsId, renames v9Tests to testsSelected and drops patientDrugs.
            var order = new JObject { ["key"] = key, ["v9Tests"] = "94500-6 – SARS-CoV-2", ["patientDrugs"] = new JArray("x"), ["facilityClientKey"] = "old" };
            // Without facilityLimsId the order cannot be sent and is renamed ".ERROR".
            if (withLimsId) order["facilityLimsId"] = "fac-5";
            var file = Path.Combine(Common.OutboxLocation, key + extension);
            File.WriteAllText(file, order.ToString());
            return file;
        }

        [Fact]
        public void UploadTimer_SendsQueuedOrdersStrippedAndDeletesThem()
        {
            var key = NewKey();
            QueueOrder(key, ".Order");
            _settings.UploadTimerInMinutes = 0; // the timer's first tick comes at once

            // Only the constructor is needed to start the timer, and the instance is not kept. The
            // loop polls every 200 ms for at most 150 rounds, about 30 seconds.
            new ClientAccess();
            for (var i = 0; i < 150 && Directory.GetFiles(Common.OutboxLocation).Any(); i++)
                Thread.Sleep(200);

            Assert.Empty(Directory.GetFiles(Common.OutboxLocation));
            var sent = JObject.Parse(TakeUpload(key).Text);
            Assert.Equal("fac-5", (string)sent["facilityClientKey"]);
            Assert.Equal("94500-6 – SARS-CoV-2", (string)sent["testsSelected"]);
            Assert.Null(sent["patientDrugs"]);
        }

        [Fact]
        public void SendToFTP_SendsLeftoverPendingAndMarksUnsendableOrdersError()
        {
            var pendingKey = NewKey();
            QueueOrder(pendingKey, ".Pending");
            var bad = QueueOrder(NewKey(), ".Order", withLimsId: false);
            var unreadable = Path.Combine(Common.OutboxLocation, "unreadable.Order");
            File.WriteAllText(unreadable, "not json");

            // Upload is false if SendToFTP is still running after 60 seconds.
            Assert.True(_client.Upload(), "SendToFTP did not return");

            TakeUpload(pendingKey);
            // A leftover .Pending order is still sent, while an order without a LIMS id and an
            // unreadable file are both renamed ".ERROR".
            Assert.Equal(new[] { Path.ChangeExtension(bad, ".ERROR"), Path.ChangeExtension(unreadable, ".ERROR") }.OrderBy(f => f),
                         Directory.GetFiles(Common.OutboxLocation).OrderBy(f => f));
            Assert.Contains(_logger.Errors, e => e.Contains(Path.GetFileName(bad)));
        }

        [Fact]
        public void SendToFTP_ServerLostMidBatchKeepsTheOrderAndReturns()
        {
            QueueOrder(NewKey(), ".Order", withLimsId: false);
            string kept = null;
            // The first order's missing LIMS id logs an error, which closes the port and queues a
            // good order. That order must then stay local. The ??= queues it only once, whatever
            // further errors are logged.
            _logger.OnError = () => { _settings.Port = "1"; kept ??= QueueOrder(NewKey(), ".Order"); }; // the server goes away after the first file

            Assert.True(_client.Upload(), "SendToFTP did not return");

            Assert.True(File.Exists(kept));
            Assert.Contains(_logger.Errors, e => e.Contains("FTP Offline"));
        }

        private class UploadingClientAccess : ClientAccess
        {
            /// <summary>
            /// SendToFTP runs on a worker thread; Wait returns whether it finished within 60
            /// seconds.
            /// </summary>
            public bool Upload() => Task.Run(() => SendToFTP(null)).Wait(TimeSpan.FromSeconds(60));
        }

        private class RecordingLogger : ILogger
        {
            public List<string> Errors { get; } = new List<string>();
            public Action OnError { get; set; }

            public void LogError(string message)
            {
                Errors.Add(message);
                // Only this overload runs the callback, so exceptions logged as objects do not
                // trigger it.
                OnError?.Invoke();
            }

            public void LogError(Exception exception) => Errors.Add(exception.ToString());
        }
    }
}
