using System.IO;
using System.IO.Compression;
using System.Linq;
using Android.Content;
using Android.Stubs;
using Android.Webkit;
using LanmeMex;
using Xunit;
using static Player;

public class ContentTests
{
    static void Sync(string spec, string command = "js ForceUpdate")
    {
        Serve("Tv/GetPlayerHost/1234", "http://content.example/");
        Serve("bs/1234/sync-spec.xml", spec);
        Run(command);
        WaitFor(() => Host.Exec.Contains("su < reboot"));
    }

    [Fact]
    public void SyncBringsEveryListedFileThenRestarts()
    {
        Launch();
        Write(Content + "/error.txt", "boom\nat line");
        Serve("brightsign/1234/index.html", "<html>new</html>");
        Serve("brightsign/1234/Content/app.js", "app");
        Serve("Uploads/Asset7.mp4", "video");
        Sync("index.html\nContent/app.js\nAsset7.mp4\n");

        Assert.Equal("<html>new</html>", File.ReadAllText(Content + "/index.html"));
        Assert.Equal("app", File.ReadAllText(Content + "/Content/app.js"));
        Assert.Equal("video", File.ReadAllText(Content + "/Uploads/Asset7.mp4"));
        Assert.Equal("id=1234&category=Error&description=boom+at+line", Received("Tv/AuditPlayer"));
        Assert.False(File.Exists(Content + "/error.txt"));
        Assert.Contains("javascript:CloseWebSocket();", View<WebView>(Resource.Id.web).Urls);
    }

    [Fact]
    public void SyncRulesSkipExistingAndOutsideFilesUseTheSecureAddressAndRetryOnce()
    {
        Launch();
        Write(Content + "/Content/old.js", "kept");
        Write(Content + "/Uploads/Asset1.mp4", "kept");
        Write(Content + "/other.txt", "replaced");
        Serve("brightsign/1234/Content/old.js", "server");
        Serve("brightsign/1234/other.txt", "server");
        Serve("brightsign/evil.txt", "evil");
        Serve("cdn/Asset2.mp4", "secure");
        Serve("Uploads/Asset3.mp4", "retried");
        Serve("brightsign/1234/last.txt", "last");
        Sync("Secure_http://cdn.example/cdn\nContent/old.js\nAsset1.mp4\nother.txt\n../evil.txt\nAsset2.mp4\nAsset3.mp4\nmissing.txt\nlast.txt\n",
             "js ForceUpdateHost http://content.example/ 1234");

        Assert.Equal("kept", File.ReadAllText(Content + "/Content/old.js"));
        Assert.Equal("kept", File.ReadAllText(Content + "/Uploads/Asset1.mp4"));
        Assert.Equal("server", File.ReadAllText(Content + "/other.txt"));
        Assert.False(File.Exists(SdCard + "/evil.txt"));
        Assert.False(Requested("evil"));
        Assert.Equal("secure", File.ReadAllText(Content + "/Uploads/Asset2.mp4"));
        Assert.True(Requested("http://cdn.example/cdn/Asset3.mp4"));
        Assert.Equal("retried", File.ReadAllText(Content + "/Uploads/Asset3.mp4"));
        Assert.Equal(2, SignageServer.Requests.Count(r => r.EndsWith("/brightsign/1234/missing.txt")));
        Assert.Equal("last", File.ReadAllText(Content + "/last.txt"));
    }

    [Fact]
    public void SecondSyncIsRefusedWhileOneRunsUpToTwentyTimes()
    {
        Launch();
        MainActivity.UPDATE_IN_PROGRESS = true;
        Activity.updatecounter = 0;
        for (var i = 0; i < 19; i++)
        {
            Run("js ForceUpdateHost http://content.example/ 1234");
        }
        Assert.Equal(19, Activity.updatecounter);
        Assert.False(Requested("sync-spec.xml"));
        Run("js ForceUpdateHost http://content.example/ 1234");
        WaitFor(() => Requested("sync-spec.xml"));
    }

    [Fact]
    public void OfflinePackageIsDownloadedOnceAndExtracted()
    {
        Launch();
        MainActivity.THE_HOST = "http://content.example/";
        Run("js EnsureOffline pack.zip");
        Assert.False(Directory.Exists(Content + "/Uploads/pack"));
        Directory.CreateDirectory(Server + "/Uploads");
        using (var zip = ZipFile.Open(Server + "/Uploads/pack.zip", ZipArchiveMode.Create))
        {
            using var writer = new StreamWriter(zip.CreateEntry("page.html").Open());
            writer.Write("offline");
        }
        Run("js EnsureOffline pack.zip");
        Assert.Equal("offline", File.ReadAllText(Content + "/Uploads/pack/page.html"));
        Assert.Equal("javascript:RefreshIframes();", View<WebView>(Resource.Id.web).Urls.Last());

        SignageServer.Requests.Clear();
        Run("js EnsureOffline pack.zip");
        Assert.False(Requested("pack.zip"));
    }

    [Fact]
    public void UpdateAppDownloadsTheApkAndStartsTheInstaller()
    {
        Launch();
        Serve("LanmeMex.apk", "apk");
        Run("js UpdateApp");
        WaitFor(() => Host.Intents.Any(i => i.Action == Intent.ActionView));
        var intent = Host.Intents.Last();
        Assert.Equal("file://" + Content + "/LanmeMex.apk", intent.Data.ToString());
        Assert.Equal("application/vnd.android.package-archive", intent.Type);
        Assert.Equal("apk", File.ReadAllText(Content + "/LanmeMex.apk"));
    }
}
