// Stand-in of android.widget and android.media: text fields, spinners, toasts, and a VideoView
// that keeps its source, playing state and a position that advances while it plays.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Stubs;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public enum ToastLength { Short = 0, Long = 1 }

    public interface ISpinnerAdapter : IJavaObject { }

    public class ArrayAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        public ArrayAdapter(Context context, int resource, IList objects) { Context = context; Resource = resource; Items = objects; }
        internal Context Context { get; }
        internal int Resource { get; }
        public IList Items { get; }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public string Text { get; set; } = "";
        public string Hint { get; set; }
        public bool SingleLine { get; private set; }
        public virtual void SetSingleLine(bool singleLine) { SingleLine = singleLine; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class CheckBox : TextView
    {
        public CheckBox(Context context) : base(context) { }
        public virtual bool Checked { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public virtual Orientation Orientation { get; set; }
    }

    public class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
    }

    public class Spinner : ViewGroup
    {
        int selection;
        public Spinner(Context context) : base(context) { }

        public virtual ISpinnerAdapter Adapter { get; set; }

        public virtual void SetSelection(int position) { selection = position; }

        /// <summary>The selected item, shown in a view made from the adapter's layout resource.</summary>
        public virtual View SelectedView
        {
            get
            {
                // Any adapter other than ArrayAdapter throws here, and each call inflates a new
                // view; Android returns the child view the spinner already shows.
                var adapter = (ArrayAdapter)Adapter;
                if (adapter == null || selection < 0 || selection >= adapter.Items.Count)
                {
                    return null;
                }
                var view = (TextView)Host.Inflate(adapter.Context, adapter.Resource);
                view.Text = adapter.Items[selection].ToString();
                return view;
            }
        }
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }

        /// <summary>
        /// The context and the duration are ignored.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show()
        {
            lock (Host.Toasts) { Host.Toasts.Add(text); }
            Host.Print("toast: " + text);
        }
    }

    public class VideoView : SurfaceView
    {
        readonly Stopwatch clock = new Stopwatch();
        int position;
        MediaPlayer.IOnPreparedListener prepared;
        MediaPlayer.IOnErrorListener error;

        public VideoView(Context context) : base(context) { }
        public VideoView(Context context, IAttributeSet attrs) : base(context) { }
        public VideoView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }
        protected VideoView(IntPtr javaReference, JniHandleOwnership transfer) : base(null) { }

        public string Source { get; private set; }
        public bool IsPlaying => clock.IsRunning;
        public bool Looping { get; internal set; }
        public MediaController MediaController { get; private set; }

        /// <summary>
        /// No duration is known, so the position never stops at an end and no completion is
        /// reported; a seek to 5000 followed by 2 s of play gives 7000.
        /// </summary>
        public virtual int CurrentPosition => position + (int)clock.ElapsedMilliseconds;

        public virtual void SetMediaController(MediaController controller) { MediaController = controller; }
        public virtual void SetOnPreparedListener(MediaPlayer.IOnPreparedListener listener) { prepared = listener; }
        public virtual void SetOnErrorListener(MediaPlayer.IOnErrorListener listener) { error = listener; }

        /// <summary>Keeps the source and prepares it: a local file that is missing fails through the error listener.</summary>
        public virtual void SetVideoPath(string path)
        {
            clock.Reset();
            position = 0;
            Source = path;
            Host.Print("video[" + Name + "]: source " + path);
            var file = path.StartsWith("file://") ? path.Substring("file://".Length) : path.StartsWith("/") ? path : null;
            // Listeners run at once, inside SetVideoPath; Android prepares the video
            // asynchronously.
            if (file != null && !File.Exists(file))
            {
                Host.Print("video[" + Name + "]: error");
                error?.OnError(new MediaPlayer(this), MediaError.Unknown, 0);
                return;
            }
            prepared?.OnPrepared(new MediaPlayer(this));
        }

        public virtual void Start()
        {
            clock.Start();
            Host.Print("video[" + Name + "]: start");
        }

        public virtual void StopPlayback()
        {
            position = 0;
            clock.Reset();
            Host.Print("video[" + Name + "]: stop");
        }

        public virtual void SeekTo(int msec)
        {
            position = msec;
            if (clock.IsRunning)
            {
                clock.Restart();
            }
            else
            {
                clock.Reset();
            }
            Host.Print("video[" + Name + "]: seek " + msec);
        }
    }
}

namespace Android.Media
{
    public enum MediaError { Unknown = 1, ServerDied = 100 }

    public enum VideoScalingMode { ScaleToFit = 1, ScaleToFitWithCropping = 2 }

    public class MediaMetadataRetriever : Java.Lang.Object
    {
        /// <summary>
        /// Always null here; Android returns a frame of the retriever's source.
        /// </summary>
        public virtual Android.Graphics.Bitmap GetFrameAtTime(long timeUs) => null;
    }

    /// <summary>The player behind a VideoView, handed to its listeners.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        readonly Android.Widget.VideoView view;
        internal MediaPlayer(Android.Widget.VideoView view) { this.view = view; }

        public virtual bool Looping { set { view.Looping = value; } }
        public VideoScalingMode ScalingMode { get; private set; }
        public virtual void SetVideoScalingMode(VideoScalingMode mode) { ScalingMode = mode; }
        public virtual void Start() => view.Start();

        public interface IOnCompletionListener : IJavaObject
        {
            void OnCompletion(MediaPlayer mp);
        }

        public interface IOnErrorListener : IJavaObject
        {
            bool OnError(MediaPlayer mp, MediaError what, int extra);
        }

        public interface IOnPreparedListener : IJavaObject
        {
            void OnPrepared(MediaPlayer mp);
        }
    }
}
