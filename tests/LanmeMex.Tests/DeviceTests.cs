using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Timers;
using Android.Stubs;
using Android.Views;
using Android.Webkit;
using LanmeMex;
using Xunit;
using static Player;

public class DeviceTests
{
    static string Sharp(string package, int mode) => package + "/" + package + ".MainActivity SHARP_MODE=" + mode;

    [Fact]
    public void PowerOnAndOffFollowTheModel()
    {
        Launch("--model", "BRAVIA KD-55");
        Run("js On", "js Off");
        Assert.True(Requested("POST http://localhost/sony/system | X-Auth-PSK: <psk> | Content-Type: application/x-www-form-urlencoded"));
        Assert.Matches("(?s)\"mode\": \"off\".*\"mode\": \"pictureOff\"", Received("sony/system"));

        Launch("--model", "C610");
        Run("js On", "js Off");
        Assert.Equal(new[] { "su", "su < echo 1 > /sys/class/display/HDMI/enable", "su", "su < echo 0 > /sys/class/display/HDMI/enable" }, Host.Exec);

        Launch("--model", "Elo-I");
        Run("js On", "js Off");
        Assert.Equal(new[] { Sharp("engage.elo.eloutils", 1), Sharp("engage.elo.eloutils", 2) }, Host.Intents.Skip(1).Select(i => i.ToString()));

        Launch("--model", "PN_1");
        Run("js On", "js Off");
        Assert.Equal(new[] { Sharp("sharp.engage.sharputil", 1), Sharp("sharp.engage.sharputil", 2) }, Host.Intents.Skip(1).Select(i => i.ToString()));

        Launch("--model", "DL100");
        var listener = new TcpListener(IPAddress.Loopback, 5000);
        listener.Start();
        try
        {
            foreach (var (command, bytes) in new[] { ("js On", new byte[] { 6, 1, 0, 24, 2, 0 }), ("js Off", new byte[] { 6, 1, 0, 24, 1, 0 }) })
            {
                Run(command);
                using var client = listener.AcceptTcpClient();
                var buffer = new byte[6];
                client.GetStream().ReadExactly(buffer);
                Assert.Equal(bytes, buffer);
            }
        }
        finally
        {
            listener.Stop();
        }

        Launch("--model", "Generic");
        Run("js On", "js Off");
        Assert.Contains("power: wake lock ScreenBright, AcquireCausesWakeup ON", Lines());
        Assert.Contains("power: sleep", Lines());
    }

    [Fact]
    public void RestartFollowsTheModel()
    {
        Launch("--model", "FHD-100");
        Serve("v1/oauth2/token", "{\"access_token\": \"abc\"}");
        Run("js RestartApp");
        Assert.True(Requested("POST http://localhost:8080/v1/oauth2/token"));
        Assert.True(Requested("POST http://localhost:8080/v1/reboot | Authorization: Bearer abc"));

        Launch("--model", "BDL4050");
        Run("js RestartApp");
        Assert.Equal(new[] { "php.intent.action.REBOOT" }, Host.Broadcasts);

        Launch("--model", "Bravia 4K");
        Run("js RestartApp");
        Assert.Contains("requestReboot", Received("sony/system"));

        Launch("--model", "Elo-I");
        Run("js RestartApp");
        Assert.Equal(Sharp("engage.elo.eloutils", 3), Host.Intents.Last().ToString());

        Launch("--model", "PN_1");
        Run("js RestartApp");
        Assert.Equal(Sharp("sharp.engage.sharputil", 3), Host.Intents.Last().ToString());

        Launch("--model", "Generic");
        Run("js RestartApp");
        Assert.Equal(new[] { "javascript:CloseWebSocket();", "javascript:location.reload(true)" }, View<WebView>(Resource.Id.web).Urls.Skip(1));
        Assert.Equal(new[] { "su", "su < reboot" }, Host.Exec);
    }

    [Fact]
    public void ScreenshotsArePostedAsBase64Png()
    {
        Launch();
        Run("js CaptureScreen " + Url + " 1234");
        WaitFor(() => Received("Tv/UploadBase64") != null);
        var form = Received("Tv/UploadBase64").Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => WebUtility.UrlDecode(p[1]));
        Assert.Equal("1234", form["id"]);
        var png = Convert.FromBase64String(form["img"]);
        Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(png, 1, 3));
        Assert.Equal(new byte[] { 0, 0, 7, 128, 0, 0, 4, 56 }, png.Skip(16).Take(8));

        Run("js CaptureScreenAuto " + Url.TrimEnd('/') + " 1234");
        WaitFor(() => Received("Tv/AutoBase64") != null);

        MainActivity.THE_HOST = "http://content.example/";
        Run("js Capture");
        WaitFor(() => Requested("POST http://content.example/Tv/UploadBase64"));
        Prefs["PlayerID"] = "";
        SignageServer.Requests.Clear();
        Run("js Capture");
        System.Threading.Thread.Sleep(300);
        Assert.False(Requested("Base64"));
    }

    [Fact]
    public void MetricsUploadThePendingErrorThenThePlayerData()
    {
        Launch("--model", "AF1", "--serial", "SN9");
        Write(Content + "/error.txt", "bad");
        Run("js Metrics 5.1 1234 " + Url + " 2026-12-13");
        Assert.Equal("id=1234&category=Error&description=bad", Received("Tv/AuditPlayer"));
        Assert.False(File.Exists(Content + "/error.txt"));
        WaitFor(() => Requested("/Tv/PlayerData/1234"));
        var request = Uri.UnescapeDataString(SignageServer.Requests.Last(r => r.Contains("PlayerData")));
        Assert.Contains("data=Data|2026-12-13;Version|5.1;APK|1.915;Model|AF1;Android|M REL;Resolution|1920x1080;Serial|SN9;MAC|02:00:00:00:00:01", request);
    }

    [Fact]
    public void KeepingTheScreenFlagsPauseAndTouch()
    {
        Launch();
        var t = (Timer)typeof(MainActivity).GetField("pulseTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Activity);
        Assert.Equal((60000.0, true), (t.Interval, t.Enabled));
        Activity.Window.DecorView.SystemUiVisibility = 0;
        Invoke("PulseTimer_Elapsed", null, null);
        Assert.Equal((StatusBarVisibility)(SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky | SystemUiFlags.Fullscreen), Activity.Window.DecorView.SystemUiVisibility);

        Prefs["Launch"] = "com.other.app";
        Write(Content + "/ignore.txt", "");
        Run("touch");
        Assert.Null(Exited);
        File.Delete(Content + "/ignore.txt");
        Run("touch");
        Assert.Equal("com.other.app", Host.Intents.Last().Package);
        Assert.Equal(0, Exited);

        Run("pause");
        Assert.True(Activity.Finished);
    }
}
