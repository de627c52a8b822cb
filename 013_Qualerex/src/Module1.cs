using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The native functions of the TMR module that the managed facades call: the events settings
/// file. It is settings/tmr/events.ini (settings/tmr/zentevik/events.ini once UseZentevikFolder(true)
/// is called), found as the configuration store finds settings/: $CFG_SETTINGS_DIR, else the first
/// folder holding settings/ walking up from this assembly, then from the current folder. Each line
/// is key=value; lines starting with # are comments.
/// </summary>
internal static class Module1
{
    private static bool s_useZentevik;

    /// <summary>
    /// UseZentevikFolder: chooses the folder the events settings are read from.
    /// </summary>
    internal static void jd(bool useZentevik)
    {
        s_useZentevik = useZentevik;
    }

    /// <summary>
    /// Events are enabled when the settings file says enabled=true (or 1).
    /// </summary>
    internal static bool ir()
    {
        string value = GetSetting("enabled", "false").Trim();
        return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Whether the events settings file exists.
    /// </summary>
    internal static bool iy()
    {
        return File.Exists(SettingsFile());
    }

    /// <summary>
    /// The value of a key in the settings file (keys compare without regard to case), or
    /// defaultValue when the file or the key is missing.
    /// </summary>
    internal static string GetSetting(string key, string defaultValue)
    {
        string file = SettingsFile();
        if (!File.Exists(file))
        {
            return defaultValue;
        }
        foreach (string line in File.ReadAllLines(file))
        {
            string text = line.Trim();
            int eq = text.IndexOf('=');
            if (text.StartsWith("#") || eq <= 0)
            {
                continue;
            }
            if (string.Equals(text.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
            {
                return text.Substring(eq + 1).Trim();
            }
        }
        return defaultValue;
    }

    private static string SettingsFile()
    {
        string folder = Path.Combine(SettingsFolder(), "tmr");
        if (s_useZentevik)
        {
            folder = Path.Combine(folder, "zentevik");
        }
        return Path.Combine(folder, "events.ini");
    }

    private static string SettingsFolder()
    {
        string env = Environment.GetEnvironmentVariable("CFG_SETTINGS_DIR");
        if (!string.IsNullOrEmpty(env))
        {
            return env;
        }
        List<string> starts = new List<string>();
        try { starts.Add(Path.GetDirectoryName(typeof(Module1).Assembly.Location)); } catch { }
        starts.Add(Directory.GetCurrentDirectory());
        foreach (string start in starts)
        {
            for (DirectoryInfo d = string.IsNullOrEmpty(start) ? null : new DirectoryInfo(start); d != null; d = d.Parent)
            {
                string s = Path.Combine(d.FullName, "settings");
                if (Directory.Exists(s))
                {
                    return s;
                }
            }
        }
        return Path.Combine(Directory.GetCurrentDirectory(), "settings");
    }
}
