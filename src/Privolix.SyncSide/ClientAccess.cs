/*
 * Connects the sync engine to an SFTP exchange in two directions. Inbound PDF files are pulled
 * into a local inbox and renamed from fields in their tilde-separated names. Outbound orders are
 * either serialized to XML and sent at once through SubmitNewOrder, or queued as .Order JSON files
 * in the outbox, which a timer started in the constructor uploads in batches. Both send paths and
 * the .Pending recovery step work in the outbox, and every file name is built from the same prefix
 * and settings. Most interface lookups return null or an empty table.
 */
using PnP.SyncSide;
using System;
using System.Collections.Generic;
using System.Linq;
using Privolix.SyncSide;
using LWP.Business;
using LWP.Business.Entity;
using System.Data;
using CORE.Data;
using Newtonsoft.Json;
using System.IO;
using CORE.RequestAndResponses;
using CORE.Synchronizing;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using Privolix.SyncSide.Models;
using System.Text.RegularExpressions;

namespace Privolix.SyncSide
{
    /// <summary>
    /// Each instance creates its own SFTP access and its own upload timer, so constructing it is
    /// enough to start periodic uploading.
    /// </summary>
    public class ClientAccess : IClientAccess
    {
        /// <summary>
        /// Built once from the settings in the constructor and used for inbox download, uploads and
        /// online checks.
        /// </summary>
        internal SFTPDataAccess DataAccess { get; }
        /// <summary>
        /// Re-entrancy flag for SendToFTP. It is set at the start of a run and cleared in its
        /// finally block, so a tick that arrives while a run is still going returns at once instead
        /// of processing the outbox twice.
        /// </summary>
        private bool _isRunning;
        /// <summary>
        /// Held in a field so the timer stays referenced for the object's lifetime; its callback,
        /// SendToFTP, runs on a thread-pool thread.
        /// </summary>
        private readonly System.Threading.Timer _uploadTimer;
        /// <summary>
        /// These properties read the shared Common values on every access instead of caching them.
        /// </summary>
        private AppSettings Settings => Common.Settings;
        private string ClientCode => Settings.ClientCode;
        private string InboxLocation => Common.InboxLocation;
        private CORE.Interfaces.ILogger Logger => Common.Logger;

        /// <summary>
        /// Accepts every row and item unconditionally.
        /// </summary>
        public bool CanProcessRecord(DataRow row, object item) => true;

        /// <summary>
        /// DataAccess is created before the timer so it exists when the first tick fires. Example:
        /// with UploadTimerInMinutes = 5, the first SendToFTP runs five minutes after construction
        /// and then every five minutes.
        /// </summary>
        public ClientAccess()
        {
            DataAccess = new SFTPDataAccess(Settings);
            var uploadInterval = TimeSpan.FromMinutes(Settings.UploadTimerInMinutes);
            _uploadTimer = new System.Threading.Timer(SendToFTP, null, uploadInterval, uploadInterval);
        }

        public bool TestOrderContainsPatient => false;

        /// <summary>
        /// Looked up by its Windows time zone ID each time the property is read.
        /// </summary>
        public TimeZoneInfo TimeZone => TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");

        public string ModelKey => "643066de-18f7-4143-9555-4acdf47e18a8";

        public bool MustHaveContact => true;

        public bool SyncAllPatients => false;

        /// <summary>
        /// The stamp is the UTF-8 bytes of the local current time formatted with the current
        /// culture, so its text depends on the machine's culture settings.
        /// </summary>
        public object GetNextHotStamp() => Encoding.UTF8.GetBytes(DateTime.Now.ToString());

        public void InformLabPersonal(SynchronizeProcessInfo info)
        {
        }

        /// <summary>
        /// Passes false to the data access check, while the timer run passes true.
        /// </summary>
        public MessageResponse IsOnline() => DataAccess.IsOnline(false);

        /// <summary>
        /// Retrieve the client's files from the SFTP into the Inbox on the local machine
        /// and rename them for processing.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="uniqueKeyField"></param>
        /// <param name="hotStamp"></param>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public DataTable GetUpdatesFor(string tableName, string uniqueKeyField, object hotStamp, int pageNumber)
        {
            // Inbound names start with the fixed prefix followed by ClientCode, for example
            // "InterPartner~CV19_LWP~C1~..." for client code C1. Both the download and the local
            // scan use this prefix, so only this client's files are touched.
            string checkForFilesStartlike = (FileNameStartsWith + "~" + ClientCode + "~");

            // Downloads matching files into the local inbox first. The scan below then looks only
            // at .pdf files among them.
            DataAccess.GetFilesFromInbox(checkForFilesStartlike, InboxLocation);
            var inboxfiles = Directory.GetFiles(InboxLocation, checkForFilesStartlike + "*.pdf");

            foreach (var file in inboxfiles)
            {
                string fileName = Path.GetFileName(file);
                try
                {
                    // An empty result means the name had too few tilde-separated fields. Such a
                    // file is parked with an .ISSUE extension, so the next *.pdf scan does not
                    // pick it up again.
                    var newName = RenameFileFromClient(fileName);

                    if (string.IsNullOrEmpty(newName))
                    {
                        //rename the "Inboxed" file extension with ISSUE, do nothing else.
                        var newFileName = Path.ChangeExtension(file, ".ISSUE");
                        // If an .ISSUE file of the same name already exists, this Move throws. The
                        // catch below then deletes the older file and moves this one again.
                        File.Move(file, newFileName);
                        continue; // done with only file!!!!
                    }

                    // The renamed file stays in the inbox. Its name ends in .Pending, so it also
                    // drops out of the *.pdf scan.
                    var movedFile = Path.Combine(InboxLocation, newName);
                    // An earlier file with the same new name is deleted first, because File.Move
                    // fails when the target exists.
                    if (File.Exists(movedFile))
                        File.Delete(movedFile);

                    File.Move(file, movedFile);
                }
                catch (Exception ex)
                {
                    // Any failure, including a last name field without a dot, ends with the file
                    // renamed to .ISSUE and an error logged. The loop then continues with the next
                    // file.
                    var newFileName = Path.ChangeExtension(file, ".ISSUE");
                    if (File.Exists(newFileName))
                        File.Delete(newFileName);
                    File.Move(file, newFileName);
                    Logger.LogError("There was an error with retrieving files from the FTP:" +
                                    "\nError: " + ex.Message +
                                    "\nFile: " + fileName +
                                    "\nStack: ClientAccess.GetUpdatesFor");
                }
            }

            // Files are handed over through the inbox directory, so no rows are returned, and the
            // method's parameters play no part.
            return new DataTable();
        }

