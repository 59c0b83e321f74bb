// Stand-in for the settings plugin (Cheesebaron.MvxPlugins.Settings), which no registry here
// serves: values kept as "key<TAB>value" lines in a file, so they last across a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace Cheesebaron.MvxPlugins.Settings.Interfaces
{
    public interface ISettings
    {
        T GetValue<T>(string key, T defaultValue = default);

        bool AddOrUpdateValue<T>(string key, T value = default);
    }
}

namespace Cheesebaron.MvxPlugins.Settings
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.RegisterSingleton<ISettings>(new FileSettings());
        }
    }

    // The file lies in the folder that SETTINGS_FOLDER names, else in the user's local data.
    public class FileSettings : ISettings
    {
        private static string FilePath => Path.Combine(
            Environment.GetEnvironmentVariable("SETTINGS_FOLDER")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RemoteSamsung"),
            "settings.txt");

        private static Dictionary<string, string> Read()
        {
            var path = FilePath;
            return File.Exists(path)
                ? File.ReadAllLines(path).Select(l => l.Split(new[] { '\t' }, 2)).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        public T GetValue<T>(string key, T defaultValue = default)
        {
            return Read().TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
        }

        public bool AddOrUpdateValue<T>(string key, T value = default)
        {
            var values = Read();
            values[key] = Convert.ToString(value);
            var path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
            return true;
        }
    }
}
