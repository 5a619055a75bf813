// Stand-in of android.app and android.content: contexts, the application, activities, intents,
// shared preferences, dialogs and receivers, run by the device in Host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Stubs;
using Android.Views;
using Android.Widget;

namespace Android
{
    public sealed class Manifest : Java.Lang.Object
    {
        public sealed class Permission : Java.Lang.Object
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { ClearTop = 67108864, NewTask = 268435456 }

    public enum FileCreationMode { Private = 0 }

    public enum IntentFilterPriority { LowPriority = -1000 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string DisplayService = "display";
        public const string WifiService = "wifi";

        /// <summary>The display this context shows on; null for the main display.</summary>
        internal Display Display;

        public virtual Context ApplicationContext => (Context)Host.Application ?? this;
        public virtual PackageManager PackageManager { get; } = new PackageManager();
        public virtual string PackageName => Host.PackageName;
        public virtual Resources Resources { get; } = new Resources();

        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            ConnectivityService => new Android.Net.ConnectivityManager(),
            DisplayService => new Android.Hardware.Display.DisplayManager(),
            WifiService => new Android.Net.Wifi.WifiManager(),
            "window" => new WindowManager(),
            _ => null,
        };

        public virtual void StartActivity(Intent intent) => Host.StartActivity(this, intent);
        public virtual void SendBroadcast(Intent intent) => Host.SendBroadcast(intent);

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (Host.Prefs)
            {
                if (!Host.Prefs.TryGetValue(name, out var values))
                {
                    Host.Prefs[name] = values = new Dictionary<string, object>();
                }
                return new SharedPreferences(values);
            }
        }

        /// <summary>
        /// Every permission is granted in this stub, unlike Android, which returns Denied for a
        /// runtime permission the user has not granted.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission) => Permission.Granted;
        public virtual Context CreateDisplayContext(Display display) => new ContextWrapper { Display = display };
        /// <summary>
        /// The theme is ignored here; on Android it changes the context's theme.
        /// </summary>
        public virtual void SetTheme(int resid) { }
    }

    public class ContextWrapper : Context
    {
        /// <summary>
        /// Returns the wrapper itself, unlike Android, where BaseContext is the context being
        /// wrapped.
        /// </summary>
        public virtual Context BaseContext => this;
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { Package = pkg; Class = cls; }
        public string Package { get; }
        public string Class { get; }
        public override string ToString() => Package + "/" + Class;
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryLeanbackLauncher = "android.intent.category.LEANBACK_LAUNCHER";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context context, Type type) { ComponentType = type; }

        public string Action { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public ComponentName Component { get; private set; }
        /// <summary>The app's own activity class this intent starts, if any.</summary>
        public Type ComponentType { get; internal set; }
        public string Package { get; internal set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public virtual Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public virtual Intent SetAction(string action) { Action = action; return this; }
        public virtual Intent SetComponent(ComponentName component) { Component = component; return this; }
        public virtual Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public virtual Intent PutExtra(string name, int value) { Extras[name] = value; return this; }

        public override string ToString() =>
            string.Join(" ", new object[] { Action, Package, Component, Data, Type }.Where(p => p != null)
                .Concat(Extras.Select(e => e.Key + "=" + e.Value)));
    }

    public interface ISharedPreferences : IJavaObject
    {
        bool Contains(string key);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor Clear();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
        bool Commit();
    }

    /// <summary>Preferences kept per name for the life of the device; an editor's changes land on Apply or Commit.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        /// <summary>
        /// Values are held only in memory and are lost when the device process ends, unlike
        /// Android, which stores them in a file.
        /// </summary>
        readonly Dictionary<string, object> values;
        readonly Dictionary<string, object> pending = new Dictionary<string, object>();
        bool clear;

        public SharedPreferences(Dictionary<string, object> values) { this.values = values; }

        T Get<T>(string key, T defValue)
        {
            lock (values) { return values.TryGetValue(key, out var v) ? (T)v : defValue; }
        }

        public bool Contains(string key) { lock (values) { return values.ContainsKey(key); } }
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new SharedPreferences(values);
        public ISharedPreferencesEditor Clear() { clear = true; return this; }
        public ISharedPreferencesEditor PutBoolean(string key, bool value) { pending[key] = value; return this; }
        public ISharedPreferencesEditor PutInt(string key, int value) { pending[key] = value; return this; }
        public ISharedPreferencesEditor PutString(string key, string value) { pending[key] = value; return this; }

        public void Apply() => Commit();

        public bool Commit()
        {
            lock (values)
            {
                if (clear)
                {
                    values.Clear();
                    clear = false;
                }
                foreach (var p in pending)
                {
                    values[p.Key] = p.Value;
                }
            }
            return true;
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0, Denied = -1 }

    public enum ScreenOrientation { Landscape = 0, Portrait = 1, SensorLandscape = 6, SensorPortrait = 7, ReverseLandscape = 8, ReversePortrait = 9 }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The launcher activity for the app's own package; another package's launch intent names that package.</summary>
        public virtual Intent GetLaunchIntentForPackage(string packageName)
        {
            var intent = new Intent(Intent.ActionMain) { Package = packageName };
            // Another package still gets a launch intent here, unlike Android, which returns null
            // for a package that is not installed or has no launcher activity.
            if (packageName == Host.PackageName)
            {
                intent.ComponentType = Host.App.GetTypes().First(t => t.GetCustomAttributes(typeof(Android.App.ActivityAttribute), false).Cast<Android.App.ActivityAttribute>().Any(a => a.MainLauncher));
            }
            return intent;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public virtual Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics();
    }
}

