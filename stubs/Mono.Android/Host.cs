// Stand-in of the Android device around the app: the device's values (model, serial, display,
// network, sdcard), the running application and activity, and what the device shows. Each host
// effect is printed as one line and kept here for tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Stubs
{
    /// <summary>
    /// A layout-width value counts only its leading digits, so "16dp" gives 16 pixels whatever
    /// Density holds, while Android scales dp and sp by the display density.
    /// </summary>
    public static class Host
    {
        public static string Model = "Generic", Serial = "0000000000", Mac = "02:00:00:00:00:01", SdCard = "/sdcard";
        public static int WidthPixels = 1920, HeightPixels = 1080, Displays;
        public static float Density = 1;
        public static bool Network = true;
        public static Action<int> Exit = code => System.Environment.Exit(code);
        public static readonly object Ui = new object();
        public static Assembly App;
        public static string PackageName;
        public static Application Application;
        public static Activity Activity;
        public static AlertDialog Dialog;
        public static readonly List<string> Lines = new List<string>(), Toasts = new List<string>(), Broadcasts = new List<string>(), Exec = new List<string>();
        public static readonly List<Intent> Intents = new List<Intent>();
        public static readonly List<View> Windows = new List<View>();
        public static readonly Dictionary<string, Dictionary<string, object>> Prefs = new Dictionary<string, Dictionary<string, object>>();
        const string AndroidNs = "{http://schemas.android.com/apk/res/android}";

        public static void Print(string line)
        {
            lock (Lines) { Lines.Add(line); }
            Console.WriteLine(line);
        }

        /// <summary>Creates the app's [Application] class and runs its OnCreate, as the device does when the process starts.</summary>
        public static void Boot(Assembly app)
        {
            App = app;
            var manifest = XDocument.Load(System.IO.Path.Combine(BaseDir, "Properties", "AndroidManifest.xml"));
            PackageName = (string)manifest.Root.Attribute("package");
            var type = app.GetTypes().First(t => t.IsDefined(typeof(ApplicationAttribute)));
            Application = (Application)Activator.CreateInstance(type, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            Run(Application.OnCreate);
        }

        /// <summary>Runs a UI action or device event on the single UI thread; an escaping error goes to the unhandled-error handlers and stops the device unless one handles it.</summary>
        public static void Run(Action action)
        {
            lock (Ui)
            {
                try { action(); }
                catch (Exception e) when (AndroidEnvironment.Raise(e)) { }
            }
        }

        public static void Launch() => Run(() => Application.StartActivity(Application.PackageManager.GetLaunchIntentForPackage(PackageName).AddFlags(ActivityFlags.NewTask)));

        internal static void StartActivity(Context from, Intent intent)
        {
            if (!(from is Activity) && !intent.Flags.HasFlag(ActivityFlags.NewTask))
            {
                // Android throws AndroidRuntimeException with this message; this stub throws
                // Java.Lang.Exception instead.
                throw new Java.Lang.Exception("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            }
            lock (Intents) { Intents.Add(intent); }
            // An intent without a component type is only recorded and printed here, where Android
            // resolves it to a matching activity or throws ActivityNotFoundException; a component
            // type is started without checking that the manifest declares it.
            if (intent.ComponentType == null)
            {
                Print("activity: " + intent);
                return;
            }
            Print("start: " + intent.ComponentType.FullName);
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
            Activity = activity;
            activity.Create();
        }

        internal static void SendBroadcast(Intent intent)
        {
            lock (Broadcasts) { Broadcasts.Add(intent.Action); }
            Print("broadcast: " + intent.Action);
            foreach (var type in App.GetTypes().Where(t => t.IsDefined(typeof(BroadcastReceiverAttribute))))
            {
                var filter = type.GetCustomAttribute<IntentFilterAttribute>();
                if (filter != null && filter.Actions.Contains(intent.Action))
                {
                    ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application, intent);
                }
            }
        }

        internal static string BaseDir => System.IO.Path.GetDirectoryName(App.Location);

        static string ResourceName(string kind, int id) =>
            App.GetType(App.GetName().Name + ".Resource+" + kind)?.GetFields().FirstOrDefault(f => Convert.ToInt32(f.GetValue(null)) == id)?.Name;

        static int ResourceId(string kind, string name) =>
            Convert.ToInt32(App.GetType(App.GetName().Name + ".Resource+" + kind).GetField(name).GetValue(null));

        public static string IdName(int id) => ResourceName("Id", id);

        /// <summary>Builds the views of Resources/layout/&lt;name&gt;.xml, the layout whose Resource.Layout field holds the id.</summary>
        public static View Inflate(Context context, int layout)
        {
            var name = ResourceName("Layout", layout) ?? throw new InvalidOperationException("Resource ID #0x" + layout.ToString("x") + " is not a layout");
            return Inflate(context, XDocument.Load(System.IO.Path.Combine(BaseDir, "Resources", "layout", name + ".xml")).Root);
        }

        static View Inflate(Context context, XElement e)
        {
            var tag = e.Name.LocalName;
            // A bare tag is looked up only among View subclasses in this stub's assembly, and
            // attributes other than id, size and visibility are ignored, unlike Android, which
            // applies them.
            var type = tag.Contains('.') ? App.GetType(tag) : typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == tag && t.IsSubclassOf(typeof(View)));
            if (type == null)
            {
                throw new InvalidOperationException("Binary XML file: Error inflating class " + tag);
            }
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)e.Attribute(AndroidNs + "id");
            if (id != null)
            {
                view.Id = ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            }
            view.LayoutParameters = new ViewGroup.LayoutParams(Dimension((string)e.Attribute(AndroidNs + "layout_width")), Dimension((string)e.Attribute(AndroidNs + "layout_height")));
            var visibility = (string)e.Attribute(AndroidNs + "visibility");
            if (visibility != null)
            {
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            }
            foreach (var child in e.Elements())
            {
                ((ViewGroup)view).AddView(Inflate(context, child));
            }
            return view;
        }

        static int Dimension(string value) => value switch
        {
            null or "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            _ => int.Parse(new string(value.TakeWhile(char.IsDigit).ToArray())),
        };
    }
}
