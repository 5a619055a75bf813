/*
 * Bridges JavaScript running in a WebView to the host MainActivity: each exported method can be
 * called from page script and forwards to the activity, most of them through RunOnUiThread. A
 * presentation flag fixed at construction makes app-control, capture, metrics and power methods
 * return at once, while video and playlist calls still run and pass the flag to the activity. On
 * and Off pick a device-specific power path by matching Build.Model. Small MediaPlayer listeners
 * hand completion back to the activity, set looping or start playback once prepared, and count
 * errors so the app restarts after more than five.
 */
using System;
using Android.Webkit;
using Java.Interop;
using Android.OS;
using Android.Media;
using ICSharpCode.SharpZipLib.Zip;
using Java.IO;
using Android.Content;
using Android.Views;
using System.Net.Sockets;
using Android.App;
using Android.Widget;
using Newtonsoft.Json;
using Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary;
using Xamarin.Essentials;


namespace LanmeMex
{
	public class MyJSInterface : Java.Lang.Object
	{
		MainActivity context;
		/// <summary>
		/// When true, every method that checks it at its start returns without doing anything, and
		/// the Logger command is skipped as well.
		/// </summary>
		bool presentation;
		/// <summary>
		/// Held by the fallback branch of On, so that the next On can release the old lock before
		/// it takes a new one.
		/// </summary>
		PowerManager.WakeLock wake;
		public MyJSInterface(MainActivity ctx, bool presentation=false)
		{
			context = ctx;
			this.presentation = presentation;
		}
		[Export]
		[JavascriptInterface]
		public void Logger(String m)
		{
			// This message is a command as well as a log line. On a presentation instance the
			// early return also skips the console write below.
			if (m.Equals("EngageSetAndroidWide"))
			{
				if(presentation) {  return; };
				context.RunOnUiThread(() =>
				{
					context.SetWide();
				});
			} 
			System.Console.WriteLine("##### " + DateTime.Now.ToString() + " - " + m);
		} 

		[Export]
		[JavascriptInterface]
		public void SetPlaylist(String m)
		{
			// Not gated by presentation; the raw string goes to the activity unchanged together
			// with the flag.
			context.RunOnUiThread(() =>
			{
				context.SetPlaylist(m, presentation);
			});
		}

		[Export]
		[JavascriptInterface]
		public void RestartApp()
		{
			if (presentation) { return;  };
			// Android runs JavascriptInterface calls on a WebView background thread, so work that
			// reaches the activity is posted to the UI thread.
			context.RunOnUiThread(() =>
			{
				context.RestartApp();
			});
		}

		[Export]
		[JavascriptInterface]
		public void ForceUpdate()
		{
			if (presentation) {  return; };
			context.RunOnUiThread(() =>
			{
				context.ForceUpdate(true);
			});
		}

		[Export]
		[JavascriptInterface]
		public void UpdateApp()
		{
			if (presentation) {  return; };
			context.RunOnUiThread(() =>
			{
				context.UpdateApp();
			});
		}
		
		[Export]
		[JavascriptInterface]
		public void ForceUpdateHost(string host, string id)
		{
			if (presentation) {  return; };
			context.RunOnUiThread(() =>
			{
				context.ForceUpdateHost(host, id, true);
			});
		}
		
		[Export]
		[JavascriptInterface]
		public void EnsureOffline(string zip)
		{
			if (presentation) { return; };
			context.RunOnUiThread(() =>
			{
				context.EnsureOffline(zip);
			});
		}

		[Export]
		[JavascriptInterface]
		public void PlayVideo(string file, int width, int height, int x, int y)
		{
			context.RunOnUiThread(() =>
			{
				// Without an id or start time, id 0 and start seconds 0 are passed.
				context.PlayVideo(file, width, height, x, y, 0, 0, presentation, true);
			});

		}

		[Export]
		[JavascriptInterface]
		public void GetSeconds()
		{
			context.RunOnUiThread(() =>
			{
				context.GetVideoSeconds(presentation);
			});
		}

		[Export]
		[JavascriptInterface]
		public void SetSeconds(string seconds)
		{
			context.RunOnUiThread(() =>{
				// The seconds arrive as a string and go through GetDecimal, so "12.5" becomes 12.5
				// and unparsable text becomes 0.
				context.SetSeconds(GetDecimal(seconds), presentation);
			});
		}

