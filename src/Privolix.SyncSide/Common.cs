/*
 * Holds static settings and folder paths: settings load once from AppSettings.json beside the
 * assembly, and every inbox or outbox read creates that folder.
 */
using System.IO;
using Newtonsoft.Json;

namespace Privolix.SyncSide
{
    public static class Common
    {
        public static string AppPath => Path.GetDirectoryName(typeof(Common).Assembly.Location);

        /// <summary>
        /// A missing or unreadable file makes the type's first use fail.
        /// </summary>
        public static AppSettings Settings { get; } =
            JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(Path.Combine(AppPath, "AppSettings.json")));

        public static string InboxLocation => Directory.CreateDirectory(Path.Combine(Settings.TempLocation, "Inbox")).FullName;

        public static string OutboxLocation => Directory.CreateDirectory(Path.Combine(Settings.TempLocation, "Outbox")).FullName;

        public static CORE.Interfaces.ILogger Logger { get; set; }
    }
}
