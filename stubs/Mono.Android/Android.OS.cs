// Stand-in of the device's hardware and system services: build values, storage, power, processes,
// network, displays, display metrics and bitmaps, all from the device values in Host.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Stubs;
using Android.Views;

namespace Android.OS
{
    public enum BuildVersionCodes { M = 23 }

    [Flags]
    public enum WakeLockFlags { ScreenBright = 10, AcquireCausesWakeup = 268435456 }

    public enum Signal { Kill = 9 }

    public class Build : Java.Lang.Object
    {
        public static string Model => Host.Model;
        public static string Serial => Host.Serial;

        public class VERSION : Java.Lang.Object
        {
            /// <summary>
            /// Always reports API level 23, whatever the device values say; on Android this is the
            /// device's real API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
            public static string Codename => "REL";
        }
    }

    public sealed class Bundle : Java.Lang.Object { }

    public class Environment : Java.Lang.Object
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Host.SdCard);
    }

    public sealed class PowerManager : Java.Lang.Object
    {
        public static PowerManager FromContext(Context context) => new PowerManager();
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(levelAndFlags, tag);
        /// <summary>
        /// Only prints here; Android's goToSleep turns the screen off and needs a system
        /// permission.
        /// </summary>
        public void GoToSleep(long time) => Host.Print("power: sleep");

        public sealed class WakeLock : Java.Lang.Object
        {
            readonly string description;
            internal WakeLock(WakeLockFlags flags, string tag) { description = flags + " " + tag; }
            public void Acquire() => Host.Print("power: wake lock " + description);
            public void Release() => Host.Print("power: release " + description);
        }
    }

    public class Process : Java.Lang.Object
    {
        /// <summary>
        /// Only prints, so nothing is killed; Android ends the process.
        /// </summary>
        public static void KillProcess(int pid) => Host.Print("process: kill " + pid);
        public static void SendSignal(int pid, Signal signal) => Host.Print("process: signal " + signal + " " + pid);
    }
}

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public virtual NetworkInfo ActiveNetworkInfo => Host.Network ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public virtual bool IsConnected => Host.Network;
    }

    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);
        /// <summary>
        /// Uses the path as given, without escaping; Android's fromFile takes the absolute path and
        /// percent-encodes it.
        /// </summary>
        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.Path);

        sealed class StringUri : Uri
        {
            readonly string value;
            public StringUri(string value) { this.value = value; }
            public override string ToString() => value;
        }
    }
}

namespace Android.Net.Wifi
{
    public class WifiInfo : Java.Lang.Object
    {
        public virtual string MacAddress => Host.Mac;
    }

    public class WifiManager : Java.Lang.Object
    {
        public virtual WifiInfo ConnectionInfo => new WifiInfo();
    }
}

namespace Android.Hardware.Display
{
    public sealed class DisplayManager : Java.Lang.Object
    {
        public const string DisplayCategoryPresentation = "android.hardware.display.category.PRESENTATION";

        static Android.Views.Display[] displays = new Android.Views.Display[0];

        /// <summary>The device's presentation displays; the same display objects each time.</summary>
        public Android.Views.Display[] GetDisplays(string category)
        {
            // The category is ignored, so every display counted in Host is returned whether or not
            // it is a presentation display.
            if (displays.Length != Host.Displays)
            {
                displays = Enumerable.Range(0, Host.Displays).Select(_ => new Android.Views.Display()).ToArray();
            }
            return displays;
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density => Host.Density;
        public int HeightPixels => Host.HeightPixels;
        public int WidthPixels => Host.WidthPixels;
        /// <summary>
        /// Derived from density here (2.0 gives 320); on Android it is the screen's measured pixels
        /// per inch.
        /// </summary>
        public float Xdpi => 160 * Host.Density;
    }

    public interface IAttributeSet : IJavaObject { }
}

namespace Android.Graphics
{
    public struct Color
    {
        public static Color Transparent => new Color();
    }

    public class Paint : Java.Lang.Object { }

    public sealed class Bitmap : Java.Lang.Object
    {
        Bitmap(int width, int height) { Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

        /// <summary>Writes a valid PNG of the bitmap's size; the pixels are blank.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // Format and quality are ignored and a PNG is always written; Android would encode
            // JPEG or WEBP when asked.
            var writer = new BinaryWriter(stream);
            writer.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            header.Write(BigEndian(Width));
            header.Write(BigEndian(Height));
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            Chunk(writer, "IHDR", header.ToArray());
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + Width * 4];
                for (var y = 0; y < Height; y++)
                {
                    z.Write(row);
                }
            }
            Chunk(writer, "IDAT", pixels.ToArray());
            Chunk(writer, "IEND", new byte[0]);
            writer.Flush();
            return true;
        }

        static byte[] BigEndian(int value) => new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };

        static void Chunk(BinaryWriter writer, string type, byte[] data)
        {
            var body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (var b in body)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            writer.Write(BigEndian(data.Length));
            writer.Write(body);
            writer.Write(BigEndian((int)~crc));
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static CompressFormat Png { get; } = new CompressFormat();
        }

        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }
    }

    public class Canvas : Java.Lang.Object
    {
        public Canvas(Bitmap bitmap) { }
        /// <summary>
        /// Draws nothing, so a bitmap drawn through a canvas stays blank.
        /// </summary>
        public virtual void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
    }
}

namespace Android.Graphics.Drawables
{
    internal sealed class NamespacePlaceholder { }
}

namespace Android.Service.Voice
{
    internal sealed class NamespacePlaceholder { }
}