        public void CleanUpIfNeeded() { }

        public void SetArchiveJournalRecord(string journalKey)
        { // IE delete the results!
            // The journal key is treated as a file path, so archiving a record means deleting that
            // file.
            File.Delete(journalKey);
        }

        /// <summary>
        /// NOT USED AT THIS TIME
        /// </summary>
        /// <param name="journalKey"></param>
        public void SetProcessingJournalRecord(string journalKey) { }

        /// <summary>
        /// Through GetStaticDataInfo, single-record lookups return null and list lookups return an
        /// empty table. GetReport returns an empty string and BeforeUpdateToTestOrder returns
        /// success.
        /// </summary>
        public DataRow GetFacilityInfo(string uniqueKey) => null;

        public DataTable GetActiveFacilities(int pageNumber) => new DataTable();

        public DataTable GetTestsForOrder(string folderNo) => new DataTable();

        public DataRow GetTestInfo(string clientUniqueKey) => null;

        public DataTable GetAllTests(int pageNumber) => new DataTable();

        public DataTable GetUpdatesForTest(object hotStamp, int pageNumber) => new DataTable();

        public DataRow GetContactInfo(string clientUniqueKey) => null;

        public DataTable GetContactsForFacility(string rasClientID, int page) => new DataTable();

        public DataTable GetContactsForTestOrder(string folderNo) => new DataTable();

        public DataTable GetPatientsForFacility(string rasClientId, int pageNumber) => new DataTable();

        public DataTable GetPatientInsurance(string patientId) => new DataTable();

        public DataRow GetPatientInfo(string patientId) => null;

        public MessageResponse BeforeUpdateToTestOrder(string clientKey) => MessageResponse.IsSuccessful();

        public DataTable GetTestsForTestOrder(TestOrderInfo to) => new DataTable();

        public DataTable GetTestOrdersForFacility(string rasClientId, int pageNumber) => new DataTable();

        public DataRow GetTestOrder(string clientUniqueKey) => null;

        public DataRow GetReportInfo(string clientUniqueKey) => null;

        public DataTable GetReportsForTestOrder(TestOrderInfo to) => new DataTable();

        public string GetReport(string starDoc) => String.Empty;

        public DataRow GetStaticDataInfo(string clientUniqueKey) => null;

        public DataTable GetStaticDataFor(string category)
        {
            // Loads and caches the table for any category, so a missing StaticData.xml throws even
            // when the category is not Race.
            var dt = GetStaticDataTable();

            // Only an exact, case-sensitive "Race" returns data. It returns the whole cached
            // table, with the rows of every category.
            if (category == "Race")
                return StaticDataTable;

            return new DataTable();
        }

        /// <summary>
        /// Lazy cache filled by GetStaticDataTable. It is public, so every caller gets the same
        /// instance, and changes made to it persist for later calls.
        /// </summary>
        public DataTable StaticDataTable;

        public DataTable GetStaticDataTable()
        {
            if (StaticDataTable == null)
            {
                // Read from Common.AppPath rather than from the inbox.
                var staticDataFile = Path.Combine(Common.AppPath, "StaticData.xml");
                if (!File.Exists(staticDataFile))
                    throw new Exception("Missing StaticData.xml!!!!");

                // Columns are declared before ReadXml so that ID and Sorter load as int values
                // instead of strings.
                StaticDataTable = new DataTable("StaticData");
                StaticDataTable.Columns.Add("ID", typeof(int));
                StaticDataTable.Columns.Add("Category");
                StaticDataTable.Columns.Add("Display");
                StaticDataTable.Columns.Add("Key");
                StaticDataTable.Columns.Add("Sorter", typeof(int));
                StaticDataTable.AcceptChanges();
                StaticDataTable.ReadXml(staticDataFile);
                // Accepting after the load marks the loaded rows Unchanged, so change tracking
                // only sees edits made afterwards.
                StaticDataTable.AcceptChanges();
            }
            return StaticDataTable;
        }

