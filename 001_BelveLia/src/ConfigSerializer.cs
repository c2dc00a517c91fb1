/*
 * Saves and loads three settings objects (preferences, auto-login and private lobbies) as indented
 * JSON files in a config folder under the current working directory. Each kind has its own fixed
 * file name, and its save and load methods share that path. Saving writes UTF-8 and stores enums
 * by name, while loading returns null when the file is absent.
 */
using System.IO;
using System.Text;
using BelveLia.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveLia;

public class ConfigSerializer
{
    /// <summary>
    /// The config folder must already exist: the write creates or overwrites the file but not its
    /// directory.
    /// </summary>
    public static void SerializePreferences(AppPreferences prefs)
    {
        // The path is resolved from the working directory at call time, so starting the process
        // from elsewhere changes which file is used.
        var path = $@"{Directory.GetCurrentDirectory()}\config\preferences.conf";
        var moddedSettings = new JsonSerializerSettings();
        // Enum values are written as their names instead of numbers.
        moddedSettings.Converters.Add(new StringEnumConverter());
        var json = JsonConvert.SerializeObject(prefs, typeof(AppPreferences), Formatting.Indented, moddedSettings);
        File.WriteAllText(path, json, Encoding.UTF8);
    }

    public static AppPreferences? DeserializePreferences()
    {
        var path = $@"{Directory.GetCurrentDirectory()}\config\preferences.conf";
        // A missing file yields null rather than an exception.
        if (!File.Exists(path))
            return null;
        var settingsJson = File.ReadAllText(path, Encoding.UTF8);
        // Read with default settings, without the enum converter used when writing.
        return JsonConvert.DeserializeObject<AppPreferences>(settingsJson);
    }

    /// <summary>
    /// Same pattern as preferences, writing login.conf.
    /// </summary>
    public static void SerializeAutoLogin(AutoLogin autoLogin)
    {
        var path = $@"{Directory.GetCurrentDirectory()}\config\login.conf";
        var moddedSettings = new JsonSerializerSettings();
        moddedSettings.Converters.Add(new StringEnumConverter());
        var json = JsonConvert.SerializeObject(autoLogin, typeof(AutoLogin), Formatting.Indented, moddedSettings);
        File.WriteAllText(path, json, Encoding.UTF8);
    }

    public static AutoLogin? DeserializeAutoLogin()
    {
        var path = $@"{Directory.GetCurrentDirectory()}\config\login.conf";
        if (!File.Exists(path))
            return null;
        var loginJson = File.ReadAllText(path, Encoding.UTF8);
        return JsonConvert.DeserializeObject<AutoLogin>(loginJson);
    }

    /// <summary>
    /// Same pattern again, writing privateLobbies.conf.
    /// </summary>
    public static void SerializePersistentPrivateLobbies(PersistentPrivateLobbies persistentPrivateLobbies)
    {
        var path = $@"{Directory.GetCurrentDirectory()}\config\privateLobbies.conf";
        var moddedSettings = new JsonSerializerSettings();
        moddedSettings.Converters.Add(new StringEnumConverter());
        var json = JsonConvert.SerializeObject(persistentPrivateLobbies, typeof(PersistentPrivateLobbies),
            Formatting.Indented, moddedSettings);
        File.WriteAllText(path, json, Encoding.UTF8);
    }

    public static PersistentPrivateLobbies? DeserializePersistentPrivateLobbies()
    {
        // Must match the path in the save method above for a round trip.
        var path = $@"{Directory.GetCurrentDirectory()}\config\privateLobbies.conf";
        if (!File.Exists(path))
            return null;
        var privateLobbiesJson = File.ReadAllText(path, Encoding.UTF8);
        return JsonConvert.DeserializeObject<PersistentPrivateLobbies>(privateLobbiesJson);
    }
}
