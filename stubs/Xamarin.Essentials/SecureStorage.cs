// Stand-in for Xamarin.Essentials' SecureStorage: the package's portable build throws, and no
// phone keystore exists here. Values are kept in a JSON file named by the setting LORVEVO_STORAGE
// (default: LorveVo/securestorage.json in the user's local application data), so saved logins
// survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object Gate = new object();

        static string FilePath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("LORVEVO_STORAGE");
                if (string.IsNullOrWhiteSpace(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LorveVo", "securestorage.json");
                return path;
            }
        }

        static Dictionary<string, string> Read(string path)
        {
            return File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        static void Write(string path, Dictionary<string, string> values)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            // Values are written to disk as plain indented JSON text, whereas the
            // Xamarin.Essentials class encrypts them with the Android KeyStore or the iOS Keychain
            // before storing them.
            File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
        }

        public static Task<string> GetAsync(string key)
        {
            lock (Gate)
            {
                Read(FilePath).TryGetValue(key, out var value);
                return Task.FromResult(value);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            lock (Gate)
            {
                var path = FilePath;
                var values = Read(path);
                values[key] = value;
                Write(path, values);
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (Gate)
            {
                var path = FilePath;
                var values = Read(path);
                var removed = values.Remove(key);
                if (removed)
                    Write(path, values);
                return removed;
            }
        }
    }
}
