/*
 * Handles a web page's request to show full-screen custom content. When the supplied view is a
 * frame whose focused child is a video view, that video is detached from the frame and started
 * directly.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Interop;
using Xamarin.Essentials;

namespace LanmeMex
{
    public class EngageClient : WebChromeClient
    {


        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {



            base.OnShowCustomView(view, callback);

            if (view is Android.Widget.FrameLayout)
            {
                var frame = (Android.Widget.FrameLayout)view;
                if (frame.FocusedChild is VideoView)
                {
                    var vid = (Android.Widget.VideoView)frame.FocusedChild;
                    // The base handler has already received the frame, and only the video child is
                    // taken out of it before playback starts.
                    frame.RemoveView(vid);
                    vid.Start();


                }
            }

        }
    }
}
