using Android.Views;
using Android.Widget;
using System.IO;
using System.Net;

namespace LanmeMex
{
    public partial class MainActivity
    {
        /// <summary>
        /// Shows the main video view and places it at x, y with the given size; PlayVideo calls it
        /// when the page gives the video an id.
        /// </summary>
        public void SetVideoView(int id, int show, int x, int y, int width, int height)
        {
            var v = FindViewById<VideoView>(Resource.Id.video_view);
            v.Visibility = show == 1 ? ViewStates.Visible : ViewStates.Gone;
            v.SetX(x);
            v.SetY(y);
            v.LayoutParameters.Width = width;
            v.LayoutParameters.Height = height;
        }

        /// <summary>
        /// Plays a stream URL in the main or the presentation video view at the given size; the
        /// video starts once it is prepared.
        /// </summary>
        public void PlayStream(string url, int width, int height, int x, int y, bool presentation)
        {
            try
            {
                currentStream = url;
                var v = presentation ? vidPresentation : FindViewById<VideoView>(Resource.Id.video_view);
                v.Visibility = ViewStates.Visible;
                v.LayoutParameters.Width = width;
                v.LayoutParameters.Height = height;
                v.SetOnPreparedListener(new VideoStart());
                v.SetVideoPath(url);
            }
            catch (System.Exception ex)
            {
                TempAppend("Err: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Sends one HTTP request and returns the response text. A post sends the body; errors
        /// reach the caller.
        /// </summary>
        public string Download(string url, string header, string headerValue, string header2, string header2Value, bool post, string body,
                               string user, string password, string accept, bool useDefaultCredentials, string userAgent, string referer,
                               string cookie, string contentType, string method, bool keepAlive, bool allowRedirect)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.UseDefaultCredentials = useDefaultCredentials;
            if (user != null)
            {
                request.Credentials = new NetworkCredential(user, password);
            }
            if (header != null)
            {
                request.Headers.Add(header, headerValue);
            }
            if (header2 != null)
            {
                request.Headers.Add(header2, header2Value);
            }
            if (cookie != null)
            {
                request.Headers.Add(HttpRequestHeader.Cookie, cookie);
            }
            request.Accept = accept;
            request.UserAgent = userAgent;
            request.Referer = referer;
            request.ContentType = contentType;
            request.KeepAlive = keepAlive;
            request.AllowAutoRedirect = allowRedirect;
            request.Method = method ?? (post ? "POST" : "GET");
            if (post)
            {
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(body);
                }
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
