/*
 * Checks through the printed "java:" lines that bound display-control classes reach their Java
 * side: AF1 power and restart commands call DisplayControl, and command classes and interface
 * wrappers print constructors, methods, fields and arguments in order.
 */
using Android.Runtime;
using Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary;
using Xunit;
using static Player;

public class BindingTests
{
    const string Library = "java: com/lorvolin/avc/vsbd/displaycontrollibrary/";

    [Fact]
    public void Af1PowerAndRestartReachDisplayControl()
    {
        Launch("--model", "AF1");
        Run("js On", "js Off", "js RestartApp");
        // Each expected line is a JNI signature followed by the printed arguments; the trailing 0
        // is the one int argument each call passes.
        foreach (var call in new[] { "setPowerOn(I)V 0", "setPowerOff(I)V 0", "setReboot(I)V 0" })
        {
            Assert.Contains(Library + "DisplayControl." + call, Lines());
        }
    }

    [Fact]
    public void CommandClassesReachTheirOwnJavaClass()
    {
        Start();
        var contrast = new Contrast();
        contrast.SetReqData(1, 2);
        contrast.SetSetData(7);
        contrast.Param1 = 5;
        // Reads back 5 because the bridge stub keeps field values on the Java object it created
        // for contrast.
        Assert.Equal(5, contrast.Param1);
        // The stub's object methods return a zero handle, which resolves to null.
        Assert.Null(contrast.ReplyString(new byte[] { 9 }));
        new ThroughCommand().SetSetData("raw");
        Assert.Equal(new[] {
            Library + "Contrast.<init>()V",
            Library + "Contrast.setReqData([I)[B [1,2]",
            Library + "Contrast.setSetData([I)[B [7]",
            Library + "Contrast.PARAM1.I = 5",
            Library + "Contrast.PARAM1.I -> 5",
            Library + "Contrast.replyString([B)Ljava/lang/String; [9]",
            Library + "ThroughCommand.<init>()V",
            Library + "ThroughCommand.setSetData(Ljava/lang/String;)[B \"raw\"" }, Lines());

        // No managed peer is registered for these fresh handles, so GetObject builds the wrapper
        // type that each interface's Register attribute names.
        Java.Lang.Object.GetObject<IDataExtract>(JNIEnv.NewObject("com/lorvolin/avc/vsbd/displaycontrollibrary/DataExtract"), JniHandleOwnership.DoNotTransfer).Extract();
        Java.Lang.Object.GetObject<ICallbackReceiveListener>(JNIEnv.NewObject("com/lorvolin/avc/vsbd/displaycontrollibrary/CallbackReceiveListener"), JniHandleOwnership.DoNotTransfer).OnCallbackReceive();
        Assert.Contains(Library + "DataExtract.Extract()V", Lines());
        Assert.Contains(Library + "CallbackReceiveListener.onCallbackReceive()V", Lines());
    }
}
