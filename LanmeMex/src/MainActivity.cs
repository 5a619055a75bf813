/*
 * Runs a full-screen Android signage player that shows a locally stored web page and plays local
 * videos, PDFs and timed playlists. The page is driven through JavaScript calls passed to
 * WebView.LoadUrl. BackgroundUpdate resolves a content host through GetHost and the player id from
 * GetId. It then downloads the files listed in a sync spec into GetPath() and restarts or reboots
 * the device by model. Shared state includes the static cached host, the update-in-progress flag
 * and the playlist index. System.Timers callbacks that touch views are mostly routed back through
 * RunOnUiThread, except the sync and network-poll handlers. An optional second display gets its
 * own web and video views, and the sync timer keeps its video aligned with the main one.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.IO;
using Android.Media;
using Android.Content;
using Java.Lang;
using Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary;
using Android.Hardware.Display;
using Android.Graphics;
using System.Net.NetworkInformation;
using Java.IO;
using System.Collections.Specialized;
using Android.Graphics.Drawables;
using Android.Net.Wifi;
using Android.Net;
using System.Timers;
using Java.Lang.Reflect;
using System.Threading.Tasks;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;
using Java.Interop;

namespace LanmeMex
{
    [Activity(Label = "LanmeMex", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/Theme.Splash",
                HardwareAccelerated = true)]
    [IntentFilter(new string[] { Intent.ActionMain }, Categories = new[] { Intent.CategoryLeanbackLauncher })]
    public partial class MainActivity : Activity
    {
        // Reported to the server as the APK field in Metrics and shown in the title of the ID
        // prompt.
        public static string VERSION = "1.915";
        MediaMetadataRetriever mediaMetadataRetriever = new MediaMetadataRetriever();
        // Fires every 60 s once OnCreate starts it, and re-applies the immersive full-screen flags
        // in case the system bars came back.
        Timer pulseTimer;
        // Created in OnCreate with a 750 ms interval but only started by StartPresentation, so
        // sync runs only while a second display is in use.
        Timer syncTimer;
        // Read by CaptureScreen to decide whether to composite a video frame under the UI; it is
        // only read here.
        bool hasVideo;
        public static bool IS_CENIQUE = false;
        // Re-entrancy guard for SyncTimer_Elapsed: the timer callbacks run on pool threads and can
        // overlap, and a tick that finds the flag set is skipped.
        public static bool IS_SYNCING = false;
        WebView web;
        protected string OverrideID = "";
        // Process-wide cache of the content host, filled by GetHost and cleared by PromptId when a
        // new id is saved.
        public static string THE_HOST = null;
        // One-shot timer that advances the dual playlist; Start replaces it on every step.
        Timer playlistTimer;
        // Set by PlayVideo and cleared by ClearVideo, so the delayed mediaserver kill in
        // ClearVideo is skipped if playback restarted within the delay.
        bool playing;
        ISurfaceHolder _holder;
        long Last;
        // Guards BackgroundUpdate against concurrent runs; it is cleared in that method's finally
        // block.
        public static bool UPDATE_IN_PROGRESS = false;
        public static bool once = true;
        private static string currentStream = "";
        private string currentName = "";
        // Main-display playlist; index i here pairs with index i of playlistPresentation, so both
        // lists must have equal length.
        private List<VideoPlaylist> playlist = new List<VideoPlaylist>();
        private List<VideoPlaylist> playlistPresentation = new List<VideoPlaylist>();
        // Starts at -1 so the first Start call advances it to 0.
        private int index = -1;
        // Counts update requests refused while an update is running; the 20th forces a new run.
        public int updatecounter = 0;
        bool IsTebo;
        Timer networkTimer = new Timer();
        string tebo = "";
        // While true, WaitCapture skips the ScaleD2 call and OnCreate enables wide viewport with
        // initial scale 1 instead.
        bool ScaleApp = true;
        // Gates every window-flag change in OnCreate and in the pulse timer.
        bool SetWindowFlags = true;
        // Starts the command as a plain process and returns only the first line of its standard
        // output, or "Error: ..." if the start or the read throws.
        public string ShellCommand(string cmd)
        {
            try
            {                
                // Runtime.Exec splits the string on whitespace and runs no shell, so pipes and
                // redirects in cmd are not interpreted.
                var p = Java.Lang.Runtime.GetRuntime().Exec(cmd);
                using var output = p.OutputStream;
                using var input = p.InputStream;
                var outs = new DataOutputStream(output);
                var ins = new DataInputStream(input);
                if (ins != null && outs != null)
                {
                    // ReadLine blocks until the process prints a newline or closes its output; it
                    // returns null if there is no output.
                    return ins.ReadLine();
                }
            }
            catch (System.Exception x)
            {
                return "Error: " + x.Message;
            }
            return "N/A";
        }

        // Starts the command and returns true as soon as the process is created, without waiting
        // for it or reading its output. It returns false on failure unless rethrow is set.
        public bool RunCommand(string cmd, bool rethrow = false)
        {
            try
            {
                var p = Java.Lang.Runtime.GetRuntime().Exec(cmd);
                var ins = new DataInputStream(p.InputStream);
                var outs = new DataOutputStream(p.OutputStream);
                if (ins != null && outs != null)
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                if (rethrow)
                {
                    // Rethrowing with "throw ex" resets the stack trace to this line.
                    throw ex;
                }
            }
            return false;
        }

        // Opens a root shell and feeds it one command on standard input; success means only that
        // the command was handed over, not that it ran.
        public bool RunRootCommand(string cmd, bool rethrow = false)
        {
            try
            {
                var p = Java.Lang.Runtime.GetRuntime().Exec("su");
                var ins = new DataInputStream(p.InputStream);
                var outs = new DataOutputStream(p.OutputStream);
                if (ins != null && outs != null)
                {
                    // The trailing newline makes su's shell execute the line, and closing the
                    // stream ends its input so the shell exits after the command.
                    outs.WriteBytes(cmd + "\n");
                    outs.Flush();
                    outs.Close();
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                if (rethrow)
                {
                    throw ex;
                }
            }
            return false;
        }
        // Keeps the second display's video within 350 ms of the main video by seeking it to the
        // main position. It only acts when both views are visible.
        protected void SyncTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (MainActivity.IS_SYNCING)
            {
                return;
            }
            try
            {
                MainActivity.IS_SYNCING = true;
                var v = FindViewById<VideoView>(Resource.Id.video_view);
                if (this.vidPresentation != null && this.vidPresentation.Visibility == ViewStates.Visible && v.Visibility == ViewStates.Visible)
                {
                    // Example: main at 10,000 ms and presentation at 10,400 ms gives a gap of 400
                    // ms, which is over 350, so the presentation seeks to 10,000; a gap of 300 ms
                    // is left alone.
                    int x = v.CurrentPosition;

                    if (System.Math.Abs(this.vidPresentation.CurrentPosition - x) > 350)
                    {
                        this.vidPresentation.SeekTo(x);
                    }
                }
            }
            finally
            {
                // Cleared in finally so an exception from a view call cannot leave every later
                // tick skipped.
                MainActivity.IS_SYNCING = false;
            }
        }

        // Heartbeat that logs a line and re-applies hidden navigation, sticky immersive mode and
        // full screen on the UI thread; all errors are swallowed.
        protected void PulseTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            System.Console.WriteLine(DateTime.Now.ToString() + " ############ LanmeMex Pulse");
            RunOnUiThread(() =>
            {
                try
                {
                    if (SetWindowFlags)
                    {
                        Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky | SystemUiFlags.Fullscreen);
                        Window.AddFlags(WindowManagerFlags.Fullscreen);
                        try
                        {
                            // RequestFeature after content is set normally throws, and the empty
                            // catch keeps ActionBar.Hide from being reached only in that case.
                            Window.RequestFeature(WindowFeatures.ActionBar);
                            ActionBar.Hide();
                        }
                        catch { }
                    }
                }
                catch { }
            });
        }

        // Passes the screen size in pixels, the density and the horizontal dpi to the page's
        // ScaleD2 function. It does nothing for the IS_CENIQUE and IsTebo variants or while
        // ScaleApp is set.
        public void WaitCapture()
        {
            if (IS_CENIQUE || this.IsTebo)
            {
                return;
            }
            try
            {
                int height = Resources.DisplayMetrics.HeightPixels;
                int width = Resources.DisplayMetrics.WidthPixels;
                if (!this.ScaleApp)
                {
                    web.LoadUrl("javascript:ScaleD2(" + width.ToString() + ", " + height.ToString() + ", " + this.Resources.DisplayMetrics.Density.ToString() + ", " + this.Resources.DisplayMetrics.Xdpi.ToString() + ")");
                }
            }
            catch
            {

            }
        }

        // Returns the trimmed contents of id.txt in the content folder when that file exists,
        // otherwise the saved PlayerID, or "" if neither is set.
        public string GetId()
        {
            // local file takes precedence over server setting
            if (System.IO.File.Exists(GetPath() + "/id.txt"))
            {
                // load the id file
                OverrideID = System.IO.File.ReadAllText(GetPath() + "/id.txt").Trim();

                return OverrideID;
            }

            var prefs = GetSharedPreferences("LanmeMex", FileCreationMode.Private);

            return prefs.GetString("PlayerID", "");
        }
        // Takes a screenshot and uploads it to the resolved host, but only when a non-blank player
        // id exists.
        public void Capture(bool auto = true)
        {
            var id = GetId();
            if (id == null || id.Trim().Length == 0)
            {
                return;
            }
            var host = GetHost();
            CaptureScreen(host, id, auto);
        }

        // Resolves the content server and caches it in THE_HOST after the first remote lookup, so
        // later calls return at once.
        public string GetHost()
        {
            if (THE_HOST != null)
            {
                System.Console.WriteLine(DateTime.Now.ToString() + " #### Using host: " + THE_HOST);
                return THE_HOST;
            }
            var id = GetId();
            var prefs = GetSharedPreferences("LanmeMex", FileCreationMode.Private);
            var server = "http://dev.signage-host.example/";
            // The Server preference chooses between the two default servers; a missing key keeps
            // the first.
            if (prefs.Contains("Server") && prefs.GetBoolean("Server", false))
            {
                server = "http://go.signage-host.example/";
            }
            var localsetting = false;
            // Ids starting with "local" or "condo" map to fixed LAN servers and return before the
            // cache is set, so they are recomputed on every call. Replace removes the marker
            // wherever it occurs, so "local12" becomes "12".
            if (id.StartsWith("local"))
            {
                localsetting = true;
                id = id.Replace("local", "");
                server = "http://10.0.0.30/";
            }
            else if (id.StartsWith("condo"))
            {
                localsetting = true;
                id = id.Replace("condo", "");
                server = "http://192.168.0.18/";
            }

            if (localsetting)
            {
                return server;
            }
            try
            {
                // Both lookup endpoints are queried in turn; a non-empty answer from the second
                // overrides the first, and a failed or empty answer keeps the previous value.
                var res = new WebClient().DownloadString("http://dev.signage-host.example/Tv/GetPlayerHost/" + id);
                if (!string.IsNullOrEmpty(res))
                {
                    server = res;
                }
            }
            catch { }
            try
            {
                var res = new WebClient().DownloadString("http://go.signage-host.example/Tv/GetPlayerHost/" + id);
                if (!string.IsNullOrEmpty(res))
                {
                    server = res;
                }
            }
            catch { }
            // The result is cached even when both lookups failed and the default server was kept.
            THE_HOST = server;
            return server;
        }
        // Uploads the contents of error.txt as one "Error" audit entry and then deletes the file.
        // An empty file is just deleted.
        public void HandleEx(string server, string id)
        {
            try
            {
                string error = System.IO.File.ReadAllText(GetPath() + "/error.txt");
                
                WebClient client = new WebClient();
                if (error.Length > 0)
                {
                    // Line breaks are flattened so the whole log travels as one form value.
                    error = error.Replace("\n", " ").Replace("\r", "");
                    NameValueCollection vals = new NameValueCollection();
                    vals.Add("id", id.Replace("local", "").Replace("condo", ""));
                    vals.Add("category", "Error");
                    vals.Add("description", error);
                    client.UploadValues(server + "Tv/AuditPlayer", "POST", vals);
                }
                // Reached only if the read and the upload succeeded, so a failed upload leaves the
                // file for the next attempt.
                System.IO.File.Delete(GetPath() + "/error.txt");
            }
            catch (System.Exception)
            {
            }
        }
        // Reboots through a device service on localhost port 8080. It first obtains an access
        // token with a password grant, then posts a reboot request with that token as a Bearer
        // header. Any failure shows a toast.
        public void QBICReboot()
        {
            try
            {
                string token = JObject.Parse(Download("http://localhost:8080/v1/oauth2/token", null, null, null, null, true, "{grant_type: \"password\", username: \"admin\", password: \"<device-password>\"}", null, null, null, false, null, null, null, null, null, false, false))["access_token"].ToString();
                Download("http://localhost:8080/v1/reboot", "Authorization", "Bearer " + token, null, null, true, "{reason: \"\"}", null, null, null, false, null, null, null, null, null, false, false);
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "reboot error: " + ex.Message, ToastLength.Long).Show();
            }
        }
        // Downloads the APK into the content folder in the background and, when the download
        // completes, opens the system package installer on the file.
        public void UpdateApp()
        {
            try
            {
                string url = "http://dev.signage-host.example/LanmeMex.apk";
                try
                {
                    // Removes an older copy first; the download target path is fixed.
                    System.IO.File.Delete(GetPath() + "/LanmeMex.apk");
                }
                catch { }
                var webClient = new WebClient();
                // The handler is attached before the download starts so completion cannot be
                // missed.
                webClient.DownloadFileCompleted += (object sender, AsyncCompletedEventArgs e) =>
                {
                    var intent = new Intent(Intent.ActionView).SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(GetPath() + "/LanmeMex.apk")), "application/vnd.android.package-archive");
                    intent.AddFlags(ActivityFlags.NewTask);
                    this.StartActivity(intent);
                };

                webClient.DownloadFileAsync(new System.Uri(url), GetPath() + "/LanmeMex.apk");
            }
            catch (System.Exception x)
            {
                Toast.MakeText(this, "Unable to download apk: " + x.Message, ToastLength.Long).Show();
            }
        }
        // Builds a screenshot of the whole window and posts it as Base64 PNG to Tv/AutoBase64 for
        // automatic captures or Tv/UploadBase64 otherwise.
        public void CaptureScreen(string host, string id, bool auto = true)
        {
            var h = host;
            // Normalises the host to end with "/" so "Tv/..." can be appended directly.
            if (!h.EndsWith("/"))
            {
                h += "/";
            }
            try
            {
                var v = Window.DecorView.RootView;

                Bitmap vid = null;
                if (hasVideo)
                {
                    var mv = FindViewById<VideoView>(Resource.Id.video_view);
                    var pos = mv.CurrentPosition;
                    // GetFrameAtTime takes microseconds while CurrentPosition is in milliseconds:
                    // 12,345 ms becomes 12,345,000 µs.
                    vid = mediaMetadataRetriever.GetFrameAtTime(pos * 1000);
                }
                using (var screenShot = Bitmap.CreateBitmap(v.Width, v.Height, Bitmap.Config.Argb8888))
                {
                    var screenShotCanvas = new Canvas(screenShot);
                    // View.Draw does not capture what a VideoView shows on its own surface, so
                    // that area comes out empty in this bitmap.
                    v.Draw(screenShotCanvas);

                    // now create a new bitmap and draw our screenshot and video frame to it
                    using (var result = Bitmap.CreateBitmap(v.Width, v.Height, Bitmap.Config.Argb8888))
                    {
                        var canvas = new Canvas(result);
                        if (vid != null)
                        {
                            // The video frame is drawn first and the UI drawing on top, so the
                            // UI's empty video area lets the frame show through.
                            canvas.DrawBitmap(vid, 0, 0, null);
                            vid.Dispose();
                        }
                        canvas.DrawBitmap(screenShot, 0, 0, null);

                        using (var s = new MemoryStream())
                        {
                            // PNG is lossless and ignores the quality argument of 60.
                            result.Compress(Bitmap.CompressFormat.Png, 60, s);
                            System.Console.WriteLine(DateTime.Now.ToString() + " #### screenshot: " + h);

                            var action = "UploadBase64";
                            if (auto)
                            {
                                action = "AutoBase64";
                            }

                            using (WebClient wc = new WebClient())
                            {
                                NameValueCollection vals = new NameValueCollection();
                                vals.Add("id", id.Replace("local", "").Replace("condo", ""));
                                vals.Add("img", Convert.ToBase64String(s.ToArray()));
                                // The upload task is not awaited, so the FINISHED line logs once
                                // the request has been started, not after it completes.
                                wc.UploadValuesTaskAsync(h + "Tv/" + action, "POST", vals);
                                System.Console.WriteLine(DateTime.Now.ToString() + " #### FINISHED............");
                            }
                        }
                    }
                }
            }
            catch (System.Exception x)
            {
                System.Console.WriteLine("#### Error capturing screen: " + x.Message);
                System.Console.WriteLine(x.StackTrace);
            }
        }

        // Writes a directory tree to the console depth first, listing subdirectories before the
        // files of each directory.
        void Log(DirectoryInfo d)
        {
            foreach (var subd in d.GetDirectories())
            {
                Log(subd);
            }
            System.Console.WriteLine("################# DDIR " + d.FullName);
            foreach (var f in d.GetFiles())
            {
                System.Console.WriteLine("######################3 " + f.FullName);
            }
        }
        // Joins every numeric character of s and parses the result. "Asset123." gives 123; a
        // string with no digits, or one whose digits overflow int such as "99999999999", gives 0.
        public int GetNumericOnly(string s)
        {
            string rtString = "";

            //ensure not null
            if (string.IsNullOrEmpty(s))
                s = "";
            //get each character
            foreach (char c in s)
            {
                //if the char is numeric, append it to the string
                if (char.IsNumber(c))
                    rtString += c;
            }

            //attempt to convert
            try
            {
                return int.Parse(rtString);
            }
            catch
            {
                return 0;
            }
        }

        // Prefers /mnt/sdcard when it exists, otherwise uses the platform's external storage path.
        public string GetSdCard()
        {
            var dir = Android.OS.Environment.ExternalStorageDirectory.Path;
            if (Directory.Exists("/mnt/sdcard"))
            {
                dir = "/mnt/sdcard";
            }
            return dir;
        }
        // Returns the LanmeMex content folder on the same storage root as GetSdCard, creating it
        // and its Uploads subfolder on every call.
        public string GetPath()
        {
            var dir = Android.OS.Environment.ExternalStorageDirectory.Path;

            if (Directory.Exists("/mnt/sdcard"))
            {
                dir = "/mnt/sdcard";
            }

            try
            {
                Directory.CreateDirectory(dir + "/LanmeMex");
            }
            catch { }

            try
            {
                Directory.CreateDirectory(dir+ "/LanmeMex/Uploads");
            }
            catch { }

            dir += "/LanmeMex";
            return dir;
        }

        // Uses the external storage path without the /mnt/sdcard check, creates LanmeMex/Uploads
        // there, and returns the LanmeMex folder, not Uploads.
        public string GetUploads()
        {
            var dir = Android.OS.Environment.ExternalStorageDirectory.Path;
            
            try
            {
                Directory.CreateDirectory(dir + "/LanmeMex/Uploads");
            }
            catch { }

            dir += "/LanmeMex";
            return dir;
        }

        // Deletes every folder and file in Uploads whose name starts with "asset" in any case.
        // These are the entries BackgroundUpdate stores there, so the next update fetches them
        // again.
        public void ClearAssets()
        {
            var path = GetPath() + "/Uploads";
            var uploads = new DirectoryInfo(path);
            var dirs = uploads.GetDirectories();
            foreach (var dir in dirs)
            {
                // Each entry has its own try, so one locked or failing entry is logged and the
                // rest are still removed.
                try
                {
                    if (dir.Name.ToLower().StartsWith("asset"))
                    {
                        dir.Delete(true);
                    }
                }
                catch (System.Exception x)
                {
                    System.Console.WriteLine("Error deleting asset: " + dir.Name + ": " + x.Message);
                }
            }

            foreach (var file in uploads.GetFiles())
            {
                try
                {
                    if (file.Name.ToLower().StartsWith("asset"))
                    {
                        file.Delete();
                    }
                }
                catch (System.Exception x)
                {
                    System.Console.WriteLine("Error deleting asset: " + file.Name + ": " + x.Message);
                }
            }
        }

        // Seeks the chosen video only when it is more than 300 ms from the target. For example,
        // seconds 12.5 gives 12,500 ms; at 12,100 ms the gap is 400, so it seeks.
        public void SetSeconds(decimal seconds, bool presentation)
        {
            var videoID = Resource.Id.video_view;
            if (presentation)
            {
                videoID = Resource.Id.video_viewp;
            }

            var v = FindViewById<VideoView>(videoID);
            var cur = v.CurrentPosition;
            var target = seconds * 1000;

            if (System.Math.Abs(cur - target) > 300)
            {
                v.SeekTo((int)target);
            }
        }
        // Reports the main video's position to the page's PlaylistSeconds function in whole
        // seconds, truncated (12,999 ms gives 12).
        public void GetPlaylistSeconds()
        {
            try
            {
                var videoID = Resource.Id.video_view;

                var v = FindViewById<VideoView>(videoID);
                var secs = v.CurrentPosition / 1000;

                web.LoadUrl("javascript:PlaylistSeconds(" + secs.ToString() + ")");
            }
            catch
            { }
        }
        // Reports the chosen video's position in whole seconds, and the last path segment of the
        // current video URI, to the page's CurrentTime function.
        public void GetVideoSeconds(bool presentation)
        {
            try
            {
                var videoID = Resource.Id.video_view;
                if (presentation)
                {
                    videoID = Resource.Id.video_viewp;
                }

                var v = FindViewById<VideoView>(videoID);
                var secs = v.CurrentPosition / 1000;

                string name = currentName;
                var pos = currentName.LastIndexOf('/');
                if (pos > -1)
                {
                    name = name.Substring(pos + 1);
                }

                // The name is placed inside a single-quoted JavaScript string without escaping.
                web.LoadUrl("javascript:CurrentTime(" + secs.ToString() + ", '" + name + "')");
            }
            catch
            { }
        }
        // Writes a timestamped line to the console.
        public void TempAppend(string s, bool toast = true)
        {
            System.Console.WriteLine(DateTime.Now.ToString() + " " + s);
        }

        // Shows a PDF in the bundled pdf.js viewer. Local names are relative to the content
        // folder; http URLs are cached there under their last path segment.
        public void PlayPdf(string file, int width, int height, int x, int y)
        {
            var pdf = FindViewById<WebView>(Resource.Id.web_pdf);
            pdf.Settings.AllowUniversalAccessFromFileURLs = true;
            pdf.Visibility = ViewStates.Visible;
            pdf.Settings.JavaScriptEnabled = true;
            string path = GetPath() + "/" + file;
            if (file.StartsWith("http"))
            {
                int i = file.LastIndexOf('/');
                string name = file.Substring(i + 1);
                // A cached copy is reused, so a changed remote PDF with the same name is not
                // fetched again.
                if (!System.IO.File.Exists(GetPath() + "/" + name))
                {
                    //Download
                    try
                    {
                        // A failed download is ignored and the viewer is still pointed at the
                        // expected local path.
                        new WebClient().DownloadFile(file, GetPath() + "/" + name);
                    }
                    catch
                    { }
                }
                path = GetPath() + "/" + name;
            }
            // The file path is URL-encoded because it is passed as a query parameter to the viewer
            // page.
            pdf.LoadUrl(string.Format("file:///android_asset/pdfjs/web/viewer.html?file={0}", WebUtility.UrlEncode(path)));
        }

        // Parses entries of the form "path:millis" separated by "|", for example
        // "a.mp4:5000|b.mp4:8000". A missing or non-numeric millis value throws to the caller.
        public void SetPlaylist(string val, bool presentation)
        {
            if (presentation)
            {
                playlistPresentation.Clear();
            }
            else
            {
                playlist.Clear();
            }

            var split = val.Split('|');
            foreach(var v in split)
            {
                // Only the first two colon-separated parts are read, so a path that contains ":"
                // would be cut short.
                var innerSplit = v.Split(':');
                if (presentation)
                {
                    playlistPresentation.Add(new VideoPlaylist() { Path = innerSplit[0], Millis = Int32.Parse(innerSplit[1]) });
                }
                else
                {
                    playlist.Add(new VideoPlaylist() { Path = innerSplit[0], Millis = Int32.Parse(innerSplit[1]) });
                }
            }

            // Only loading the presentation list starts playback, so the main list must be set
            // before it.
            if (presentation)
            {
                this.Start();
            }
        }

        // Advances both playlists to the same index, plays the main clip and the presentation
        // clip, and schedules the next step 250 ms before the main clip's length runs out.
        public void Start()
        {
            index++;
            // Wraps around: with 3 entries and index 2, the increment gives 3, 3 + 1 > 3, so it
            // resets to 0. An empty main list makes the indexing below throw.
            if (index + 1 > playlist.Count)
            {
                index = 0;
            }

            var next = playlist[index];
            this.PlayVideo("Uploads/" + playlist[index].Path, 0, 0, 0, 0, 0, 0, false, false);
            // Uses the same index in the presentation list, which throws if that list is shorter
            // than the main one.
            this.PlayVideo("Uploads/" + playlistPresentation[index].Path, 0, 0, 0, 0, 0, 0, true, true);
            if (playlistTimer != null)
            {
                playlistTimer.Stop();
                playlistTimer.Enabled = false;
            }
            // Example: Millis 5000 gives a 4,750 ms interval. Millis of 250 or less gives an
            // interval of 0 or below, which the Timer constructor rejects.
            playlistTimer = new Timer(next.Millis - 250);
            playlistTimer.Elapsed += (object s, ElapsedEventArgs e) =>
            {
                // The timer fires on a pool thread, so the next step is marshalled to the UI
                // thread because it touches views.
                RunOnUiThread(() =>
                {
                    this.Start();
                });
            };
            // One-shot: each step schedules its own successor, so the chain runs forever once
            // started.
            playlistTimer.AutoReset = false;
            playlistTimer.Start();
        }
        // Plays a file from the content folder on the main or presentation VideoView, or hands
        // ".pdf" files to PlayPdf. Optionally it resizes the view and seeks to a start offset.
        public async void PlayVideo(string file, int width, int height, int x, int y, int id, decimal seconds = 0, bool presentation = false, bool setDim = true)
        {
            playing = true;
            this.WaitCapture();
            if (file.EndsWith(".pdf"))
            {
                PlayPdf(file, width, height, x, y);
                return;
            }
            Android.Net.Uri uri = Android.Net.Uri.Parse("file:///" + GetPath() + "/" + file);

            try
            {

                var videoID = Resource.Id.video_view;
                if (presentation)
                {
                    videoID = Resource.Id.video_viewp;
                    // Presentation playback shows the second display's video and hides its web
                    // view; ClearVideo reverses this.
                    vidPresentation.Visibility = ViewStates.Visible;
                    webPresentation.Visibility = ViewStates.Invisible;
                }

                var v = FindViewById<VideoView>(videoID);
                v.Visibility = ViewStates.Visible;
                // An id of 0 or less skips SetVideoView, so the view keeps its current layout.
                if (id > 0)
                {
                    SetVideoView(id, 1, x, y, width, height);
                }
            }
            catch { }

            try
            {
                // Records the start time in Unix milliseconds.
                Last = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                System.Console.WriteLine("LAST TIME: " + Last.ToString());

                this.currentName = uri.ToString();
                var vID = Resource.Id.video_viewp;
                if (!presentation)
                {
                    vID = Resource.Id.video_view;
                }
                var v = FindViewById<VideoView>(vID);
                // Fixes the surface and layout size to the given width and height unless
                // IS_CENIQUE is set or setDim is false; playlist steps pass false.
                if (setDim && !IS_CENIQUE)
                {
                    v.Holder.SetFixedSize(width, height);
                    v.LayoutParameters.Height = height;
                    v.LayoutParameters.Width = width;
                }
                if (this.IsTebo)
                {
                    // The IsTebo variant reads videos from /sdcard/Android instead of the content
                    // folder.
                    v.SetVideoPath("/sdcard/Android/" + file);
                    v.Start();
                }
                else
                {
                    v.SetMediaController(new MediaController(this));
                    v.SetVideoPath("file:///" + GetPath() + "/" + file);
                    v.Start();
                } 
                TempAppend("SET: " + file, false);
                // The seek happens right after Start; SetSeconds only seeks when the position is
                // more than 300 ms away.
                if (seconds > 0)
                {
                    SetSeconds(seconds, presentation);
                }
            }
            catch (Java.Lang.Exception ex)
            {
                TempAppend("Err: "+ ex.Message, true);
            }
            catch (System.Exception ex)
            {
                TempAppend("Err: " + ex.Message, true);
            }
        }

        // Stops and hides the chosen video, hides the PDF view, and after 2.5 s kills the media
        // server process unless something has started playing again.
        public void ClearVideo(bool presentation = false)
        {
            try
            {
                playing = false;
                var videoID = Resource.Id.video_view;
                if (presentation)
                {
                    webPresentation.Visibility = ViewStates.Visible;
                    vidPresentation.StopPlayback();
                    vidPresentation.Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<VideoView>(videoID).StopPlayback();
                    FindViewById<VideoView>(videoID).Visibility = ViewStates.Gone;
                }
            }
            catch { }

            try
            {
                // Asks the Java runtime to collect garbage after releasing the player.
                JavaSystem.Gc();
            }
            catch { }
            try
            {
                var pdf = FindViewById<WebView>(Resource.Id.web_pdf);
                pdf.Visibility = ViewStates.Gone;
            }
            catch { }

            // ExecuteIn runs the action on a timer thread, not the UI thread.
            ExecuteIn(2500, () => {
                if (!playing)
                {
                    killMediaserver();
                }
            });
        }

        // Finds the mediaserver process in ps output and tries, in turn, Process.KillProcess,
        // SIGKILL and "su -c kill -9". It stops after the first match, and all errors are
        // swallowed.
        void  killMediaserver() {
          string process="/system/bin/mediaserver";
          string ps="ps";
          try
          {
              using var psOutput = Java.Lang.Runtime.GetRuntime().Exec(ps).InputStream;
              var processReader = new Java.IO.BufferedReader(new InputStreamReader(psOutput));

              string line;
              while ((line = processReader.ReadLine()) != null)
              {
                  // Splitting on " S " (the sleeping state column) leaves the process name as the
                  // second part, so only a sleeping mediaserver line matches.
                  string[] processStats = line.Split(" S ");
                  if (processStats.Length == 2 && processStats[1].Equals(process))
                  {
                      string[] tokens = processStats[0].Split(" ");
                      for (int i = 0; i < tokens.Length; i++)
                      {
                          // The first all-digit token before the state column is taken as the pid,
                          // because the user column before it is not numeric.
                          if (new Java.Lang.String(tokens[i]).Matches("\\d+"))
                          {
                              int pid = Java.Lang.Integer.ParseInt(tokens[i]);
                              try
                              {
                                  Android.OS.Process.KillProcess(pid);
                              }
                              catch (Throwable t)
                              {
                              }
                              try
                              {
                                  Android.OS.Process.SendSignal(pid, Android.OS.Signal.Kill);
                              }
                              catch (Throwable t)
                              {
                              }
                              Java.Lang.Runtime.GetRuntime().Exec(new string[]{"su", "-c", "kill -9 "+ pid });
                              return;
                          }
                      }
                  }
              }
          }
          catch (System.Exception e)
          {
          }
        }
        // Flushes the error log, then sends device facts as "key|value" pairs joined by ";" in the
        // query string of Tv/PlayerData/{id}.
        public void Metrics(string version, string id, string host, string date)
        {
            try
            {
                this.HandleEx(host, id);
            }
            catch { }
            WebClient client = new WebClient();
            var dat = "Data|" + date;
            dat += ";Version|" + version;
            dat += ";APK|" + VERSION;
            dat += ";Model|" + Android.OS.Build.Model;
            dat += ";Android|" + Android.OS.Build.VERSION.SdkInt.ToString() + " " + Android.OS.Build.VERSION.Codename;
            dat += ";Resolution|" + this.Resources.DisplayMetrics.WidthPixels.ToString() + "x" + this.Resources.DisplayMetrics.HeightPixels.ToString();
            // Each optional probe has its own try, so a missing serial or MAC drops only that
            // field.
            try
            {
                dat += ";Serial|" + Android.OS.Build.Serial;
            }
            catch { }
            try
            {
                WifiManager wifiManager = (WifiManager)GetSystemService(Context.WifiService);
                dat += ";MAC|" + wifiManager.ConnectionInfo.MacAddress;
            }
            catch { }
            try
            {
                // Substring(0, 17) keeps exactly the colon-separated MAC such as aa:bb:cc:dd:ee:ff
                // and drops the trailing newline.
                dat += ";MAC2|" + System.IO.File.ReadAllText("/sys/class/net/eth0/address").Substring(0, 17);
            }
            catch { }
            try
            {
                System.Net.IPAddress[] ips;
                string ip = string.Empty;
                ips = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                // An empty address array makes ips[0] throw, and because the request shares this
                // try, no metrics are sent at all in that case.
                if (ips != null && ips[0] != null)
                {
                    ip = ips[0].ToString();
                    dat += ";IP|" + ip;
                }
                else
                {
                    ip = null;
                }
                System.Console.WriteLine("Metrics...." + id + "...." + host);
                // The request is not awaited and its result is ignored; only the call matters.
                client.DownloadStringTaskAsync(new System.Uri(host + "Tv/PlayerData/" + id + "?dateTime=&data=" + dat));
            }
            catch { }
        }

        // Clears the WebView cache and then either forces a page reload through JavaScript, once a
        // page has been loaded, or loads index.html from the content folder for the first time.
        public void RefreshWeb()
        {
            if (this.IsTebo)
            {
                return;
            }

            string path = GetPath();
            web.ClearCache(true);
            // Also set by OnCreate when it loads index.html at start-up, so a later refresh
            // reloads instead of navigating again.
            if (WEBLOADED)
            {
                web.LoadUrl("javascript:location.reload(true)");
            }
            else
            {
                web.LoadUrl("file:///" + path + "/index.html");
            }

            WEBLOADED = true;
        }
        protected bool WEBLOADED = false;

        // Turns on the wide viewport and reloads only if it was off, so repeated calls cost
        // nothing.
        public void SetWide()
        {
            if (!web.Settings.UseWideViewPort)
            {
                System.Console.WriteLine("##### " + System.DateTime.Now.ToString() + " - Reloading ENGAGE");
                web.Settings.UseWideViewPort = true;
                web.Reload();
            }
        }

        // Sends one JSON-RPC command to the display's local system endpoint with a pre-shared key
        // header: 1 requests a reboot, 2 turns power saving off, 3 sets the picture-off mode.
        // Other values do nothing.
        public void Bravia(int mode)
        {
            try
            {
                string ip = "localhost";
                if (mode == 1)
                {
                    Download("http://" + ip + "/sony/system", "X-Auth-PSK", "<psk>", null, null, true, "{ \"method\": \"requestReboot\", \"id\": 10, \"params\": [], \"version\": \"1.0\" }", null, null, null, false, null, null, null, "application/x-www-form-urlencoded", null, false, false);
                    return;
                }
                else if (mode == 2)
                {
                    Download("http://" + ip + "/sony/system", "X-Auth-PSK", "<psk>", null, null, true, "{ \"method\": \"setPowerSavingMode\", \"id\": 10, \"params\": [{\"mode\": \"off\"}], \"version\": \"1.0\" }", null, null, null, false, null, null, null, "application/x-www-form-urlencoded", null, false, false);
                    return;
                }
                else if (mode == 3)
                {
                    Download("http://" + ip + "/sony/system", "X-Auth-PSK", "<psk>", null, null, true, "{ \"method\": \"setPowerSavingMode\", \"id\": 10, \"params\": [{\"mode\": \"pictureOff\"}], \"version\": \"1.0\" }", null, null, null, false, null, null, null, "application/x-www-form-urlencoded", null, false, false);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, "error calling bravia api: " + ex.Message, ToastLength.Long).Show();
            }
        }
        // Starts a helper activity in another package with the mode in the SHARP_MODE extra. type
        // 1 targets the second component name; any other value targets the first.
        public void GoSharp(int mode, int type = 0)
        {
            try
            {
                Intent intent = new Intent();
                if(type == 1)
                {
                    intent.SetComponent(new ComponentName("engage.elo.eloutils", "engage.elo.eloutils.MainActivity"));
                }
                else
                {
                    intent.SetComponent(new ComponentName("sharp.engage.sharputil", "sharp.engage.sharputil.MainActivity"));
                }
                intent.PutExtra("SHARP_MODE", mode);
                StartActivity(intent);
            }
            catch (System.Exception x)
            {
                Toast.MakeText(this, "Error: " + x.Message, ToastLength.Long).Show();
            }
        }
        // Launches another installed app by package name and ends this process. An ignore.txt file
        // in the content folder turns this off.
        public void StartApp(string pack)
        {
            if (System.IO.File.Exists(GetPath() + "/ignore.txt"))
            {
                return;
            }
            var launchIntent = PackageManager.GetLaunchIntentForPackage(pack);
            FinishActivity(0);
            StartActivity(launchIntent);
            // The process exit follows StartActivity at once, so only the launched app stays
            // running.
            JavaSystem.Exit(0);
        }

        // Restarts the player by model: model-name matches pick a vendor reboot route and the
        // first match wins. Other devices refresh the page and then ask a root shell to reboot.
        public void RestartApp()
        {
            // The page's socket is closed first so the server sees a clean disconnect before the
            // device goes down.
            if (WEBLOADED)
            {
                web.LoadUrl("javascript:CloseWebSocket();");
            }

            if (Android.OS.Build.Model != null && Android.OS.Build.Model.IndexOf("FHD-100") > -1)
            {
                QBICReboot();
                return;
            }
            if(Android.OS.Build.Model != null && Android.OS.Build.Model.IndexOf("BDL") > -1)
            {
                Intent intent = new Intent();
                intent.SetAction("php.intent.action.REBOOT");
                SendBroadcast(intent);
                return;
            }

            if (Android.OS.Build.Model != null && Android.OS.Build.Model.ToUpper().StartsWith("BRAVIA"))
            {
                try
                {
                    Bravia(1);
                }
                catch { }
                return;
            }

            if (Android.OS.Build.Model != null && Android.OS.Build.Model.StartsWith("Elo"))
            {
                try
                {
                    GoSharp(3, 1);
                }
                catch { }
                return;
            }

            if (Android.OS.Build.Model != null && Android.OS.Build.Model.Equals("AF1"))
            {
                try
                {
                    System.Diagnostics.Debug.WriteLine("################## pana power");
                    DisplayControl control = new DisplayControl();
                    control.SetReboot(0);
                }
                catch { }
                return;
            }

            if (Android.OS.Build.Model != null && Android.OS.Build.Model.StartsWith("PN_"))
            {
                GoSharp(3, 0);
                return;
            }

            RefreshWeb();

            RunRootCommand("reboot");
        }

        // Runs an update with the current id and resolved host; GetHost may block on network
        // lookups the first time.
        public void ForceUpdate(bool reload = false)
        {
            var id = GetId();
            var host = GetHost();

            ForceUpdateHost(host, id, reload);
        }

        // Flushes pending errors, then starts BackgroundUpdate without awaiting it, so this
        // returns before the download begins.
        public void ForceUpdateHost(string host, string id, bool reload = false)
        {
            try
            {
                this.HandleEx(host, id);
            }
            catch { }
            this.BackgroundUpdate(host, id, reload);
        }

        // Downloads every file listed in the player's sync spec into the content folder, then
        // reboots or restarts the player on the UI thread. A failure before the restart is logged
        // and skips the restart.
        public async Task BackgroundUpdate(string host, string id, bool reload = false)
        {
            if (UPDATE_IN_PROGRESS)
            {
                updatecounter++;
                // Up to 19 overlapping requests are refused; the 20th runs anyway on the
                // assumption that the flag is stuck (counter 19 becomes 20, which is not below
                // 20).
                if (updatecounter < 20)
                {
                    System.Console.WriteLine(DateTime.Now.ToString() + " #### Update already in progress " + updatecounter.ToString());
                    return;
                }
            }

            updatecounter = 0;
            
            UPDATE_IN_PROGRESS = true;
            try
            {
                try
                {
                    // A "monitor" file marks an update in progress on the storage root and is
                    // removed in finally.
                    System.IO.File.WriteAllText(GetSdCard() + "/monitor", "1");
                }
                catch { }
                var filePath = GetPath();

                TempAppend("Dir: " + filePath, true);

                WebClient client = new WebClient();

                string existing = "";
                try
                {
                    // Collects the numbers in existing Uploads file names; the list is only
                    // logged.
                    foreach (var file in new DirectoryInfo(filePath+"/Uploads").GetFiles())
                    {
                        var num = GetNumericOnly(file.Name.Replace("mp4", ""));
                        if (num != 0)
                        {
                            if (existing.Length > 0)
                            {
                                existing += ",";
                            }
                            existing += num.ToString();
                        }
                    }
                }
                catch { }
                System.Console.WriteLine("Existing files: " + existing);

                var server = host;
                if (!server.EndsWith("/"))
                {
                    server += "/";
                }

                TempAppend("Updating: " + server + ", " + id, true);
                System.Console.WriteLine("############## ID: " + id + ", server: " + server);

                System.Console.WriteLine("##############" + server + "bs/" + id.Replace("local", "").Replace("condo", "") + "/sync-spec.xml?android=true&rackUrl=true");
                // The spec is plain text with one entry per line: "Rackspace_" lines are ignored,
                // a "Secure_" line sets the base URL for assets, and every other line is a
                // relative file path.
                var spec = await client.DownloadStringTaskAsync(server + "bs/" + id.Replace("local", "").Replace("condo", "") + "/sync-spec.xml?android=true&rackUrl=true");

                var playerId = id.Replace("local", "").Replace("condo", "");

                var rackspace = "";

                using (System.IO.StringReader reader = new System.IO.StringReader(spec))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.StartsWith("Rackspace_"))
                        {
                            continue;
                        }

                        if (line.StartsWith("Secure_"))
                        {
                            rackspace = line.Replace("Secure_", "");
                            continue;
                        }

                        string directory = System.IO.Path.GetDirectoryName(line);
                        var name = System.IO.Path.GetFileName(line);
                        var addPath = "/" + directory + "/";
                        var uploads = false;

                        // A bare file name such as "index.html" has an empty directory and lands
                        // in the content folder root.
                        if (directory.Length == 0)
                        {
                            addPath = "/";
                        }

                        // Names starting with "Asset" always go to /Uploads/, whatever directory
                        // the spec gives them.
                        if (name.StartsWith("Asset"))
                        {
                            uploads = true;
                            addPath = "/Uploads/";
                        }

                        // Rejects entries whose directory or target resolves outside the content
                        // folder, such as "../x", before any folder is created or file written.
                        if (!IsWithinFolder(filePath, filePath + "/" + directory) || !IsWithinFolder(filePath, filePath + addPath + name))
                        {
                            TempAppend("########################## [" + line + "] Outside content folder, skipping", false);
                            continue;
                        }

                        TempAppend(filePath + " ########################## Downloading [" + directory + "] -----------------> [" + name + "], uploads: " + uploads.ToString(), false);

                        var fi2 = new System.IO.FileInfo(filePath + addPath + name);
                        fi2.Refresh();
                        // Existing non-empty files are kept only for Uploads, Asset, Content and
                        // Scripts entries; every other file is fetched again on every update.
                        if (fi2.Exists && fi2.Length > 0)
                        {
                            if (directory.StartsWith("Uploads") || name.StartsWith("Asset") || directory.StartsWith("Content") || directory.StartsWith("Scripts"))
                            {
                                TempAppend("########################## [" + name + "] Already exists, skipping", false);
                                continue;
                            }
                        }

                        try
                        {
                            Directory.CreateDirectory(filePath + "/" + directory);
                        }
                        catch { }

                        System.Exception e = null;
                        try
                        {
                            if (uploads)
                            {
                                if (!string.IsNullOrEmpty(rackspace))
                                {
                                    TempAppend("FULL: " + rackspace + "/" + name, true);
                                    // Assets come from the Secure_ base when the spec gave one,
                                    // else from the server's Uploads folder.
                                    await client.DownloadFileTaskAsync(rackspace + "/" + name + "", filePath + addPath + name + ".tmp");
                                }
                                else
                                {
                                    TempAppend("FULL: " + server + "Uploads/" + name, true);
                                    await client.DownloadFileTaskAsync(server + "Uploads/" + name + "", filePath + addPath + name + ".tmp");
                                }
                            }
                            else
                            {
                                TempAppend("FULL: " + server + "brightsign/" + playerId + addPath + name + "", true);
                                // Other files come from the player's own path on the server, so
                                // "Content/site.css" maps to that path plus "/Content/site.css".
                                await client.DownloadFileTaskAsync(server + "brightsign/" + playerId + addPath + name + "", filePath + addPath + name + ".tmp");
                            }

                            // Writing to ".tmp" first means a failed or partial download never
                            // replaces the working file.
                            var fi = new System.IO.FileInfo(filePath + addPath + name + ".tmp");
                            TempAppend("########################## [" + name + ".tmp] " + fi.Exists.ToString(), false);
                            fi.Refresh();

                            // A zero-length download leaves the old file in place.
                            if (fi.Length > 0)
                            {
                                try
                                {
                                    System.IO.File.Delete(filePath + addPath + name);
                                }
                                catch { }
                                System.IO.File.Move(filePath + addPath + name + ".tmp", filePath + addPath + name);
                            }
                        }
                        catch (System.Exception x)
                        {
                            e = x;
                        }

                        if (e != null)
                        {
                            var url = server + "/Uploads/" + name;

                            if (uploads)
                            {
                                TempAppend("ERROR UUUUUUUUURL == " + server + "/Uploads/" + name + ": " + e.Message, true);
                            }
                            else
                            {
                                url = server + "brightsign/" + playerId + addPath + name;

                                TempAppend("ERROR UUUUUUUUURL == " + server + "brightsign/" + playerId + addPath + name + ": " + e.Message, true);
                            }

                            if (e.InnerException != null)
                            {
                                TempAppend("Inner: " + e.InnerException.Message, true);
                            }

                            try
                            {
                                // One retry after 1 s, always from the main server even if the
                                // first attempt used the Secure_ base.
                                await Task.Delay(1000);
                                if (uploads)
                                {
                                    await client.DownloadFileTaskAsync(server + "Uploads/" + name, filePath + addPath + name + ".tmp");
                                }
                                else
                                {
                                    await client.DownloadFileTaskAsync(server + "brightsign/" + playerId + addPath + name, filePath + addPath + name + ".tmp");
                                }

                                var fi = new System.IO.FileInfo(filePath + addPath + name + ".tmp");
                                fi.Refresh();
                                if (fi.Length > 0)
                                {
                                    try
                                    {
                                        System.IO.File.Delete(filePath + addPath + name);
                                    }
                                    catch { }

                                    System.IO.File.Move(filePath + addPath + name + ".tmp", filePath + addPath + name);
                                }
                            }
                            catch (System.Exception x)
                            {
                                TempAppend("ERROR UUUUUUUUURL2 == " + url + ": " + x.Message, true);
                            }
                        }
                    }
                }

                // The restart runs on the UI thread because it touches views. Its model checks
                // mirror RestartApp, but in a different order.
                RunOnUiThread(() =>
                {
                    if (Android.OS.Build.Model != null && Android.OS.Build.Model.ToUpper().StartsWith("BRAVIA"))
                    {
                        try
                        {
                            Bravia(1);
                        }
                        catch { }
                        return;
                    }
                    if(Android.OS.Build.Model != null && Android.OS.Build.Model.IndexOf("FHD-100") > -1)
                    {
                        QBICReboot();
                        return;
                    }
                    if (Android.OS.Build.Model != null && Android.OS.Build.Model.IndexOf("BDL") > -1)
                    {
                        Intent intent = new Intent();
                        intent.SetAction("php.intent.action.REBOOT");
                        SendBroadcast(intent);
                        return;
                    }

                    if (Android.OS.Build.Model != null && Android.OS.Build.Model.StartsWith("PN_"))
                    {
                        GoSharp(3, 0);
                        return;
                    }

                    if (Android.OS.Build.Model != null && Android.OS.Build.Model.StartsWith("Elo"))
                    {
                        GoSharp(3, 1);
                        return;
                    }

                    // The generic path stops video and closes the socket before RestartApp, which
                    // refreshes the page and then requests a root reboot.
                    ClearVideo(false);
                    try
                    {
                        web.LoadUrl("javascript:CloseWebSocket();");
                    }
                    catch{ }

                    RestartApp();
                });
            }
            catch (System.Exception x)
            {
                TempAppend("Error: " + x.Message, !reload);
                return;
            }
            finally
            {
                // Cleared on every exit path, including errors and the early return in catch, so
                // later updates are not blocked.
                UPDATE_IN_PROGRESS = false;

                try
                {
                    System.IO.File.Delete(GetSdCard() + "/monitor");
                }
                catch { }
            }
        }

        // Normalises both paths and accepts the path only if it lies under baseDir or equals it.
        // With base "/mnt/sdcard/LanmeMex", "/mnt/sdcard/LanmeMex/../x" resolves to
        // "/mnt/sdcard/x" and is rejected.
        private static bool IsWithinFolder(string baseDir, string path)
        {
            try
            {
                // The trailing "/" on the root prevents a sibling such as "LanmeMex2" from passing
                // the prefix test.
                var root = System.IO.Path.GetFullPath(baseDir).TrimEnd('/') + "/";
                var full = System.IO.Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.Ordinal) || (full + "/").Equals(root, StringComparison.Ordinal);
            }
            catch
            {
                return false;
            }
        }

        // Runs the action once after the delay on a thread-pool thread; callers that touch views
        // must marshal to the UI thread themselves.
        public static void ExecuteIn(int milliseconds, Action action)
        {
            var timer = new Timer(milliseconds);
            timer.Elapsed += (object s, ElapsedEventArgs e) =>
            {
                System.Console.WriteLine("//////////////////////////////////// running action");
                action();
            };
            timer.AutoReset = false;
            timer.Start();
        }

        // Converts pixels to density-independent units: 300 px at density 2.0 gives 150.
        private int ConvertPixels(float pixelValue)
        {
            return (int)(pixelValue / Resources.DisplayMetrics.Density);
        }

        protected void bindSharpService()
        {
        }

        // The activity finishes whenever it is paused, so leaving the screen ends it instead of
        // keeping it in the background.
        protected override void OnPause()
        {
            base.OnPause();
            Finish();
        }

        // Passes the name of each pressed key to the page's HandleAndroideKey function and still
        // lets the system handle the event.
        public override bool DispatchKeyEvent(KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down)
            {
                web.LoadUrl("javascript:HandleAndroideKey(\"" + e.KeyCode.ToString() + "\")");
            }
            return base.DispatchKeyEvent(e);
        }

        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == 111)
            {
                if (grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                }
            }
        }

        // Sets up the player: permissions, orientation from preferences, player id, timers, window
        // flags, layout, WebView setup, the initial page load and a network check that can trigger
        // the first update.
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M)
            {
                // External storage permission is requested at run time on API 23 and later because
                // all content lives on shared storage.
                if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted)
                {
                    RequestPermissions(new string[] { Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage }, 111);
                }
            }

            try
            {
                var prefs = GetSharedPreferences("LanmeMex", FileCreationMode.Private);
                var hasID = false;
                if (prefs.Contains("Orient"))
                {
                    // Orient true forces sensor portrait; otherwise OrientNumber 0 to 3 pick a
                    // fixed orientation and 4 leaves the system default. A missing OrientNumber
                    // gives sensor landscape.
                    if (prefs.GetBoolean("Orient", false))
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    else if (prefs.Contains("OrientNumber"))
                    {
                        var num = prefs.GetInt("OrientNumber", 0);
                        if (num == 0)
                        {
                            RequestedOrientation = ScreenOrientation.Landscape;
                        }
                        else if (num == 1)
                        {
                            RequestedOrientation = ScreenOrientation.Portrait;
                        }
                        else if (num == 2)
                        {
                            RequestedOrientation = ScreenOrientation.ReverseLandscape;
                        }
                        else if (num == 3)
                        {
                            RequestedOrientation = ScreenOrientation.ReversePortrait;
                        }
                    }
                    else
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                }
                // An id.txt file overrides the saved player id and is copied into preferences so
                // other readers see the same value.
                if (System.IO.File.Exists(GetPath() + "/id.txt"))
                {
                    // load the id file
                    OverrideID = System.IO.File.ReadAllText(GetPath() + "/id.txt").Trim();

                    var edit = prefs.Edit();
                    edit.PutString("PlayerID", OverrideID);
                    edit.Apply();
                    edit.Commit();

                    hasID = true;
                }
                else if (prefs.Contains("PlayerID"))
                {
                    var id = prefs.GetString("PlayerID", "");
                    if (id != null && id.Length > 0)
                    {
                        hasID = true;
                    }
                }

                if (!hasID)
                {
                    // Without any id the user is prompted, and the rest of start-up still runs.
                    PromptId(true);
                }

                if (!this.IsTebo)
                {
                    pulseTimer = new Timer();
                    pulseTimer.Interval = 60000;
                    pulseTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.PulseTimer_Elapsed);
                    pulseTimer.Start();

                    syncTimer = new Timer();
                    syncTimer.Interval = 750;
                    syncTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.SyncTimer_Elapsed);
                }

                // RequestWindowFeature must run before SetContentView, which is why these flags
                // come first.
                if (SetWindowFlags)
                {
                    Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                    Window.AddFlags(WindowManagerFlags.TurnScreenOn);
                    Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
                    RequestWindowFeature(WindowFeatures.NoTitle);

                    Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky | SystemUiFlags.Fullscreen);
                    Window.AddFlags(WindowManagerFlags.Fullscreen);
                    try
                    {
                        Window.RequestFeature(WindowFeatures.ActionBar);
                        ActionBar.Hide();
                    }
                    catch { }
                }

                GetUploads();

                // Replaces the splash theme from the activity attribute before the layout is
                // inflated.
                SetTheme(Resource.Style.AppTheme);

                if (this.IsTebo)
                {
                    SetContentView(Resource.Layout.activity_main);
                }
                else
                {
                    SetContentView(Resource.Layout.activity_main_real);
                }

                web = FindViewById<WebView>(Resource.Id.web);

                web.Settings.JavaScriptEnabled = true;
                web.Settings.SetPluginState(WebSettings.PluginState.OnDemand);
                web.Settings.AllowFileAccess = true;
                web.Settings.AllowUniversalAccessFromFileURLs = true;

                Window.TakeKeyEvents(true);

                if (this.IsTebo)
                {
                    web.SetWebViewClient(new WebViewClient());
                    web.SetWebChromeClient(new WebChromeClient());

                    web.SetLayerType(Android.Views.LayerType.Hardware, null);
                    web.Settings.CacheMode = CacheModes.NoCache;
                    web.Settings.SetAppCacheEnabled(true);
                    web.Settings.SetAppCacheMaxSize(10 * 1024 * 1024); // 10MB
                    web.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                    try
                    {
                        // Uses reflection to call a hidden cache-disabling method; it only exists
                        // on older platform versions, so failure is expected and shown as a toast.
                        Java.Lang.Class cl = Java.Lang.Class.ForName("android.webkit.CacheManager");
                        Java.Lang.Reflect.Method method = cl.GetDeclaredMethod("setCacheDisabled", Java.Lang.Boolean.Type);
                        method.Accessible = true;
                        method.Invoke(null, true);
                        Toast.MakeText(this, "Reflection set", ToastLength.Long).Show();
                    }
                    catch (System.Exception x)
                    {
                        Toast.MakeText(this, "Error: " + x.Message, ToastLength.Long).Show();
                    }
                }
                else
                {
                    WebView.SetWebContentsDebuggingEnabled(true);

                    web.SetWebViewClient(new HelloWebViewClient(this));
                    web.SetWebChromeClient(new EngageClient());

                    web.Settings.LoadWithOverviewMode = true;
                    // Wide viewport with initial scale 1 makes the page lay out at full device
                    // width, fitted to the screen.
                    if (ScaleApp)
                    {
                        web.Settings.UseWideViewPort = true;
                        web.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
                        web.SetInitialScale(1);
                    }
                    web.Settings.PluginsEnabled = true;
                    web.Settings.SetAppCacheEnabled(true);

                    web.Settings.DomStorageEnabled = true;

                    web.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    // Exposes MyJSInterface to page scripts under the name EngagePing.
                    web.AddJavascriptInterface(new MyJSInterface(this), "EngagePing");
                    web.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;

                    web.Settings.MediaPlaybackRequiresUserGesture = false;
                    var videoView = FindViewById<VideoView>(Resource.Id.video_view);
                    videoView.SetOnPreparedListener(new VideoLoop());
                    videoView.SetOnErrorListener(new VideoErrorListener(this));

                    var videoView2 = FindViewById<VideoView>(Resource.Id.video_view2);
                    videoView2.SetOnPreparedListener(new VideoLoop());
                }

                try
                {
                    if (Android.OS.Build.Model.StartsWith("SC_BX"))
                    {
                        bindSharpService();
                    }
                }
                catch { }
                var path = GetPath();

                // tebo is empty unless set elsewhere, so normally index.html is loaded, and only
                // if it exists.
                if (!string.IsNullOrEmpty(tebo))
                {
                    web.LoadUrl(tebo);
                }
                else
                {
                    if (System.IO.File.Exists(path + "/index.html"))
                    {
                        WEBLOADED = true;
                        web.LoadUrl("file:///" + path + "/index.html");
                    }
                }

                ConnectivityManager connectivityManager
                    = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
                bool isConnected = activeNetworkInfo != null &&
                                       activeNetworkInfo.IsConnected;
                
                if (!this.IsTebo)
                {
                    // Offline at start: poll every 60 s and restart once the network appears.
                    if (!isConnected)
                    {
                        restartWhenNetworkIsPresent = true;
                        networkTimer.Interval = 60000;
                        networkTimer.Elapsed += NetworkTimer_Elapsed;
                        networkTimer.Start();
                        Toast.MakeText(this, "Network connection not found", ToastLength.Long).Show();
                    }
                    else
                    {
                        if (hasID)
                        {
                            // A missing or empty index.html means content was never synced, so an
                            // update is forced.
                            if (!System.IO.File.Exists(path + "/index.html") || new System.IO.FileInfo(path + "/index.html").Length == 0)
                            {
                                System.Console.WriteLine(DateTime.Now.ToString() + " #### ENGAGE INDEX FILE IS ZERO BYTES");
                                ForceUpdate(false);
                            }
                        }
                    }
                }
            }
            catch (System.Exception x)
            {
                Toast.MakeText(this, "Error starting: " + x.Message, ToastLength.Long).Show();
            }
        }

        // Creates a web view and a video view bound to the given display and adds both as system
        // overlay windows. It then loads the same index.html and starts the sync timer.
        public void StartPresentation(Display d)
        {
            string DisplayName = "Android Screen 2";
            var displayContext = this.ApplicationContext.CreateDisplayContext(d);
            webPresentation = new WebView(displayContext);
            vidPresentation = new VideoView(displayContext);
            vidPresentation.Visibility = ViewStates.Gone;
            vidPresentation.SetOnPreparedListener(new VideoLoop());
            vidPresentation.SetOnErrorListener(new VideoErrorListener(this));

            webPresentation.Settings.JavaScriptEnabled = true;
            webPresentation.Settings.SetPluginState(WebSettings.PluginState.OnDemand);
            webPresentation.Settings.AllowUniversalAccessFromFileURLs = true;

            WebView.SetWebContentsDebuggingEnabled(true);

            webPresentation.SetWebViewClient(new HelloWebViewClient(this, DisplayName));
            webPresentation.SetWebChromeClient(new EngageClient());

            webPresentation.Settings.LoadWithOverviewMode = true;
            webPresentation.Visibility = ViewStates.Visible;
            webPresentation.Settings.UseWideViewPort = true;
            webPresentation.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
            webPresentation.SetInitialScale(1);
            // The second page gets its own interface instance created with true, which separates
            // calls coming from the second display.
            webPresentation.AddJavascriptInterface(new MyJSInterface(this, true), "EngagePing");
            webPresentation.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;

            webPresentation.Settings.MediaPlaybackRequiresUserGesture = false;
            var path = GetPath();

            webPresentation.LoadUrl("file:///" + path + "/index.html");

            // The window manager comes from the display context, so the views are shown on that
            // display.
            IWindowManager windowManager = webPresentation.Context.GetSystemService("window").JavaCast<IWindowManager>();

            var layoutParams = new Android.Views.WindowManagerLayoutParams(WindowManagerTypes.SystemOverlay, WindowManagerFlags.Fullscreen);

            windowManager.AddView(webPresentation, layoutParams);
            windowManager.AddView(vidPresentation, layoutParams);
            syncTimer.Start();
        }

        VideoView vidPresentation;
        WebView webPresentation;

        // Runs on a timer thread; the restart is marshalled to the UI thread, and clearing the
        // flag before stopping makes it fire only once.
        private void NetworkTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            ConnectivityManager connectivityManager
                   = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
            bool isConnected = activeNetworkInfo != null &&
                                   activeNetworkInfo.IsConnected;

            if (isConnected && restartWhenNetworkIsPresent)
            {
                restartWhenNetworkIsPresent = false;
                networkTimer.Stop();
                RunOnUiThread(() => RestartApp());
            }
        }

        bool restartWhenNetworkIsPresent = false;

        // If a Launch package is saved, any touch or key immediately starts that app and ends this
        // one.
        public override void OnUserInteraction()
        {
            base.OnUserInteraction();
            var prefs = GetSharedPreferences("LanmeMex", FileCreationMode.Private);
            if (prefs.Contains("Launch"))
            {
                string package = prefs.GetString("Launch", "");
                if (package.Trim().Length > 0)
                {
                    StartApp(package.Trim());
                }
            }
        }
        bool ignoreInteraction = false;
        // Back opens the ID prompt instead of closing the activity.
        public override void OnBackPressed()
        {
            ignoreInteraction = true;
            PromptId();
        }
        // Shows the ID dialog, titled with the version and serial, with "FILE: " prefixed when
        // id.txt exists. The callback handles special codes or saves new settings.
        public void PromptId(bool initial = false)
        {
            var serialNumber = "";
            try
            {
                serialNumber = " " + Android.OS.Build.Serial;
            }
            catch { }

            string prepend = "";
            if (System.IO.File.Exists(GetPath() + "/id.txt"))
            {
                prepend = "FILE: ";
            }

            PromptText(this, (result, playerId, server, orient, orientMode, pack) =>
           {
               if (result == MessageBoxResult.OK)
               {
                   // "h" downloads and extracts a fixed zip into Uploads without saving anything.
                   if (playerId.Equals("h"))
                   {
                       try
                       {
                           Toast.MakeText(this, "Downloading zip", ToastLength.Long).Show();
                           new WebClient().DownloadFile("https://dev.signage-host.example/zygote.zip", GetPath() + "/Uploads/zygote.zip");
                           var zipper = new ICSharpCode.SharpZipLib.Zip.FastZip();
                           Toast.MakeText(this, "Extracting zip", ToastLength.Long).Show();
                           zipper.ExtractZip(GetPath() + "/Uploads/zygote.zip", GetPath() + "/Uploads", null);
                       }
                       catch (System.Exception x)
                       {
                           Toast.MakeText(this, "Err: " + x.Message + " " + GetPath(), ToastLength.Long).Show();
                       }
                       return;
                   }
                   // "m" and "a" only load a page; no settings change.
                   if (playerId.Equals("m"))
                   {
                       Toast.MakeText(this, "Loading " + GetPath() + "/Uploads/index.html", ToastLength.Long).Show();
                       web.LoadUrl("file:///sdcard/LanmeMex/Uploads/index.html");
                       return;
                   }
                   if (playerId.Equals("a"))
                   {
                       Toast.MakeText(this, "Loading dev", ToastLength.Long).Show();
                       web.LoadUrl("https://dev.signage-host.example/hmn/sub/zygote/index.html");
                       return;
                   }
                   // Any id ending in "7777" clears downloaded assets instead of being saved.
                   if (playerId.EndsWith("7777"))
                   {
                       ClearAssets();
                       Toast.MakeText(this, "Assets Cleared", ToastLength.Long).Show();
                       return;
                   }
                   // Dropping the cached host makes the next GetHost resolve it again for the new
                   // id.
                   THE_HOST = null;
                   var edit = GetSharedPreferences("LanmeMex", FileCreationMode.Private).Edit();
                   // Clear wipes every preference first, so only the keys written below remain.
                   edit.Clear();
                   edit.PutString("PlayerID", playerId.Trim());
                   edit.PutBoolean("Server", server);
                   edit.PutBoolean("Orient", false);
                   // The dialog always passes "" as the package, so saving an id clears any Launch
                   // package.
                   edit.PutString("Launch", pack.Trim());
                   var num = 0;
                   if (orientMode.Equals("Portrait"))
                   {
                       num = 1;
                   }
                   else if (orientMode.Equals("Reverse Landscape"))
                   {
                       num = 2;
                   }
                   else if (orientMode.Equals("Reverse Portrait"))
                   {
                       num = 3;
                   }
                   else if (orientMode.Equals("Android Default"))
                   {
                       // "Android Default" is stored as 4, which neither here nor in OnCreate sets
                       // an orientation.
                       num = 4;
                   }
                   edit.PutInt("OrientNumber", num);
                   edit.Apply();
                   edit.Commit();
                   if (num == 0)
                   {
                       RequestedOrientation = ScreenOrientation.Landscape;
                   }
                   else if (num == 1)
                   {
                       RequestedOrientation = ScreenOrientation.Portrait;
                   }
                   else if (num == 2)
                   {
                       RequestedOrientation = ScreenOrientation.ReverseLandscape;
                   }
                   else if (num == 3)
                   {
                       RequestedOrientation = ScreenOrientation.ReversePortrait;
                   }
                   System.Console.WriteLine(DateTime.Now.ToString() + " #### Force update (async)");
                   ForceUpdate();
                   System.Console.WriteLine(DateTime.Now.ToString() + " #### After Force update (async)");
                   return;
               }
               else if (result == MessageBoxResult.None)
               {
                   try
                   {
                       web.LoadUrl("javascript:CloseWebSocket();");
                   }
                   catch { }
                   FinishActivity(0);
                   JavaSystem.Exit(0);
               }
           }, prepend + "LanmeMex ID v" + VERSION + serialNumber, MessageBoxButton.OKCancel, "Ok", "Cancel", "Exit", "ID"); //extra parameter to set hint
        }

        // Returns the text of the spinner's selected item view, or "" when there is none or it is
        // not a TextView.
        public static string GetSpinnerText(Spinner spin)
        {
            try
            {
                return ((TextView)spin.SelectedView).Text;
            }
            catch {}
            return "";
        }

        // Downloads a zip from the host's Uploads and extracts it into a folder named after it
        // ("pkg.zip" goes into Uploads/pkg). The page is then told to refresh its iframes.
        public void EnsureOffline(string name)
        {
            try
            {
                var justName = name.Replace(".zip", "");
                var path = GetPath();
                if (Directory.Exists(path + "/Uploads/" + justName))
                {
                    //extracted already
                    return;
                }
                try
                {
                    // The folder is created before the download, so a concurrent call sees it and
                    // returns early.
                    Directory.CreateDirectory(path + "/Uploads/" + justName);
                }
                catch { }
                var host = GetHost();
                Toast.MakeText(this, "Downloading zip", ToastLength.Long).Show();
                new WebClient().DownloadFile(host + "Uploads/" + name, GetPath() + "/Uploads/" + name);
                var zipper = new ICSharpCode.SharpZipLib.Zip.FastZip();
                Toast.MakeText(this, "Extracting zip", ToastLength.Long).Show();
                zipper.ExtractZip(GetPath() + "/Uploads/" + name, GetPath() + "/Uploads/" + justName, null);
                try
                {
                    web.LoadUrl("javascript:RefreshIframes();");
                }
                catch { }
            }
            catch (System.Exception x)
            {
                // The folder marks a package as extracted, so a failed one is removed to be fetched again.
                try
                {
                    Directory.Delete(GetPath() + "/Uploads/" + name.Replace(".zip", ""), true);
                }
                catch { }
            }
        }

        // Builds the ID dialog: the text field appears only when a hint is given and is prefilled
        // with the saved id. A hidden server checkbox defaults to checked, and a spinner selects
        // the orientation.
        public void PromptText(Android.Content.Context context, Action<MessageBoxResult, string, bool, bool, string, string> callback, string caption
                               , MessageBoxButton buttonType, string positive = "Ok", string cancel = "Cancel", string neutral = "Exit"
                               , string hint = null)
        {
            Android.App.AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.AppCompatAlertDialogStyle);
            builder.SetTitle(caption);

            var lin = new LinearLayout(context);
            lin.Orientation = Orientation.Vertical;

            EditText txt = new EditText(context);
            txt.SetSingleLine(true);

            if (hint != null)
            {
                txt.Hint = hint; //set text hint
                lin.AddView(txt);
            }

            var prefs = GetSharedPreferences("LanmeMex", FileCreationMode.Private);
            if (prefs.Contains("PlayerID"))
            {
                txt.Text = prefs.GetString("PlayerID", "");
            }

            CheckBox server = new CheckBox(context);
            server.Text = "LanmeMex Server";
            server.Visibility = Android.Views.ViewStates.Gone;
            if (prefs.Contains("Server"))
            {
                server.Checked = prefs.GetBoolean("Server", false);
            }
            else
            {
                // With no saved Server flag the checkbox is checked, so a first save stores true.
                server.Checked = true;
            }
            lin.AddView(server);

            // This checkbox is never added to the layout but still carries the saved Orient flag
            // into the callback.
            CheckBox orientation = new CheckBox(context);
            orientation.Text = "Portrait";
            if (prefs.Contains("Orient"))
            {
                orientation.Checked = prefs.GetBoolean("Orient", false);
            }

            Spinner spinner = new Spinner(context);
            var arrayAdapter = new ArrayAdapter(context, Resource.Layout.orginalspinner, "Landscape,Portrait,Reverse Landscape,Reverse Portrait,Android Default".Split(','));
            spinner.Adapter = arrayAdapter;
            spinner.Id = 100;

            var selection = 0;
            if (prefs.Contains("OrientNumber"))
            {
                selection = prefs.GetInt("OrientNumber", 0);
            }
            // A saved Orient flag forces spinner position 3, "Reverse Portrait".
            if (orientation.Checked)
            {
                selection = 3;
            }

            if (selection > -1)
            {
                spinner.SetSelection(selection);
            }
            
            lin.AddView(spinner);

            builder.SetView(lin);

            AlertDialog d = null;
            // Enter on the text field acts like OK: it dismisses the dialog and reports the
            // current values; d is assigned before this can fire.
            txt.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                if (e.Event.Action == KeyEventActions.Down)
                {
                    if (e.KeyCode == Keycode.Enter || e.KeyCode.ToString()== "NumpadEnter")
                    {
                        d.Dismiss();
                        callback(MessageBoxResult.OK, txt.Text, server.Checked, orientation.Checked, GetSpinnerText(spinner), "");
                    }
                }
                e.Handled = false;
            };

            // Buttons are only added for OKCancel; every other type leaves the dialog without
            // buttons.
            if (buttonType == MessageBoxButton.OKCancel)
            {
                builder.SetPositiveButton(positive, (sender, e) => callback(MessageBoxResult.OK, txt.Text, server.Checked, orientation.Checked, GetSpinnerText(spinner), ""));
                builder.SetNegativeButton(cancel, (sender, e) => callback(MessageBoxResult.Cancel, "", false, false, "", ""));
                builder.SetNeutralButton(neutral, (sender, e) => callback(MessageBoxResult.None, "", false, false, "", ""));
            }
            d = builder.Create();
            d.Show();
        }

        // PromptText only produces None for Exit, OK and Cancel.
        public enum MessageBoxResult
        {
            None = 0,
            OK = 1,
            Cancel = 2,
            Yes = 3,
            No = 4
        }

        public enum MessageBoxButton
        {
            OK = 0,
            OKCancel = 1,
            YesNo = 2,
            YesNoCancel = 3
        }

        public enum MessageBoxButtonText
        {
            Ok = 0,
            Cancel = 1,
            Yes = 2,
            No = 3
        }
    }
}
