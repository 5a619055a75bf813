// Stand-in of android.webkit: a WebView that keeps the URLs it loaded, its settings and its script
// interfaces. A file:// page that exists finishes loading, a missing one reports an error;
// javascript: URLs are kept only, no script runs (the device's js command stands in for the page).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Stubs;
using Android.Views;

namespace Android.Webkit
{
    public enum CacheModes { Default = -1, NoCache = 2 }

    public enum ClientError { Unknown = -1, FileNotFound = -14 }

    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnShowCustomView(View view, ICustomViewCallback callback) { }

        public interface ICustomViewCallback : IJavaObject { }
    }

    public class WebViewClient : Java.Lang.Object
    {
        [Obsolete("deprecated")]
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageFinished(WebView view, string url) { }
        [Obsolete("deprecated")]
        public virtual void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool AllowFileAccess { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public CacheModes CacheMode { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool MediaPlaybackRequiresUserGesture { get; set; }
        public bool PluginsEnabled { get; set; }
        public bool UseWideViewPort { get; set; }
        public void SetAppCacheEnabled(bool flag) { }
        public void SetAppCacheMaxSize(long appCacheMaxSize) { }
        public void SetLayoutAlgorithm(LayoutAlgorithm l) { }
        public void SetPluginState(PluginState state) { }
        public void SetRenderPriority(RenderPriority priority) { }

        public sealed class LayoutAlgorithm : Java.Lang.Object
        {
            public static LayoutAlgorithm SingleColumn { get; } = new LayoutAlgorithm();
        }

        public sealed class PluginState : Java.Lang.Object
        {
            public static PluginState OnDemand { get; } = new PluginState();
        }

        public sealed class RenderPriority : Java.Lang.Object
        {
            public static RenderPriority High { get; } = new RenderPriority();
        }
    }

    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context) { }

        public virtual WebSettings Settings { get; } = new WebSettings();
        public List<string> Urls { get; } = new List<string>();
        public Dictionary<string, Java.Lang.Object> Interfaces { get; } = new Dictionary<string, Java.Lang.Object>();
        public WebViewClient Client { get; private set; } = new WebViewClient();
        public WebChromeClient ChromeClient { get; private set; } = new WebChromeClient();
        public int InitialScale { get; private set; }

        string Screen => Context?.Display != null ? "presentation" : "main";

#pragma warning disable CS0618
        public virtual void LoadUrl(string url)
        {
            // Checks that the caller holds the Host.Ui lock; Android instead checks that the call
            // comes from the thread the WebView was created on.
            if (!System.Threading.Monitor.IsEntered(Host.Ui))
            {
                throw new Java.Lang.Exception("A WebView method was called on thread '" + System.Threading.Thread.CurrentThread.ManagedThreadId + "'. All WebView methods must be called on the same thread.");
            }
            lock (Urls) { Urls.Add(url); }
            Host.Print("web[" + Screen + "]: " + url);
            // Other schemes, such as http, stop here with no OnPageFinished; Android would load
            // them and report the finish.
            if (!url.StartsWith("file://"))
            {
                return;
            }
            var file = url.Substring("file://".Length).Split('?')[0];
            if (File.Exists(file))
            {
                // Called at once, inside LoadUrl; Android reports page events later, on the UI
                // thread.
                Client.OnPageFinished(this, url);
            }
            else
            {
                Client.OnReceivedError(this, ClientError.FileNotFound, "net::ERR_FILE_NOT_FOUND", url);
            }
        }
#pragma warning restore CS0618

        public virtual void ClearCache(bool includeDiskFiles) { }

        public virtual void Reload() => Host.Print("web[" + Screen + "]: reload");

        public virtual void SetWebViewClient(WebViewClient client) { Client = client; }
        public virtual void SetWebChromeClient(WebChromeClient client) { ChromeClient = client; }
        public virtual void SetInitialScale(int scaleInPercent) { InitialScale = scaleInPercent; }
        public virtual void AddJavascriptInterface(Java.Lang.Object obj, string name) { Interfaces[name] = obj; }
        public static void SetWebContentsDebuggingEnabled(bool enabled) { }
    }
}
