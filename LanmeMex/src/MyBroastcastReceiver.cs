/*
 * Starts the app after the device finishes booting. The receiver is registered for the
 * boot-completed broadcast at low priority, shows a toast, and then launches MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Service.Voice;
using Android.Widget;
using Newtonsoft.Json;
using Xamarin.Essentials;

    namespace LanmeMex
    {
    [BroadcastReceiver]
    [IntentFilter(new[] { Intent.ActionBootCompleted }, Priority = (int)IntentFilterPriority.LowPriority, Categories = new[] { Intent.CategoryDefault })]
    public class MyBroastcastReceiver : BroadcastReceiver
        {
            public override void OnReceive(Context context, Intent intent)
            {      
            Toast.MakeText(context, "LanmeMex starting up", ToastLength.Long).Show();

            Intent i = new Intent(context, typeof(MainActivity));
                // NewTask is needed because the start comes from a receiver's context rather than
                // from an activity.
                i.AddFlags(ActivityFlags.NewTask);

                context.StartActivity(i);

            }
        }




}
