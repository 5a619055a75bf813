// Stand-in of the Android device: the host's part and no more. It creates the app's Application,
// then reads one command a line and delivers each as Android would; it does none of the app's work.
using System;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.Content;
using Android.Stubs;
using Android.Views;
using Android.Webkit;
using Android.Widget;

public static class Device
{
    public static void Main(string[] args)
    {
        Start(args);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Execute(line);
        }
    }

    /// <summary>Takes the device options, then starts the app's process.</summary>
    public static void Start(params string[] args)
    {
        Host.SdCard = null;
        for (var i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--sdcard": Host.SdCard = Path.GetFullPath(args[++i]); break;
                case "--model": Host.Model = args[++i]; break;
                case "--serial": Host.Serial = args[++i]; break;
                case "--displays": Host.Displays = int.Parse(args[++i]); break;
                case "--offline": Host.Network = false; break;
                default: throw new ArgumentException("unknown option: " + args[i]);
            }
        }
        Directory.CreateDirectory(Host.SdCard ?? throw new ArgumentException("--sdcard <dir> is required"));
        Host.Boot(typeof(LanmeMex.MainActivity).Assembly);
    }

    public static void Execute(string line)
    {
        Host.Print("> " + line);
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1].Trim() : "";
        var activity = Host.Activity;
        switch (words[0])
        {
            case "launch": Host.Launch(); break;
            case "boot": Host.Run(() => Host.Application.SendBroadcast(new Intent(Intent.ActionBootCompleted))); break;
            case "js": Call(Page(activity.Window.DecorView), rest); break;
            case "js2": Call(Host.Windows.OfType<WebView>().Last(), rest); break;
            // Calls OnBackPressed directly, unlike Android, which first dispatches a Back key
            // event, so a DispatchKeyEvent override never sees it here.
            case "back": Host.Run(activity.OnBackPressed); break;
            // Only a Down event is dispatched; Android follows each key press with an Up event,
            // which never reaches the activity here.
            case "key": Host.Run(() => activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Enum.Parse<Keycode>(rest)))); break;
            // Calls OnUserInteraction directly; no touch event reaches the activity or its views,
            // as it would on Android.
            case "touch": Host.Run(activity.OnUserInteraction); break;
            case "pause": Host.Run(activity.Pause); break;
            case "type": Find<EditText>(Host.Dialog.View).Text = rest; break;
            case "choose":
                var spinner = Find<Spinner>(Host.Dialog.View);
                spinner.SetSelection(((ArrayAdapter)spinner.Adapter).Items.IndexOf(rest));
                break;
            case "press": Host.Run(() => Host.Dialog.Press(rest)); break;
            case "enter": Host.Run(() => Find<EditText>(Host.Dialog.View).Key(rest == "" ? Keycode.Enter : Enum.Parse<Keycode>(rest))); break;
            case "navigate":
                var web = Page(activity.Window.DecorView);
                Host.Run(() => web.Client.ShouldOverrideUrlLoading(web, rest));
                break;
            case "fullscreen":
                var container = new FrameLayout(activity);
                container.AddView(new VideoView(activity) { Focused = true });
                Host.Run(() => Page(activity.Window.DecorView).ChromeClient.OnShowCustomView(container, null));
                break;
            case "network": Host.Network = rest == "on"; break;
            case "wait": Thread.Sleep(int.Parse(rest)); break;
            case "": break;
            default: Host.Print("unknown command: " + words[0]); break;
        }
    }

    /// <summary>The page's call of EngagePing.&lt;Method&gt;, with the words converted to the parameter types (the last string takes the rest).</summary>
    static void Call(WebView page, string call)
    {
        var words = call.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var target = page.Interfaces["EngagePing"];
        var method = target.GetType().GetMethods().First(m => m.Name == words[0] && m.IsDefined(typeof(JavascriptInterfaceAttribute))
            && (m.GetParameters().Length == words.Length - 1 || m.GetParameters().LastOrDefault()?.ParameterType == typeof(string) && m.GetParameters().Length < words.Length - 1));
        var parameters = method.GetParameters();
        var args = parameters.Select((p, i) => Convert.ChangeType(i == parameters.Length - 1 ? string.Join(" ", words.Skip(i + 1)) : words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        Host.Run(() =>
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Throw(e.InnerException);
            }
        });
    }

    static WebView Page(View view) => view is WebView web && web.Interfaces.ContainsKey("EngagePing") ? web
        : (view as ViewGroup)?.Children.Select(Page).FirstOrDefault(w => w != null);

    static T Find<T>(View view) where T : View => view as T ?? (view as ViewGroup)?.Children.Select(Find<T>).FirstOrDefault(v => v != null);
}
