/*
 * Drives the app's web view. Every link is loaded in the same view. When a page finishes, a named
 * page is shown through the page's script; with no name, the first presentation display found is
 * handed to the activity. In both cases the activity's WaitCapture call follows. Load errors are
 * only written to the console.
 */
using Android.Content;
using Android.Hardware.Display;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;

namespace LanmeMex
{

    public class HelloWebViewClient : WebViewClient
    {
        MainActivity act;
        string pageName = "";


        public HelloWebViewClient(MainActivity act, string PageName = null)
        {
            this.act = act;
            // A null or empty name selects the presentation-display branch in OnPageFinished.
            pageName = PageName;



        }
#pragma warning disable CS0672 // Member overrides obsolete member
#pragma warning disable CS0618 // Type or member is obsolete
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
#pragma warning restore CS0618 // Type or member is obsolete
#pragma warning restore CS0672 // Member overrides obsolete member
        {
            view.LoadUrl(url);


            // Returning true after loading the URL here keeps navigation inside this view instead
            // of letting the system handle the link.
            return true;


        }



        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);

            if (!string.IsNullOrEmpty(pageName))
            {
                // The name is placed between double quotes in the script call, and
                // setServerComm(false) is then sent to the same page.
                view.LoadUrl("javascript:ShowPageByName(\"" + pageName + "\");");

                view.LoadUrl("javascript:setServerComm(false);");
            }
            else
            {
                DisplayManager dm = (DisplayManager)act.GetSystemService(Android.Content.Context.DisplayService);
                Display[] displays = dm.GetDisplays(DisplayManager.DisplayCategoryPresentation);
                if (displays != null && displays.Length > 0)
                {
                    try
                    {
                        // Only the first presentation display is used; a failure to start the
                        // presentation is shown in a long toast instead of being thrown.
                        act.StartPresentation(displays[0]);

                    }
                    catch (Exception ex)
                    {
                        Toast.MakeText(act, "Error pre: " + ex.Message, ToastLength.Long).Show();

                    }

                }

            }



            // Runs after either branch, including when no presentation display exists or starting
            // the presentation failed.
            act.WaitCapture();


        }

        public override void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode,
                string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
           
            Console.WriteLine("#######" + description + " " + failingUrl);
        }

    }
}
