/*
 * Catches unhandled exceptions from both the Android runtime and the managed AppDomain and routes
 * them to one routine. That routine writes the message and stack trace to error.txt in a folder on
 * external storage, then relaunches the app's start screen. A static flag checked under a lock
 * lets only the first exception in the process be handled.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Content;

using System.IO;

namespace LanmeMex
{
    [Application]
    public class EngageApp : Application
    {
        private static string LOCK = "this";
        /// <summary>
        /// Once set, this stays true for the life of the process, so any later exception is neither
        /// logged nor relaunched.
        /// </summary>
        private static bool processed = false;
        public EngageApp(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public override void OnCreate()
        {
            base.OnCreate();

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += MyApp_UnhandledExceptionHandler;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var ex = (Exception)e.ExceptionObject;

            ProcessEx(ex);
        }

        public string GetPath()
        {
            string sdPath = Android.OS.Environment.ExternalStorageDirectory.Path;
            try
            {
                // If this fails, the error is swallowed and the later write to error.txt may also
                // fail silently.
                Directory.CreateDirectory(sdPath + "/LanmeMex");
            }
            catch { }
            sdPath += "/LanmeMex";
            return sdPath;
        }

        private void ProcessEx(Exception ex)
        {
            lock (LOCK)
            {
                if (processed)
                {
                    return;
                }

                // The flag is set before any work, so an exception raised while logging or
                // relaunching cannot re-enter this routine.
                processed = true;

                try
                {
                    File.WriteAllText(GetPath() + "/" + "error.txt", ex.Message + " " + ex.StackTrace);
                }
                catch { }

                Intent oldIntent = PackageManager.GetLaunchIntentForPackage(BaseContext.PackageName);
                // ClearTop reuses the start screen if it is in the back stack and drops every
                // screen above it; NewTask lets the application context start it.
                oldIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                StartActivity(oldIntent);
            }
        }

        void MyApp_UnhandledExceptionHandler(object sender, RaiseThrowableEventArgs e)
        {
            ProcessEx(e.Exception);
            e.Handled = true;

        }

        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in OnCreate so the static event no longer refers to this
            // object.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser -= MyApp_UnhandledExceptionHandler;
            base.Dispose(disposing);
        }
    }
}