namespace Android.App
{
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool HardwareAccelerated { get; set; }
    }

    public sealed class ApplicationAttribute : Attribute { }

    public sealed class BroadcastReceiverAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public int Priority { get; set; }
    }

    public class Application : ContextWrapper
    {
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) { }
        public virtual void OnCreate() { }
    }

    public class ActionBar : Java.Lang.Object
    {
        public bool Hidden { get; private set; }
        public virtual void Hide() { Hidden = true; }
    }

    public class Activity : Android.Views.ContextThemeWrapper
    {
        public bool Finished { get; private set; }
        public ScreenOrientation? CurrentOrientation { get; private set; }

        internal void Create() => OnCreate(null);

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }
        protected virtual void OnPause() { }
        /// <summary>
        /// Returns false without passing the key to any view, unlike Android's Activity, which
        /// dispatches it down the window's view tree.
        /// </summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnUserInteraction() { }
        public virtual void OnBackPressed() => Finish();

        /// <summary>The device's own entry points into the activity's lifecycle.</summary>
        public void Pause() => OnPause();

        public T FindViewById<T>(int id) where T : View => Window.DecorView.Find(id) as T;

        public virtual Window Window { get; } = new Window();
        public virtual ActionBar ActionBar { get; } = new ActionBar();

        public virtual ScreenOrientation RequestedOrientation
        {
            set
            {
                CurrentOrientation = value;
                Host.Print("orientation: " + value);
            }
        }

        public void RunOnUiThread(Action action) => Host.Run(action);

        public virtual void SetContentView(int layoutResID)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            decor.AddView(Host.Inflate(this, layoutResID));
            Window.DecorView.Measure(View.MeasureSpec.Exactly | Host.WidthPixels, View.MeasureSpec.Exactly | Host.HeightPixels);
        }

        public bool RequestWindowFeature(WindowFeatures featureId) => Window.RequestFeature(featureId);

        public virtual void Finish()
        {
            Finished = true;
            Host.Print("finish: " + GetType().FullName);
        }

        public virtual void FinishActivity(int requestCode) { }
        /// <summary>
        /// Does nothing: no prompt is shown and OnRequestPermissionsResult is never called, unlike
        /// Android.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) { }
    }

    public class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// Show and Dismiss do nothing on a plain Dialog in this stub, unlike Android, which shows
        /// and removes its window.
        /// </summary>
        public virtual void Show() { }
        public virtual void Dismiss() { }
    }

    /// <summary>A dialog the device shows: its title, its view and its buttons, pressed by the device.</summary>
    public class AlertDialog : Dialog
    {
        internal AlertDialog() { }
        public string Title { get; internal set; }
        public View View { get; internal set; }
        public List<(string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons { get; } = new List<(string, EventHandler<DialogClickEventArgs>)>();

        public override void Show()
        {
            Host.Dialog = this;
            Host.Print("dialog: " + Title + " [" + string.Join(", ", Buttons.Select(b => b.Text)) + "]");
        }

        public override void Dismiss()
        {
            if (Host.Dialog == this)
            {
                Host.Dialog = null;
                Host.Print("dialog: dismissed");
            }
        }

        /// <summary>A tap on a button: the dialog closes, then the button's handler runs.</summary>
        public void Press(string text)
        {
            var index = Buttons.FindIndex(b => b.Text == text);
            Dismiss();
            // Which is -1 for the first button added, -2 for the second and so on, set by order
            // rather than by kind; on Android positive, negative and neutral are -1, -2 and -3, so
            // a dialog that adds its negative button first reports it here as -1.
            Buttons[index].Handler(this, new DialogClickEventArgs(-1 - index));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();
            /// <summary>
            /// The context and the theme are ignored.
            /// </summary>
            public Builder(Context context, int themeResId) { }
            public virtual Builder SetTitle(string title) { dialog.Title = title; return this; }
            public virtual Builder SetView(View view) { dialog.View = view; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler);
            public virtual AlertDialog Create() => dialog;

            Builder Button(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.Add((text, handler));
                return this;
            }
        }
    }
}
