// Test helper: the player as the device drives it, behind a content server on 127.0.0.1 that
// every HTTP request of the app reaches through http_proxy.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.Stubs;
using LanmeMex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Player
{
    public static string Server, Url, SdCard;
    public static int? Exited;

    [ModuleInitializer]
    internal static void Init()
    {
        Server = Directory.CreateTempSubdirectory("server").FullName;
        var app = SignageServer.Start(Server, "--urls", "http://127.0.0.1:0");
        Url = app.Urls.First() + "/";
        Environment.SetEnvironmentVariable("http_proxy", Url);
        Host.Exit = code => Exited = code;
    }

    public static string Content => SdCard + "/LanmeMex";
    public static MainActivity Activity => (MainActivity)Host.Activity;

    /// <summary>A new device with an empty sdcard and server folder, started with the options.</summary>
    public static void Start(params string[] options)
    {
        // A restart's ClearVideo scans ps 2.5 s later; let that land on the old device, not on this one.
        bool ScanPending() { lock (Host.Exec) { var reboot = Host.Exec.LastIndexOf("su < reboot"); return reboot >= 0 && !Host.Exec.Skip(reboot).Contains("ps"); } }
        var end = DateTime.Now.AddSeconds(3);
        while (DateTime.Now < end && ScanPending())
        {
            Thread.Sleep(50);
        }
        foreach (var list in new[] { Host.Lines, Host.Toasts, Host.Broadcasts, Host.Exec })
        {
            lock (list) { list.Clear(); }
        }
        lock (SignageServer.Requests) { SignageServer.Requests.Clear(); }
        Host.Intents.Clear();
        Host.Windows.Clear();
        Host.Prefs.Clear();
        Host.Dialog = null;
        Host.Activity = null;
        Host.Model = "Generic";
        Host.Serial = "0000000000";
        Host.Displays = 0;
        Host.Network = true;
        Exited = null;
        MainActivity.THE_HOST = null;
        MainActivity.UPDATE_IN_PROGRESS = false;
        foreach (var entry in Directory.GetFileSystemEntries(Server))
        {
            if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
        }
        SdCard = Directory.CreateTempSubdirectory("sdcard").FullName;
        Device.Start(new[] { "--sdcard", SdCard }.Concat(options).ToArray());
    }

    /// <summary>Starts with a saved ID and an index.html, then taps the launcher.</summary>
    public static void Launch(params string[] options)
    {
        Start(options);
        Prefs["PlayerID"] = "1234";
        Write(Content + "/index.html", "<html></html>");
        Run("launch");
    }

    public static Dictionary<string, object> Prefs => Host.Prefs.TryGetValue("LanmeMex", out var p) ? p : Host.Prefs["LanmeMex"] = new Dictionary<string, object>();

    public static void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Device.Execute(command);
        }
    }

    public static void Write(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    public static void Serve(string path, string text) => Write(Server + "/" + path, text);

    public static List<string> Lines() { lock (Host.Lines) { return Host.Lines.ToList(); } }
    public static bool Printed(string text) => Lines().Any(l => l.Contains(text));
    public static bool Requested(string text) { lock (SignageServer.Requests) { return SignageServer.Requests.Any(r => r.Contains(text)); } }
    /// <summary>The bodies posted to the path, in order, one a line; null when there is none.</summary>
    public static string Received(string path)
    {
        var files = Directory.Exists(Server + "/received") ? Directory.GetFiles(Server + "/received").Where(f => f.EndsWith(path.Replace('/', '_'))) : new string[0];
        return files.Any() ? string.Join("\n", files.OrderBy(f => int.Parse(Path.GetFileName(f).Split('_')[0])).Select(File.ReadAllText)) : null;
    }

    public static T View<T>(int id) where T : Android.Views.View => Host.Activity.FindViewById<T>(id);

    public static void WaitFor(Func<bool> condition, int milliseconds = 10000)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out waiting");
            Thread.Sleep(50);
        }
    }

    /// <summary>Calls one of the activity's own private members, as its timers and callbacks do.</summary>
    public static object Invoke(string method, params object[] args) =>
        typeof(MainActivity).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(Activity, args);
}