		[Export]
		[JavascriptInterface]
		public void GetPlaylistSeconds()
		{
			context.RunOnUiThread(() =>
			{
				context.GetPlaylistSeconds();
			});
		}

		[Export]
		[JavascriptInterface]
		public void PlayVideoId(string file, int width, int height, int x, int y, int id)
		{
			context.RunOnUiThread(() =>
			{
				context.PlayVideo(file, width, height, x, y, id, 0, presentation, true);
			});

		}

		[Export]
		[JavascriptInterface]
		public void PlayVideoIdSeconds(string file, int width, int height, int x, int y, int id, string seconds)
		{
			context.RunOnUiThread(() =>
			{
				context.PlayVideo(file, width, height, x, y, id, GetDecimal(seconds),presentation, true);
			});

		}

		/// <summary>
		/// Parses with the invariant culture, so "1.5" reads as 1.5 whatever the device locale is.
		/// Any exception, including one for null input, is swallowed and gives 0.
		/// </summary>
		public decimal GetDecimal(string s)
		{
			try
			{
				return decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
			} 
			catch {}
			return 0;
		}

		[Export]
		[JavascriptInterface]
		public void PlayStream(string file, int width, int height, int x, int y)
		{
			context.RunOnUiThread(() =>
			{
				context.PlayStream(file, width, height, x, y, presentation);
			});
		}

		[Export]
		[JavascriptInterface]
		public void ClearVideo()
		{
			context.RunOnUiThread(() =>
			{
				context.ClearVideo(presentation);
			});

		}

		[Export]
		[JavascriptInterface]
		public void Capture()
		{
			if (presentation) {  return; };
			context.RunOnUiThread(() =>
			{
				// Capture passes false; CaptureScreenAuto differs from CaptureScreen only by
				// passing true.
				context.Capture(false);
			});

		}

		[Export]
		[JavascriptInterface]
		public void CaptureScreen(string host, string id)
		{
			if (presentation) { return; };
			context.RunOnUiThread(() =>
			{
				context.CaptureScreen(host,id, false);
			});

		}

		[Export]
		[JavascriptInterface]
		public void CaptureScreenAuto(string host, string id)
		{
			if (presentation) {  return; };
			context.RunOnUiThread(() =>
			{
				context.CaptureScreen(host, id,true);
			});

		}

		[Export]
		[JavascriptInterface]
		public void Metrics(string version, string id, string host, string date)
		{
			if (presentation) {  return; };
			context.RunOnUiThread(() =>
			{
				context.Metrics(version, id, host, date);
			});

		}

		[Export]
		[JavascriptInterface]
		public void On()
		{
			if (presentation) { return; };
			// The models are tested in order and the first match wins. BRAVIA is matched as a
			// prefix without regard to case, C610 and AF1 must match exactly, and Elo and PN_ are
			// case-sensitive prefixes. For example "BRAVIA 4K" calls Bravia(2) and "Elo-I2" calls
			// GoSharp(1, 1).
			if (Build.Model != null && Build.Model.ToUpper().StartsWith("BRAVIA"))
			{
				try
				{
					context.Bravia(2);
				} 
				catch {}
			} 
			else if (Build.Model != null && Build.Model.Equals("C610"))
			{
				context.RunRootCommand("echo 1 > /sys/class/display/HDMI/enable", false);
			}
			else if (Build.Model != null && Build.Model.StartsWith("Elo"))
			{
				try
				{
					context.GoSharp(1, 1);
				}
				catch {}
			}
			else if (Build.Model != null && Build.Model.StartsWith("PN_"))
			{
				context.GoSharp(1, 0);
			}
			else if (Build.Model != null && Build.Model.Equals("AF1"))
			{
				try
				{
					DisplayControl display = new DisplayControl();
					display.SetPowerOn(0);
				}
				catch { };
			}

			else
			{
				// Any model not matched above and containing DL or QL anywhere in its name talks
				// to a local service over TCP.
				if (Build.Model != null && (Build.Model.IndexOf("DL") > -1 || Build.Model.IndexOf("QL") > -1))
				{
					try
					{
						using TcpClient client = new TcpClient();
						// Errors while connecting or writing are caught and ignored, so a missing
						// service makes this call do nothing.
						client.Connect("localhost", 5000);
						using (NetworkStream clientStream = client.GetStream())
						{
							// A fixed six-byte message; Off sends the same bytes except for the
							// fifth.
							byte[] sendarray = new byte[6] { 6, 1, 0, 24, 2, 0 };
							clientStream.Write(sendarray, 0, sendarray.Length);
						}
					}
					catch { };
				}
				else
				{
					PowerManager manager = PowerManager.FromContext(context);
					// Releasing first stops repeated On calls from piling up locks. The new lock
					// is acquired with no timeout, so it is held until the next On releases it.
					wake?.Release();
					wake = manager.NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, "ON");
					wake.Acquire();
				}
			}
		}