        public DataTable CreateResultsTable()
        {
            // Two untyped string columns; the table starts with no rows.
            var results = new DataTable();
            results.Columns.Add("KeyField");
            results.Columns.Add("Source");
            results.AcceptChanges();

            return results;
        }

        private string RenameFileFromClient(string fileName)
        {
            // The expected inbound layout has at least 11 tilde-separated fields. Indexes 2, 4, 5,
            // 6, 8, 9 and 10 are read, and field 10 must hold the specimen id and the extension
            // separated by a dot.
            var pdfFileNameParts = fileName.Split('~');
            if (pdfFileNameParts.Length < 11)
            {
                Logger.LogError("The file " + fileName + " is not named in the correct format!  Please check on the file.");
                // An empty string is the caller's signal to mark the file .ISSUE.
                return string.Empty;
            }

            var sendingJurisdictionCode = pdfFileNameParts[2];
            var interPartnerSecondKey = pdfFileNameParts[2];
            var receivingJurisdictionCode = pdfFileNameParts[4];
            var sendingEnvironment = pdfFileNameParts[5];
            var receivingEnvironment = pdfFileNameParts[6];
            var dateTime = pdfFileNameParts[8];
            var stopOrGo = pdfFileNameParts[9];
            var specimenId = pdfFileNameParts[10];
            // Example: fields 6, 8, 9 and 10 = "E1", "T1", "STOP" and "S1.pdf" give
            // "T1.S1.E1.STOP.pdf.Pending". Split('.')[1] throws if field 10 has no dot, and only
            // the text between the first and second dot is kept as the extension.
            var fileSpecimenId = specimenId.Split('.')[0];
            var ext = specimenId.Split('.')[1];
            var newFileName = $"{dateTime}.{fileSpecimenId}.{receivingEnvironment}.{stopOrGo}.{ext}.Pending";

            return newFileName;
        }

