// Stand-in for the sync service's own JSON helper (CORE library), on Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json;

namespace CORE.Data
{
    public static class JSON
    {
        public static T LoadFromFile<T>(string path) => JsonConvert.DeserializeObject<T>(File.ReadAllText(path));

        public static void DumpToFile(string path, object value) => File.WriteAllText(path, JsonConvert.SerializeObject(value));
    }
}