		[Export]
		[JavascriptInterface]
		public void Off()
		{
			if (presentation) { return; };
			// Uses the same model matching as On. PN_ is tested before Elo here, but the two
			// prefixes cannot both match, so the order changes nothing.
			if (Build.Model != null && Build.Model.ToUpper().StartsWith("BRAVIA"))
			{
				try
				{
					context.Bravia(3);
				} 
				catch {}
			}
			else if (Build.Model != null && Build.Model.Equals("C610"))
			{
				context.RunRootCommand("echo 0 > /sys/class/display/HDMI/enable", false);
			} 
			else if (Build.Model != null && Build.Model.StartsWith("PN_"))
			{
				context.GoSharp(2, 0);
			}
			else if (Build.Model != null && Build.Model.StartsWith("Elo"))
			{
				try
				{
					context.GoSharp(2, 1);
				}
				catch { }
			}
			else if (Build.Model != null && Build.Model.Equals("AF1"))
			{
				try
				{
					DisplayControl display = new DisplayControl();
					display.SetPowerOff(0);
				} catch { };

			}
			else
			{
				if (Build.Model != null && (Build.Model.IndexOf("DL") > -1 || Build.Model.IndexOf("QL") > -1))
				{
					try
					{
						using TcpClient client = new TcpClient();
						client.Connect("localhost", 5000);
						using (NetworkStream clientStream = client.GetStream())
						{
							byte[] sendarray = new byte[6] { 6, 1, 0, 24, 1, 0 };
							clientStream.Write(sendarray, 0, sendarray.Length);
						}
					}
					catch { };
				}
				else
				{
					// The fallback asks PowerManager to sleep with time 0, posted to the UI
					// thread.
					context.RunOnUiThread(() =>
					{
						PowerManager manager = PowerManager.FromContext(context);
						manager.GoToSleep(0L);
					});
				}
			}
		}


	}

	/// <summary>
	/// When playback completes, control goes back to the activity's Start.
	/// </summary>
	public class VideoComp : Java.Lang.Object, MediaPlayer.IOnCompletionListener
	{
		private MainActivity activity;
		public VideoComp(MainActivity act)
		{
			activity = act;
		}
		public void OnCompletion(MediaPlayer mp)
		{
			activity.Start();
		}
	}

	/// <summary>
	/// Only sets looping and crop-to-fill scaling when prepared; it does not start the player,
	/// unlike VideoStart.
	/// </summary>
	public class VideoLoop : Java.Lang.Object, MediaPlayer.IOnPreparedListener
	{
		public void OnPrepared(MediaPlayer mp)
		{
			mp.Looping = true;
			mp.SetVideoScalingMode(VideoScalingMode.ScaleToFitWithCropping);
		}
	}

	public class VideoStart : Java.Lang.Object, MediaPlayer.IOnPreparedListener
	{
		public void OnPrepared(MediaPlayer mp)
		{
			mp.Start();
		}
	}

	public class VideoErrorListener : Java.Lang.Object, MediaPlayer.IOnErrorListener
	{
		/// <summary>
		/// Static, so the count is shared by every listener instance. It goes back to 0 only when
		/// the limit is passed.
		/// </summary>
		public static int ErrorCounter;
		private MainActivity activity;
		public VideoErrorListener(MainActivity act)
		{
			activity = act;
		}

		public bool OnError(MediaPlayer mp, MediaError what, int extra)
		{
			ErrorCounter++;
			System.Console.WriteLine(DateTime.Now.ToString() + " #### video error: " + what.ToString() + " [[" + ErrorCounter.ToString() + "]]");
			// The sixth error counted since the last reset restarts the app and resets the count.
			if(ErrorCounter > 5 && activity != null)
			{
				ErrorCounter = 0;
				activity.RestartApp();
			}
			// Returning true marks the error as handled, so MediaPlayer does not go on to call the
			// completion listener.
			return true;
		}
	}
}
