/*
 * Holds configuration values as plain settable properties with no validation or defaults of its
 * own; string members stay null and UploadTimerInMinutes stays zero until something assigns them.
 */
using System;

namespace Privolix.SyncSide
{
    public class AppSettings
    {
        public string Address { get; set; }
        /// <summary>
        /// Stored as a string, so nothing here checks that it is numeric or a valid port number.
        /// </summary>
        public string Port { get; set; }
        public string Inbox { get; set; }
        public string Outbox { get; set; }
        public string User { get; set; }
        public string Pass { get; set; }
        public string HostKeyFingerprint { get; set; }
        public string ClientCode { get; set; }
        public string Environment { get; set; }
        public string SupportEmailAddress { get; set; }
        public string TempLocation { get; set; }  
        public string ReceiveFileName { get; set; }
        public string ExtensionType { get; set; }            
        public int UploadTimerInMinutes  { get; set; }        
    }
}
