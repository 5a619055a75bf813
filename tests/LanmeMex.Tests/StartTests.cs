using System.IO;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Stubs;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using LanmeMex;
using Xunit;
using static Player;

public class StartTests
{
    [Fact]
    public void LaunchAppliesTheSavedOrientationSetsUpTheViewsAndLoadsIndex()
    {
        Start();
        Prefs["Orient"] = false;
        Prefs["OrientNumber"] = 2;
        Write(Content + "/id.txt", " 5678\n");
        Write(Content + "/index.html", "<html></html>");
        Run("launch");

        Assert.Equal(ScreenOrientation.ReverseLandscape, Activity.CurrentOrientation);
        Assert.Equal("5678", Prefs["PlayerID"]);
        Assert.Null(Host.Dialog);
        Assert.True(Activity.Window.Flags.HasFlag(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn));
        var web = View<WebView>(Resource.Id.web);
        Assert.IsType<HelloWebViewClient>(web.Client);
        Assert.IsType<EngageClient>(web.ChromeClient);
        Assert.IsType<MyJSInterface>(web.Interfaces["EngagePing"]);
        Assert.Equal("file:///" + Content + "/index.html", web.Urls.Single());
        Assert.NotNull(View<WebView>(Resource.Id.web_pdf));
        Assert.NotNull(View<VideoView>(Resource.Id.video_view2));
        Assert.NotNull(View<VideoView>(Resource.Id.video_viewp));
        var video = View<EngageVideoView>(Resource.Id.video_view);
        Assert.Equal((1920, 1080), (video.Width, video.Height));
        Assert.False(Requested("GetPlayerHost"));
    }

    [Fact]
    public void LaunchWithoutNetworkToastsAndRestartsOnceTheNetworkIsBack()
    {
        Start("--offline");
        Prefs["PlayerID"] = "1234";
        Run("launch");
        Assert.Contains("Network connection not found", Host.Toasts);

        Invoke("NetworkTimer_Elapsed", null, null);
        Assert.Empty(Host.Exec);
        Run("network on");
        Invoke("NetworkTimer_Elapsed", null, null);
        Assert.Contains("su < reboot", Host.Exec);
    }

    [Fact]
    public void LaunchWithAnIdAndNoIndexSyncsContent()
    {
        Start();
        Prefs["PlayerID"] = "1234";
        Serve("Tv/GetPlayerHost/1234", "http://content.example/");
        Serve("bs/1234/sync-spec.xml", "index.html\n");
        Serve("brightsign/1234/index.html", "<html>synced</html>");
        Run("launch");
        WaitFor(() => File.Exists(Content + "/index.html"));
        Assert.Equal("<html>synced</html>", File.ReadAllText(Content + "/index.html"));
    }

    [Fact]
    public void BootToastsAndStartsTheMainActivity()
    {
        Start();
        Run("boot");
        Assert.Contains("LanmeMex starting up", Host.Toasts);
        Assert.IsType<MainActivity>(Host.Activity);
    }

    [Fact]
    public void FirstUnhandledErrorIsWrittenAndRelaunchesTheStartScreenOnce()
    {
        Launch();
        var first = Host.Activity;
        Run("js SetPlaylist broken");
        Assert.Contains("Index was outside the bounds", File.ReadAllText(Content + "/error.txt"));
        Assert.NotSame(first, Host.Activity);
        Assert.True(Host.Intents.Last().Flags.HasFlag(ActivityFlags.ClearTop | ActivityFlags.NewTask));

        var second = Host.Activity;
        Run("js SetPlaylist broken");
        Assert.Same(second, Host.Activity);
    }

    [Fact]
    public void IdDialogSavesTheIdAndOrientationAndSyncs()
    {
        Start("--serial", "SN42");
        Run("launch");
        Assert.Equal("LanmeMex ID v1.915 SN42", Host.Dialog.Title);
        Assert.Equal(new[] { "Ok", "Cancel", "Exit" }, Host.Dialog.Buttons.Select(b => b.Text));
        Serve("Tv/GetPlayerHost/1234", Url);
        Run("type 1234", "choose Portrait", "press Ok");

        Assert.Equal("1234", Prefs["PlayerID"]);
        Assert.Equal(1, Prefs["OrientNumber"]);
        Assert.Equal(false, Prefs["Orient"]);
        Assert.Equal("", Prefs["Launch"]);
        Assert.Equal(ScreenOrientation.Portrait, Activity.CurrentOrientation);
        WaitFor(() => Requested("/bs/1234/sync-spec.xml"));
    }

    [Fact]
    public void IdDialogButtonsAndEnterKeys()
    {
        Start();
        Write(Content + "/id.txt", "1");
        Run("launch", "back");
        Assert.StartsWith("FILE: LanmeMex ID", Host.Dialog.Title);
        Run("type 99", "press Cancel");
        Assert.Null(Host.Dialog);
        Assert.Equal("1", Prefs["PlayerID"]);

        Run("back", "type 99", "enter NumpadEnter");
        Assert.Equal("99", Prefs["PlayerID"]);
        Run("back", "type 98", "enter");
        Assert.Equal("98", Prefs["PlayerID"]);

        Run("back", "press Exit");
        Assert.Equal(0, Exited);
    }

    [Fact]
    public void ServiceCodesClearAssetsAndLoadPages()
    {
        Launch();
        Write(Content + "/Uploads/Asset1.mp4", "x");
        Write(Content + "/Uploads/asset_dir/a.txt", "x");
        Write(Content + "/Uploads/keep.mp4", "x");
        Run("back", "type 12347777", "press Ok");
        Assert.Equal(new[] { "keep.mp4" }, Directory.GetFileSystemEntries(Content + "/Uploads").Select(Path.GetFileName));
        Assert.Contains("Assets Cleared", Host.Toasts);
        Assert.Equal("1234", Prefs["PlayerID"]);

        Run("back", "type m", "press Ok", "back", "type a", "press Ok", "back", "type h", "press Ok");
        var web = View<WebView>(Resource.Id.web);
        Assert.Equal("file:///sdcard/LanmeMex/Uploads/index.html", web.Urls[^2]);
        Assert.Equal("https://dev.signage-host.example/hmn/sub/zygote/index.html", web.Urls[^1]);
        Assert.StartsWith("Err: ", Host.Toasts.Last());
    }
}
