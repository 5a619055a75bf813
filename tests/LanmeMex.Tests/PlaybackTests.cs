using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Timers;
using Android.Stubs;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using LanmeMex;
using Xunit;
using static Player;

public class PlaybackTests
{
    static VideoView Main => View<VideoView>(Resource.Id.video_view);
    static VideoView Second => View<VideoView>(Resource.Id.video_viewp);
    static VideoView SecondWindow => Host.Windows.OfType<VideoView>().Last();
    static WebView Page => View<WebView>(Resource.Id.web);

    /// <summary>Stops the playlist's timer, which would otherwise go on playing into later tests.</summary>
    static void StopPlaylist() => ((Timer)typeof(MainActivity).GetField("playlistTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Activity)).Stop();

    static void LaunchWithVideos(params string[] options)
    {
        Launch(options);
        foreach (var name in new[] { "a", "b", "c", "d" })
        {
            Write(Content + "/Uploads/" + name + ".mp4", "video");
        }
    }

    [Fact]
    public void PlayVideoPlaysSizesPlacesSeeksAndOpensPdfs()
    {
        LaunchWithVideos();
        Run("js PlayVideo Uploads/a.mp4 1280 720 0 0");
        Assert.Equal("file:///" + Content + "/Uploads/a.mp4", Main.Source);
        Assert.True(Main.IsPlaying);
        Assert.Equal(ViewStates.Visible, Main.Visibility);
        Assert.Equal((1280, 720), (Main.LayoutParameters.Width, Main.LayoutParameters.Height));

        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Run("js PlayVideoIdSeconds Uploads/b.mp4 640 360 100 50 1 12.5");
        CultureInfo.CurrentCulture = culture;
        Assert.Equal((100f, 50f, 640), (Main.X, Main.Y, Main.LayoutParameters.Width));
        Assert.InRange(Main.CurrentPosition, 12500, 13500);

        Run("js PlayVideo doc.pdf 0 0 0 0");
        var pdf = View<WebView>(Resource.Id.web_pdf);
        Assert.Equal(ViewStates.Visible, pdf.Visibility);
        Assert.Equal("file:///android_asset/pdfjs/web/viewer.html?file=" + WebUtility.UrlEncode(Content + "/doc.pdf"), pdf.Urls.Last());
    }

    [Fact]
    public void VideoBranchesPresentationViewSeekThresholdAndPdfDownload()
    {
        LaunchWithVideos("--displays", "1");
        Run("js2 PlayVideo Uploads/c.mp4 0 0 0 0");
        Assert.EndsWith("c.mp4", Second.Source);
        Assert.Null(Main.Source);

        Run("js PlayVideo Uploads/a.mp4 0 0 0 0", "js SetSeconds 0.2");
        Assert.InRange(Main.CurrentPosition, 0, 150);
        Run("js SetSeconds 30");
        Assert.InRange(Main.CurrentPosition, 30000, 30500);

        Serve("docs/manual.pdf", "%PDF");
        Run("js PlayVideo http://files.example/docs/manual.pdf 0 0 0 0");
        Assert.Equal("%PDF", System.IO.File.ReadAllText(Content + "/manual.pdf"));
        Assert.Contains(WebUtility.UrlEncode(Content + "/manual.pdf"), View<WebView>(Resource.Id.web_pdf).Urls.Last());
    }

    [Fact]
    public void PlayStreamPlaysTheUrlOncePrepared()
    {
        Launch();
        Run("js PlayStream " + Url + "live 800 600 0 0");
        Assert.Equal(Url + "live", Main.Source);
        Assert.True(Main.IsPlaying);
        Assert.Equal((800, 600), (Main.LayoutParameters.Width, Main.LayoutParameters.Height));
    }

    [Fact]
    public void VideoControlClearsReportsAndSeeks()
    {
        LaunchWithVideos();
        Run("js PlayVideo Uploads/a.mp4 0 0 0 0", "js SetSeconds 3", "js GetSeconds", "js GetPlaylistSeconds");
        Assert.Equal("javascript:PlaylistSeconds(3)", Page.Urls.Last());
        Assert.Equal("javascript:CurrentTime(3, 'a.mp4')", Page.Urls[^2]);

        Run("js ClearVideo");
        Assert.False(Main.IsPlaying);
        Assert.Equal(ViewStates.Gone, Main.Visibility);
        Assert.Equal(ViewStates.Gone, View<WebView>(Resource.Id.web_pdf).Visibility);
        Assert.DoesNotContain("ps", Host.Exec);
        WaitFor(() => Host.Exec.Contains("ps"), 5000);
    }

    [Fact]
    public void PlaylistPlaysEntryByEntryOnBothScreensInALoop()
    {
        LaunchWithVideos("--displays", "1");
        Run("js SetPlaylist a.mp4:400|b.mp4:400", "js2 SetPlaylist c.mp4:400|d.mp4:400");
        WaitFor(() => Lines().Count(l => l.StartsWith("video[video_view]: source")) >= 3);
        StopPlaylist();

        string Played(string view) => string.Concat(Lines().Where(l => l.StartsWith("video[" + view + "]: source")).Take(3).Select(l => l[^5]));
        Assert.Equal("aba", Played("video_view"));
        Assert.Equal("cdc", Played("video_viewp"));
    }

    [Fact]
    public void SixFailingVideosRestartTheApp()
    {
        Launch("--displays", "1");
        VideoErrorListener.ErrorCounter = 0;
        Run("js SetPlaylist gone.mp4:300", "js2 SetPlaylist gone.mp4:300");
        WaitFor(() => Host.Exec.Contains("su < reboot"));
        StopPlaylist();
    }

    [Fact]
    public void SecondScreenShowsItsPageIgnoresPowerAndFollowsTheMainVideo()
    {
        LaunchWithVideos("--displays", "1");
        var second = Host.Windows.OfType<WebView>().Single();
        Assert.Equal(new[] { "file:///" + Content + "/index.html", "javascript:ShowPageByName(\"Android Screen 2\");", "javascript:setServerComm(false);" }, second.Urls);

        Run("js2 On", "js2 RestartApp");
        Assert.DoesNotContain(Lines(), l => l.StartsWith("power:"));
        Assert.Empty(Host.Exec);

        Run("js PlayVideo Uploads/a.mp4 0 0 0 0", "js2 PlayVideo Uploads/c.mp4 0 0 0 0", "js SetSeconds 30");
        Assert.Equal(ViewStates.Visible, SecondWindow.Visibility);
        WaitFor(() => Math.Abs(SecondWindow.CurrentPosition - Main.CurrentPosition) < 350, 3000);
    }

    [Fact]
    public void PageHelpersKeysLoggerLinksAndFullScreenVideo()
    {
        Launch();
        Run("key DpadUp");
        Assert.Equal("javascript:HandleAndroideKey(\"DpadUp\")", Page.Urls.Last());

        Page.Settings.UseWideViewPort = false;
        Run("js Logger EngageSetAndroidWide");
        Assert.True(Page.Settings.UseWideViewPort);
        Assert.Contains("web[main]: reload", Lines());

        Run("navigate http://example.test/next.html");
        Assert.Equal("http://example.test/next.html", Page.Urls.Last());

        Run("fullscreen");
        Assert.Contains("video[VideoView]: start", Lines());
    }
}
