// Stand-in of android.view: views that keep their visibility, layout parameters, measured size and
// position; the window with its flags; key events; the window manager of a second display.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Stubs;

namespace Android.Views
{
    public enum KeyEventActions { Down = 0, Up = 1 }

    public enum Keycode { Back = 4, DpadUp = 19, DpadDown = 20, DpadLeft = 21, DpadRight = 22, DpadCenter = 23, Enter = 66, Menu = 82, NumpadEnter = 160 }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }

    public enum ScrollbarStyles { OutsideOverlay = 33554432 }

    [Flags]
    public enum StatusBarVisibility { Visible = 0 }

    [Flags]
    public enum SystemUiFlags { HideNavigation = 2, Fullscreen = 4, ImmersiveSticky = 4096 }

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, ShowWhenLocked = 524288, TurnScreenOn = 2097152 }

    public enum WindowManagerTypes { SystemOverlay = 2006 }

    public sealed class Display : Java.Lang.Object { }

    public class ContextThemeWrapper : ContextWrapper { }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public interface ISurfaceHolder : IJavaObject
    {
        void SetFixedSize(int width, int height);
    }

    public interface IViewManager : IJavaObject
    {
        void AddView(View view, ViewGroup.LayoutParams @params);
    }

    public interface IWindowManager : IViewManager { }

    /// <summary>The window manager of a display: each added view becomes a window measured at the display size.</summary>
    sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public void AddView(View view, ViewGroup.LayoutParams @params)
        {
            view.LayoutParameters = @params;
            lock (Host.Windows) { Host.Windows.Add(view); }
            Host.Print("window: " + view.GetType().Name);
            view.Measure(View.MeasureSpec.Exactly | Host.WidthPixels, View.MeasureSpec.Exactly | Host.HeightPixels);
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        /// <summary>
        /// The window type is dropped; Android keeps it in the params' Type field.
        /// </summary>
        public WindowManagerLayoutParams(WindowManagerTypes type, WindowManagerFlags flags) : base(MatchParent, MatchParent) { Flags = flags; }
        public WindowManagerFlags Flags { get; }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public bool TakesKeyEvents { get; private set; }
        public virtual View DecorView { get; } = new ViewGroup(null);

        public virtual void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
            Host.Print("window flags: " + Flags);
        }

        /// <summary>
        /// Always succeeds and never throws; Android throws if content was already added to the
        /// window.
        /// </summary>
        public virtual bool RequestFeature(WindowFeatures featureId) => true;
        public virtual void TakeKeyEvents(bool get) { TakesKeyEvents = get; }
    }

    public class View : Java.Lang.Object
    {
        public static class MeasureSpec
        {
            public const int Unspecified = 0, Exactly = 1 << 30, AtMost = 2 << 30, ModeMask = 3 << 30;
        }

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public ViewGroup Parent { get; internal set; }
        public virtual int Id { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public virtual StatusBarVisibility SystemUiVisibility { get; set; }
        public virtual ScrollbarStyles ScrollBarStyle { get; set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public float X { get; private set; }
        public float Y { get; private set; }
        public bool Focused { get; set; }
        public Color BackgroundColor { get; private set; }
        public event EventHandler<KeyEventArgs> KeyPress;

        /// <summary>The name the device prints for the view: its id's name, or "presentation" on a second display.</summary>
        internal string Name => Context?.Display != null ? "presentation" : Host.IdName(Id) ?? GetType().Name;

        public virtual View RootView => Parent == null ? this : Parent.RootView;

        public virtual void SetX(float x)
        {
            X = x;
            Host.Print("view[" + Name + "]: x " + x);
        }

        public virtual void SetY(float y)
        {
            Y = y;
            Host.Print("view[" + Name + "]: y " + y);
        }

        public virtual void Draw(Canvas canvas) { }
        public virtual void SetLayerType(LayerType layerType, Paint paint) { }
        public virtual void SetBackgroundColor(Color color) { BackgroundColor = color; }

        public static int GetDefaultSize(int size, int measureSpec) =>
            (measureSpec & MeasureSpec.ModeMask) == MeasureSpec.Unspecified ? size : measureSpec & ~MeasureSpec.ModeMask;

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            Width = measuredWidth;
            Height = measuredHeight;
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        /// <summary>A plain view takes the size its spec names, or its minimum (0) when the spec is unspecified.</summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));

        internal virtual View Find(int id) => Id == id ? this : null;

        /// <summary>A key pressed while the view has focus.</summary>
        public void Key(Keycode code)
        {
            KeyPress?.Invoke(this, new KeyEventArgs(false, code, new KeyEvent(KeyEventActions.Down, code)));
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }

        public List<View> Children { get; } = new List<View>();

        public virtual View FocusedChild => Children.Find(c => c.Focused);

        public virtual void AddView(View child)
        {
            // There is no check that the child already has a parent; Android throws
            // IllegalStateException in that case.
            child.Parent = this;
            Children.Add(child);
        }

        public virtual void RemoveView(View view)
        {
            view.Parent = null;
            Children.Remove(view);
        }

        internal void RemoveAllViews() => Children.Clear();

        internal override View Find(int id)
        {
            foreach (var child in Children)
            {
                var found = child.Find(id);
                if (found != null)
                {
                    return found;
                }
            }
            return base.Find(id);
        }

        /// <summary>Each child is offered the group's size: exactly for match_parent, at most for wrap_content, or its own fixed size.</summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Android's ViewGroup is abstract, and its default measuring ignores children; here
            // every group measures each child, as Android layouts such as FrameLayout do.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            foreach (var child in Children)
            {
                child.Measure(ChildSpec(Width, child.LayoutParameters?.Width ?? LayoutParams.MatchParent), ChildSpec(Height, child.LayoutParameters?.Height ?? LayoutParams.MatchParent));
            }
        }

        static int ChildSpec(int size, int wanted) => wanted switch
        {
            LayoutParams.MatchParent => MeasureSpec.Exactly | size,
            LayoutParams.WrapContent => MeasureSpec.AtMost | size,
            _ => MeasureSpec.Exactly | wanted,
        };

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public class SurfaceView : View
    {
        public SurfaceView(Context context) : base(context) { Holder = new SurfaceHolder(this); }
        public virtual ISurfaceHolder Holder { get; }

        sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
        {
            readonly View view;
            public SurfaceHolder(View view) { this.view = view; }
            /// <summary>
            /// Only prints; no surface buffer is resized.
            /// </summary>
            public void SetFixedSize(int width, int height) => Host.Print("video[" + view.Name + "]: size " + width + "x" + height);
        }
    }
}
