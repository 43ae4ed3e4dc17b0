/*
 * Wraps an SFTP server reached with the address, port, user, password and host-key fingerprint
 * held in AppSettings. Each public method opens its own connection through Connect, does its work
 * and disposes the connection, so no connection lives between calls. IsOnline and SendFile turn
 * failures into a MessageResponse carrying the exception message. GetFilesFromInbox lets its
 * errors propagate to the caller.
 */
using System;
using System.IO;
using System.Linq;
using CORE.RequestAndResponses;
using Renci.SshNet;

namespace Privolix.SyncSide
{
    internal class SFTPDataAccess
    {
        private readonly AppSettings _settings;

        public SFTPDataAccess(AppSettings settings)
        {
            _settings = settings;
        }

        private SftpClient Connect()
        {
            var client = new SftpClient(_settings.Address, int.Parse(_settings.Port), _settings.User, _settings.Pass);
            // The server is accepted only when its SHA-256 fingerprint equals the configured one;
            // otherwise client.Connect throws, which IsOnline reports as not online.
            client.HostKeyReceived += (sender, e) => e.CanTrust = e.FingerPrintSHA256 == _settings.HostKeyFingerprint;
            client.Connect();
            return client;
        }

        /// <summary>
        /// With throwError true the exception from Connect escapes; with false its message comes
        /// back in a response whose IsGood stays false.
        /// </summary>
        public MessageResponse IsOnline(bool throwError)
        {
            try
            {
                using (Connect())
                    return MessageResponse.IsSuccessful();
            }
            catch (Exception ex) when (!throwError)
            {
                return new MessageResponse { Message = ex.Message };
            }
        }

        /// <summary>
        /// Download the server's inbox files whose names start with startsWith,
        /// removing each from the server once it is down.
        /// </summary>
        public void GetFilesFromInbox(string startsWith, string localFolder)
        {
            using (var client = Connect())
            {
                foreach (var file in client.ListDirectory(_settings.Inbox).Where(f => f.IsRegularFile && f.Name.StartsWith(startsWith)))
                {
                    using (var local = File.Create(Path.Combine(localFolder, file.Name)))
                        client.DownloadFile(file.FullName, local);
                    // The delete runs only after a completed download, so a failed download leaves
                    // the file on the server for a later call; the using above has already closed
                    // the local file.
                    client.DeleteFile(file.FullName);
                }
            }
        }

        public MessageResponse SendFile(string localPath)
        {
            try
            {
                using (var client = Connect())
                using (var local = File.OpenRead(localPath))
                    client.UploadFile(local, _settings.Outbox + "/" + Path.GetFileName(localPath));
                return MessageResponse.IsSuccessful();
            }
            catch (Exception ex)
            {
                return new MessageResponse { Message = ex.Message };
            }
        }
    }
}