        /// <summary>
        /// This actually pushes the files up to the FTP!
        /// </summary>
        /// <param name="state"></param>
        protected virtual void SendToFTP(object state)
        {
            if (_isRunning) return;
            _isRunning = true;

            try
            {
                // Called with true before any upload. Its response is not checked here, and an
                // exception from it lands in the outer catch and ends the run.
                DataAccess.IsOnline(true);

                // Turns leftover .Pending files back into .Order, so they are picked up in this
                // same run.
                RedoPendingFiles();// cleanup any files that were interrupted while processing!!!

                // The outbox is rescanned after each batch, so orders written while a batch was
                // uploading are sent too. The loop ends once no .Order file remains, because each
                // file is either deleted on success or renamed to .ERROR on failure; going offline
                // ends it early through the throw below.
                while (true)
                {
                    var outboundFiles = Directory.GetFiles(Common.OutboxLocation, "*.Order");
                    if (outboundFiles.Length == 0) break;


                    var failedFiles = new List<Dictionary<string, object>>();
                    var goodFiles = 0;

                    foreach (var orderFile in outboundFiles)
                    {
                        string fileName = null;
                        try
                        {
                            // Each .Order file must be JSON that deserializes to a dictionary with
                            // a lower-case "key" entry. A missing entry throws and follows the
                            // error path below.
                            var info = JSON.LoadFromFile<Dictionary<string, object>>(orderFile);

                            var keyValue = info["key"].ToString();

                            // The outgoing copy is written to the outbox under the tilde-separated
                            // sending name, with the configured extension instead of .Order.
                            fileName = CreateSendingFileName(keyValue);
                            StripNotNeeded(info);
                            // The .Order file is left untouched until the upload succeeds, so if
                            // the run stops before it is deleted, it is sent again on a later run.
                            JSON.DumpToFile(fileName, info);

                            // now to send it!
                            var response = DataAccess.SendFile(fileName);

                            // The temporary copy is removed whether or not the upload succeeded;
                            // the .Order file is removed only when IsGood.
                            File.Delete(fileName);
                            if (response.IsGood) File.Delete(orderFile);
                            else throw new Exception("Error: File Upload failed!\nError: " + response.Message + "\nStack: ClientAccess.SendToFtp");

                            goodFiles++;
                        }
                        catch (Exception e)
                        {
                            // A failure is classified by checking the connection. If offline, the
                            // whole run stops and the .Order file is kept for the next tick. If
                            // online, the failure is charged to this file alone.
                            var status = IsOnline();
                            if (!status.IsGood)
                            {
                                // fileName is still null when the failure came before a sending
                                // name was built, for example with an unreadable JSON file.
                                if (fileName != null) File.Delete(fileName);
                                throw new Exception(
                                    $"FTP Offline with the following:\n\tError: {status.Message}\n\tStack:CientAccess.SendToFtp\n{e}");
                            }

                            Common.Logger.LogError(
                                "ERROR: " + e.Message +
                                "\nFILE: " + Path.GetFileName(orderFile) +
                                "\nSTACK: " + e.StackTrace
                            );

                            // Example: "A.Order" becomes "A.ERROR", replacing any earlier
                            // "A.ERROR". This takes it out of the *.Order scan so the while loop
                            // can finish.
                            var errorFileName = Path.ChangeExtension(orderFile, ".ERROR");
                            if (File.Exists(errorFileName))
                                File.Delete(errorFileName);
                            File.Move(orderFile, errorFileName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Offline and other run-level errors are only logged; the next tick tries again.
                Common.Logger.LogError(e);
            }
            finally
            { _isRunning = false; }
        }

        private void CleanPendingFiles()
        {
            // Deletes every .Pending file in the outbox. A file that cannot be deleted is skipped
            // silently.
            var pendingFiles = Directory.GetFiles(Common.OutboxLocation, "*.Pending");
            foreach (var pendingFile in pendingFiles)
            {
                try
                {
                    File.Delete(pendingFile);
                }
                catch { }
            }
            
        }

        private void RedoPendingFiles()
        {
            var pendingFiles = Directory.GetFiles(Common.OutboxLocation, "*.Pending");
            foreach (var pendingFile in pendingFiles)
            {
                try
                {
                    // Example: "A.Pending" becomes "A.Order". If "A.Order" already exists, that
                    // file is kept and the .Pending copy discarded, so the order is not queued
                    // twice. Errors are swallowed per file, so one locked file does not stop the
                    // rest.
                    var orderFile = Path.ChangeExtension(pendingFile, ".Order");
                    if (File.Exists(orderFile)) // checking for re-uploads
                        File.Delete(pendingFile);
                    else
                        File.Move(pendingFile, orderFile);
                }
                catch { }
            }
            
        }

        /// <summary>
        /// Used to convert the Content of the Json file to a DataTable.
        /// </summary>
        /// <param name="jsonContent"></param>
        /// <returns></returns>
        private DataTable jsonStringToTable(string jsonContent)
        {
            // Json.NET's DataTable conversion expects a JSON array of objects; each object becomes
            // a row and its property names become columns.
            DataTable dt = JsonConvert.DeserializeObject<DataTable>(jsonContent);
            return dt;
        }

        public void ScheduleAction(Action action, DateTime executionTime)
        {
            // The delay is the whole milliseconds between now and executionTime, so 90 seconds
            // ahead gives 90000. A time in the past gives a negative value, which Task.Delay
            // rejects unless it equals -1, and -1 waits indefinitely.
            var delayTask = Task.Delay((int)(executionTime.Subtract(DateTime.Now)).TotalMilliseconds);
            // The action runs as a continuation after the delay. This method returns at once and
            // does not observe exceptions thrown by the action.
            delayTask.ContinueWith(_ => action());
        }

        private string CreateSendingFileName(string key)
        {

            // Example with ClientCode C1, Environment E1, ExtensionType "XML" and key K1:
            // prefix~<sending code>~C1~E1~E1~<yyyyMMddHHmmss>~STOP~K1.xml, placed in the outbox.
            string sendingJurisdictionCode = GetSendingJurisdiction();
            string receivingJurisdictionCode = GetReceivingJurisdiction();
            string sendingEnvironment = GetSendingEnvironment();
            string receivingEnvironment = GetReceivingEnvironment();
            // The timestamp uses local time with one-second resolution, so two calls with the same
            // key in the same second produce the same path.
            var newFileDate = DateTime.Now.ToString("yyyyMMddHHmmss");
            string fileName = FileNameStartsWith + "~" + sendingJurisdictionCode + "~" + receivingJurisdictionCode + "~" + sendingEnvironment + "~" + receivingEnvironment + "~" + newFileDate + "~STOP~" + key + "." + Settings.ExtensionType.ToLower();
            var orderFile = Path.Combine(Common.OutboxLocation, fileName);
            return orderFile;
        }

        /// <summary>
        /// A shared prefix for both directions: outgoing names start with it, and inbound files are
        /// searched for with it plus ClientCode.
        /// </summary>
        private string FileNameStartsWith => "InterPartner~CV19_LWP";
        /// <summary>
        /// Sending and receiving environments both return Settings.Environment, so the two name
        /// fields are always equal.
        /// </summary>
        private string GetReceivingEnvironment()
        {
            return Settings.Environment;
        }
        private string GetSendingEnvironment()
        {
            return Settings.Environment;
        }
        /// <summary>
        /// The receiving jurisdiction is the client code, the same value inbound files carry right
        /// after the prefix.
        /// </summary>
        private string GetReceivingJurisdiction()
        {
            return Settings.ClientCode;
        }
        private string GetSendingJurisdiction()
        {
            return "AIMSPlatform";
        }

        private string GetUseCase()
        {
            return "CV19_LWP";
        }



        /// <summary>
        /// Going to remove the keys that there is no question a client
        /// would not want to even care about!
        /// </summary>
        /// <param name="jo"></param>
        private void StripNotNeeded(Dictionary<string, object> jo)
        {
            var names = new List<string>();

            foreach (string name in names)
                jo.Remove(name);

            // When testsSelected is absent, it is copied from v9Tests. If both are absent, the
            // lookup throws KeyNotFoundException and SendToFTP marks the file .ERROR.
            if (!jo.ContainsKey("testsSelected")) jo.Add("testsSelected", jo["v9Tests"].ToString());

            // Each of these keys is removed only if present, so orders without them pass through
            // unchanged.
            if (jo.ContainsKey("patientDrugs")) jo.Remove("patientDrugs");
            if (jo.ContainsKey("patientTests")) jo.Remove("patientTests");
            if (jo.ContainsKey("patientErrors")) jo.Remove("patientErrors");
            if (jo.ContainsKey("physicianErrors")) jo.Remove("physicianErrors");
            if (jo.ContainsKey("patientCommentListing")) jo.Remove("patientCommentListing");
            if (jo.ContainsKey("physicianCommentListing")) jo.Remove("physicianCommentListing");
            // Removed first so that the Add below cannot fail on a duplicate key.
            if (jo.ContainsKey("facilityClientKey")) jo.Remove("facilityClientKey");

            // facilityLimsId must exist. Its value, as a string, replaces any facilityClientKey
            // the order carried.
            var limsId = jo["facilityLimsId"];
            jo.Add("facilityClientKey", limsId.ToString());
        }

        /// <summary>
        /// Maps the slim order dictionary onto the order model field by field. Keys read without a
        /// ContainsKey guard must be present, or a KeyNotFoundException ends the conversion. A null
        /// value becomes an empty string through Convert.ToString, so the ToUpper calls that follow
        /// do not fail on it.
        /// </summary>
        private object ConvertToPrivolixOrder(Dictionary<string, object> info)
        {
            order order = new order();

            order.eorder_body = new eorder_body();
            order.eorder.paper_order_validator = Convert.ToString(info["Key"]);
            order.eorder.description = Convert.ToString(info["Key"]);
            var keyValue = info["Key"].ToString();
            var modelValue = info["modelKey"].ToString();

            switch (modelValue)
            {
                case "5561d3c2-d823-4f6d-8f91-8e7ba1a76cf7":
                    break;
                case "6661d3c2-d823-4f6d-8f91-8e7ba1a76cf7":
                    break;
                case "643066de-18f7-4143-9555-4acdf47e18a8":
                    break;
                case "4732e05d-7fe1-4f84-b633-d59f9c90d4dc":
                    break;
                default:
                    break;
            }

            ////////////EO Record
            if (!String.IsNullOrEmpty(info["dateCollected"].ToString()))
            {
                // Both parts come from parsing dateCollected with the current culture. A value at
                // 14:05 gives collection_time "14:05", with the date written as yyyy-MM-dd.
                order.eorder_body.specimen.collection_date = Convert.ToDateTime(info["dateCollected"]).ToString("yyyy-MM-dd");
                order.eorder_body.specimen.collection_time = Convert.ToDateTime(info["dateCollected"]).ToString("HH:mm");

            }

            order.eorder_body.specimen.client_reference = Convert.ToString(info["ReferralId"])?.ToUpper();
            order.eorder_body.specimen.reason_test = Convert.ToString(info["screeningReason"]).ToUpper();
            order.eorder_body.specimen.reason_test_other = Convert.ToString(info["screeningReasonOther"]).ToUpper();
            order.eorder_body.specimen.resistance_gene = Convert.ToString(info["CarbapenemaseResistanceGene"]).ToUpper();

            order.eorder_body.specimen.resistance_gene_other = Convert.ToString(info["carbapenemaseResistanceGeneOther"]).ToUpper();
            order.eorder_body.specimen.reference_id = Convert.ToString(info["cdcSpecial"]).ToUpper();

            order.eorder_body.specimen.sample_type = Convert.ToString(info["SpecimenTypeDisplay"]).ToUpper();
            order.eorder_body.specimen.sample_source = Convert.ToString(info["SpecimenSourceString"]).ToUpper();
            // panelList contributes only when it is a JArray. Its elements are uppercased and
            // joined with ";", so ["a","b"] gives "A;B"; any other type gives an empty string.
            order.eorder_body.specimen.org_suspected = String.Join(";", ConvertJArrayToList(info["panelList"], true));
            order.eorder_body.specimen.org_suspected_other = Convert.ToString(info["cnsOther"]).ToUpper();
            order.eorder_body.specimen.viral_ct = Convert.ToString(info["externalId"]).ToUpper();
            order.eorder_body.specimen.postmortem = Convert.ToString(info["risk"]).ToUpper();
            order.eorder_body.specimen.sample_id = Convert.ToString(info["specimenId"]).ToUpper();
            order.eorder_body.specimen.sample_type_other = Convert.ToString(info["specimenTypeOther"]).ToUpper();

            order.eorder_body.specimen.vaccine = Convert.ToString(info["vaccine"]).ToUpper();
            order.eorder_body.specimen.vaccination_date = Convert.ToString(info["vaccinationDate1"]).ToUpper();
            order.eorder_body.specimen.travel_history = Convert.ToString(info["travelHistory"]).ToUpper();


            ////////////////////////Patient Record
            order.eorder_body.patient.last_name = Convert.ToString(info["PatientLastName"]).ToUpper();
            order.eorder_body.patient.first_name = Convert.ToString(info["PatientFirstName"]).ToUpper();
            order.eorder_body.patient.middle_name = Convert.ToString(info["PatientMiddleName"]).ToUpper();
            order.eorder_body.patient.address.street_address = Convert.ToString(info["PatientAddress"]).ToUpper();
            order.eorder_body.patient.address.multiple_unit = Convert.ToString(info["PatientAddress2"]).ToUpper();
            order.eorder_body.patient.address.city = Convert.ToString(info["PatientCity"]).ToUpper();
            order.eorder_body.patient.address.state = Convert.ToString(info["PatientState"]).ToUpper();
            order.eorder_body.patient.address.zip_code = Convert.ToString(info["PatientZipCode"]).ToUpper();
            order.eorder_body.patient.address.county = Convert.ToString(info["PatientCounty"]).ToUpper();
            order.eorder_body.patient.address.email = Convert.ToString(info["PatientEmail"]).ToUpper();
            // Ten-digit runs are reformatted before uppercasing, so "1234567890" becomes
            // "123/456-7890".
            order.eorder_body.patient.phone.home = ConvertPhoneNumber(Convert.ToString(info["PatientPhoneMain"])).ToUpper();

            order.eorder_body.patient.phone.cell = ConvertPhoneNumber(Convert.ToString(info["PatientPhoneSecondary"])).ToUpper();
            order.eorder_body.patient.phone.fax = ConvertPhoneNumber(Convert.ToString(info["PatientPhoneFax"])).ToUpper();
            // Date of birth is optional. It is parsed with the current culture and written as
            // yyyy-MM-dd.
            if (info.ContainsKey("PatientDateOfBirthString")) order.eorder_body.patient.birth_date = Convert.ToDateTime(info["PatientDateOfBirthString"]).ToString("yyyy-MM-dd");
            order.eorder_body.patient.internal_pid = Convert.ToString(info["PatientKey"]);
            order.eorder_body.patient.submitter_pid = Convert.ToString(info["PatientMRN"]);

            order.eorder_body.patient.ethnicity.term = Convert.ToString(info["PatientEthnicity"]).ToUpper();
            order.eorder_body.patient.ethnicity.description = Convert.ToString(info["PatientEthnicityDescription"]).ToUpper();

            // "unknown" in any letter case leaves the gender fields unset. A null PatientGender
            // value throws on ToString.
            if (info["PatientGender"].ToString().ToLower() != "unknown")
            {
                order.eorder_body.patient.gender.term = Convert.ToString(info["PatientGender"]).ToUpper();
                order.eorder_body.patient.gender.description = Convert.ToString(info["PatientGenderDescription"]).ToUpper();
            }

            // The same rule applies to PatientGenderOther, which also tolerates null; its text
            // fills both term and description.
            if (info["PatientGenderOther"] != null && info["PatientGenderOther"].ToString().ToLower() != "unknown")
            {
                order.eorder_body.patient.gender_other.term = Convert.ToString(info["PatientGenderOther"]).ToUpper();
                order.eorder_body.patient.gender_other.description = Convert.ToString(info["PatientGenderOther"]).ToUpper();
            }


            
            order.eorder_body.patient.race.term = Convert.ToString(info["PatientRace"]).ToUpper();
            order.eorder_body.patient.race.description = Convert.ToString(info["PatientRaceDescription"]).ToUpper();
            ////////////////////////Organization Record
            order.eorder_body.organization.client_key = Convert.ToString(info["FacilitylimsId"]).ToUpper();
            order.eorder_body.organization.name = Convert.ToString(info["FacilityName"]).ToUpper();
            order.eorder_body.organization.phone.main = ConvertPhoneNumber(Convert.ToString(info["FacilityphoneMain"])).ToUpper();
            // The main facility phone fills both main and work.
            order.eorder_body.organization.phone.work = ConvertPhoneNumber(Convert.ToString(info["FacilityphoneMain"])).ToUpper();
            order.eorder_body.organization.phone.fax = ConvertPhoneNumber(Convert.ToString(info["FacilityphoneFax"])).ToUpper();

            order.eorder_body.organization.address.street_address = Convert.ToString(info["Facilityaddress"]).ToUpper();
            order.eorder_body.organization.address.city = Convert.ToString(info["Facilitycity"]).ToUpper();
            order.eorder_body.organization.address.state = Convert.ToString(info["Facilitystate"]).ToUpper();
            order.eorder_body.organization.address.zip_code = Convert.ToString(info["FacilityzipCode"]).ToUpper();
            order.eorder_body.organization.address.county = Convert.ToString(info["Facilitycounty"]).ToUpper();

            order.eorder_body.organization.hai_coordinator.fullname = Convert.ToString(info["LabContactfullName"]).ToUpper();
            order.eorder_body.organization.hai_coordinator.lastname = Convert.ToString(info["LabContactlastName"]).ToUpper();
            order.eorder_body.organization.hai_coordinator.firstname = Convert.ToString(info["LabContactfirstName"]).ToUpper();
            // The coordinator code is optional, while the other coordinator keys above are
            // required.
            if (info.ContainsKey("LabContacthaiCoordinatorID")) order.eorder_body.organization.hai_coordinator.code = Convert.ToString(info["LabContacthaiCoordinatorID"]).ToUpper();
            order.eorder_body.organization.investigation_id = Convert.ToString(info["investigationId"]).ToUpper();
            ////////////////////////Collection Facility Record
            order.eorder_body.hcfo.name = Convert.ToString(info["CollectionFacilityname"]).ToUpper();
            order.eorder_body.hcfo.address.street_address = Convert.ToString(info["CollectionFacilityaddress"]).ToUpper();
            order.eorder_body.hcfo.address.city = Convert.ToString(info["CollectionFacilitycity"]).ToUpper();
            order.eorder_body.hcfo.address.state = Convert.ToString(info["CollectionFacilitystate"]).ToUpper();
            order.eorder_body.hcfo.address.zip_code = Convert.ToString(info["CollectionFacilityzipCode"]).ToUpper();
            order.eorder_body.hcfo.npi = Convert.ToString(info["CollectionFacilitylabTypeNumber"]).ToUpper();
            //////////////////////Physician Record
            if (info.ContainsKey("PhysicianLastName")) order.eorder_body.provider.last_name = Convert.ToString(info["PhysicianLastName"]).ToUpper();
            if (info.ContainsKey("PhysicianFirstName")) order.eorder_body.provider.first_name = Convert.ToString(info["PhysicianFirstName"]).ToUpper();
            if (info.ContainsKey("PhysicianNpi")) order.eorder_body.provider.npi = Convert.ToString(info["PhysicianNpi"]).ToUpper();
            if (info.ContainsKey("PhysicianAddress")) order.eorder_body.provider.address.street_address = Convert.ToString(info["PhysicianAddress"]).ToUpper();
            if (info.ContainsKey("PhysicianAddress2")) order.eorder_body.provider.address.multiple_unit = Convert.ToString(info["PhysicianAddress2"]).ToUpper();
            if (info.ContainsKey("PhysicianCity")) order.eorder_body.provider.address.city = Convert.ToString(info["PhysicianCity"]).ToUpper();
            if (info.ContainsKey("PhysicianState")) order.eorder_body.provider.address.state = Convert.ToString(info["PhysicianState"]).ToUpper();
            if (info.ContainsKey("PhysicianZipCode")) order.eorder_body.provider.address.zip_code = Convert.ToString(info["PhysicianZipCode"]).ToUpper();
            if (info.ContainsKey("PhysicianEmail")) order.eorder_body.provider.address.email = Convert.ToString(info["PhysicianEmail"]).ToUpper();
            if (info.ContainsKey("PhysicianPhoneMain")) order.eorder_body.provider.phone.work = ConvertPhoneNumber(Convert.ToString(info["PhysicianPhoneMain"])).ToUpper();
            if (info.ContainsKey("PhysicianPhoneSecondary")) order.eorder_body.provider.phone.home = ConvertPhoneNumber(Convert.ToString(info["PhysicianPhoneSecondary"])).ToUpper();
            if (info.ContainsKey("PhysicianPhoneFax")) order.eorder_body.provider.phone.fax = ConvertPhoneNumber(Convert.ToString(info["PhysicianPhoneFax"])).ToUpper();
            //////////////////////Tests
            test test = new test();

            code_element names = new code_element();


            // Without cdcSpecial, V9Tests must look like "CODE – Description" with a space, en
            // dash and space between the parts: "X1 – Panel" gives term "X1" and description
            // "Panel", and a missing separator makes values[1] throw. With cdcSpecial, that value
            // becomes the term and V9Tests is kept whole as the description.
            if (String.IsNullOrEmpty(Convert.ToString(info["cdcSpecial"])))
            {
                string value = Convert.ToString(info["V9Tests"]);
                string[] values = value.Split(new[] { " – " }, StringSplitOptions.None);
                string term = values[0];
                string description = values[1];
                names.term = term;
                names.description = description;
                names.coding_system = "LN";
            }
            else
            {
                names.term = Convert.ToString(info["cdcSpecial"]);
                names.description = Convert.ToString(info["V9Tests"]);
                names.coding_system = "LN";
            }

            test.name = names;
            // The placer order number is the uppercased order Key.
            test.placer_order_num = Convert.ToString(info["Key"]).ToUpper();
            if (info.ContainsKey("SpecimenType")) test.sample_type.term = Convert.ToString(info["SpecimenType"]).ToUpper();
            if (info.ContainsKey("SpecimenTypeDisplay")) test.sample_type.description = Convert.ToString(info["SpecimenTypeDisplay"]).ToUpper();
            // The coding system is fixed at "OI" whether or not the type keys exist.
            test.sample_type.coding_system = "OI";

            if (test.name.description == "Influenza SARS-CoV-2 PCR (COVID-19)") test.name.coding_system = "LN";
            if (test.name.description == "Influenza and SARS-CoV-2 PCR (COVID-19)") test.name.coding_system = "LN";
            if (info.ContainsKey("SpecimenTypeOther")) test.sample_source_other = Convert.ToString(info["SpecimenTypeOther"]).ToUpper();

            // Each order carries exactly one test.
            order.eorder_body.test = new test[] { test };

            /////////////////////Questions

            var questions = ConvertQuestionsToList(info["epiQuestions"]);

            // epiQuestions must be present as a key; a value that is not an array yields an empty
            // question array.
            order.eorder_body.epi_question = questions.ToArray();


            ///Dont Use Links per Client
            order.eorder_link = Array.Empty<eorder_link_item>();

            // Returned as object; ConvertToXML_UTF8 serializes it as the order type.
            return order;
        }

        private List<question> ConvertQuestionsToList(object obj)
        {
            var list = new List<question>();

            // obj.GetType() throws on a null value. Any non-JArray value, such as a plain string,
            // yields an empty list.
            if (obj.GetType() != typeof(JArray))
            {
                return list;
            }

            if (((JArray)obj).HasValues)
            {
                foreach (JToken item in obj as JArray)
                {
                    // Every element must carry questionText, answerString, type and typeString, or
                    // the missing token is null and ToString throws. type fills coding_system and
                    // typeString fills the description.
                    var newQuestion = new question() { question_text = item["questionText"].ToString(), answer = item["answerString"].ToString() };
                    newQuestion.question_type.coding_system = item["type"].ToString();
                    newQuestion.question_type.description = item["typeString"].ToString();
                    list.Add(newQuestion);
                }
            }

            return list;
        }



        private List<string> ConvertJArrayToList(object obj, bool toUpper = true)
        {
            var list = new List<string>();

            if (obj.GetType() != typeof(JArray))
            {
                return list;
            }

            if (((JArray)obj).HasValues)
            {
                foreach (JToken item in obj as JArray)
                {
                    // Each element's text is uppercased; string tokens give their plain value
                    // without quotes.
                    list.Add(item.ToString().ToUpper());
                }
            }

            return list;
        }

        private string ConvertPhoneNumber(string phone)
        {
            // Every run of ten digits is regrouped. Separated forms such as "123-456-7890" stay as
            // they are, and in a longer run only the first ten digits are grouped, so
            // "12345678901" gives "123/456-78901".
            string formattedPhone = Regex.Replace(phone, @"(\d{3})(\d{3})(\d{4})", "$1/$2-$3");
            return formattedPhone;
        }



        /// <summary>
        /// Return the XML string from the 
        /// provided model class.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private string ConvertToXML(object model)
        {
            // The XmlWriter writes into a StringBuilder, whose text is UTF-16, so the XML
            // declaration reports utf-16 despite the UTF8 setting.
            var serializer = new XmlSerializer(typeof(order));

            var strBuilder = new StringBuilder();
            using (var writer = XmlWriter.Create(strBuilder, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                serializer.Serialize(writer, model);
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Need to force all xml sent to be UTF8 and not the standard encoding that the serializer provides. 
        /// To do that we need to adjust what we send as the encoding and manipulate the .Net serializer
        /// to send the encoding back to us as UTF8.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private string ConvertToXML_UTF8(object model)
        {
            string xml = string.Empty;

            var xsSubmit = new XmlSerializer(typeof(order));
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding its
            // default xsi and xsd namespace declarations to the root element.
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(String.Empty, String.Empty);
            var xmlWriterSettings = new XmlWriterSettings()
            {
                Indent = false,
                NewLineOnAttributes = false,
                Encoding = Encoding.UTF8
            };
            // StringWriterUTF8 reports UTF-8 as its encoding, so the XML declaration says utf-8
            // even though the result is a .NET string.
            using (var sww = new StringWriterUTF8())
            {
                using (XmlWriter writer = XmlWriter.Create(sww, xmlWriterSettings))
                {
                    xsSubmit.Serialize(writer, model, namespaces); // saves whatever model we might want!
                    // Read inside the writer's using block, after Serialize has returned.
                    xml = sww.ToString();
                }
            }
            return xml;
        }

        private void DumpOrderData(Dictionary<string, object> info)
        {
            // Writes every entry as "name ~ value", one per line, to modelKey_Key.txt in the
            // outbox, then calls Debugger.Break.
            var sb = new StringBuilder();
            string key = Convert.ToString(info["Key"]);
            var modelKey = info["modelKey"].ToString();

            foreach (var item in info)
            {
                sb.AppendLine($"{item.Key} ~ {item.Value}");
            }

            var dataFile = sb.ToString();

            var fileName = modelKey + "_" + key + ".txt";
            var fullPath = Path.Combine(Common.OutboxLocation, fileName);
            File.WriteAllText(fullPath, dataFile);
            System.Diagnostics.Debugger.Break();
        }

        /// <summary>
        /// Immediate send path, separate from the timer queue. It uses only slimOrder, reads its
        /// "Key" with a capital K, writes the XML in the outbox under the sending name and uploads
        /// it. A failed upload throws instead of returning the bad response.
        /// </summary>
        public MessageResponse SubmitNewOrder(Dictionary<string, object> slimOrder,
            Dictionary<string, object> fullOrder)
        {
            var key = Convert.ToString(slimOrder["Key"]);
            // The name is built before the try so the finally block can delete the file.
            var orderFile = CreateSendingFileName(key);
            try
            {
                var model = ConvertToPrivolixOrder(slimOrder);
                var xmlData = ConvertToXML_UTF8(model);
                File.WriteAllText(orderFile, xmlData);

                // On a machine with this exact name, in any letter case, the file is written but
                // not sent and success is returned.
                if (Environment.MachineName.Equals("devhost.example", StringComparison.InvariantCultureIgnoreCase))
                {
                    return MessageResponse.IsSuccessful();
                }

                var response = DataAccess.SendFile(orderFile);
                if (!response.IsGood)
                    throw new Exception("Error sending order to the FTP!\n\tOrder: " + key +
                                        "\n\tError: " + response.Message +
                                        "\n\tStack: ClientAccess.SubmitNewOrder");

                return response;
            }
            finally
            {
                // On that machine the XML file stays in the outbox. Everywhere else it is deleted
                // after both success and failure.
                if (Environment.MachineName.Equals("devhost.example", StringComparison.InvariantCultureIgnoreCase))
                {
                }
                else
                if (File.Exists(orderFile))
                    File.Delete(orderFile);
            }
        }

        /// <summary>
        /// Reports success for every modification without doing anything.
        /// </summary>
        public MessageResponse ModifyRecords(string repoName, Dictionary<string, object> slimModel, Dictionary<string, object> fullModel)
        {
            return MessageResponse.IsSuccessful();
        }

        public DataRow GetOrderResultInfo(string clientUniqueKey) => null; 

        public DataTable GetOrderResultsForTestOrder(TestOrderInfo to) => new DataTable();
    }
}
