/*
 * Lets managed code call the Java DisplayControl class's setPowerOn, setPowerOff and setReboot
 * methods, and lets Java call back into managed overrides of them. Every call goes through the
 * static _members, which finds each Java method by its name and JNI signature. Each command pairs
 * a public method, which packs its int into a one-slot argument array and invokes Java, with a
 * static n_ callback, which finds the managed object for a Java reference and calls that method. A
 * handler getter wraps the callback in a delegate once and caches it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	/// <summary>
	/// Binds the Java class DisplayControl, the library's entry point for the screen's power and
	/// reboot commands. Each method takes the screen number and runs on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/DisplayControl", DoNotGenerateAcw=true)]
	public class DisplayControl : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both thresholds come from _members and name the Java class and the managed type this
		/// binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DisplayControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe DisplayControl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when a Java object exists for this instance; making another
			// here would give one wrapper two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get its own generated Java class;
			// TransferLocalRef hands the returned local reference to this object before the Java
			// constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_setPowerOn_I;
		#pragma warning disable 0169
		/// <summary>
		/// Named in SetPowerOn's Register attribute; the runtime uses it to register n_SetPowerOn_I
		/// as the native setPowerOn when a managed subclass overrides SetPowerOn.
		/// </summary>
		static Delegate GetSetPowerOn_IHandler ()
		{
			if (cb_setPowerOn_I == null)
				cb_setPowerOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPowerOn_I);
			return cb_setPowerOn_I;
		}

		static void n_SetPowerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Looks up the wrapper for native__this without taking over its reference, then runs
			// the managed SetPowerOn, which a subclass may have overridden.
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.DisplayControl __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.DisplayControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPowerOn (p0);
		}
		#pragma warning restore 0169

		[Register ("setPowerOn", "(I)V", "GetSetPowerOn_IHandler")]
		public virtual unsafe void SetPowerOn (int p0)
		{
			const string __id = "setPowerOn.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// SetPowerOff and SetReboot below repeat these steps with their own Java names and
			// handlers.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setPowerOff_I;
		#pragma warning disable 0169
		static Delegate GetSetPowerOff_IHandler ()
		{
			if (cb_setPowerOff_I == null)
				cb_setPowerOff_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPowerOff_I);
			return cb_setPowerOff_I;
		}

		static void n_SetPowerOff_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.DisplayControl __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.DisplayControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPowerOff (p0);
		}
		#pragma warning restore 0169

		[Register ("setPowerOff", "(I)V", "GetSetPowerOff_IHandler")]
		public virtual unsafe void SetPowerOff (int p0)
		{
			const string __id = "setPowerOff.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setReboot_I;
		#pragma warning disable 0169
		static Delegate GetSetReboot_IHandler ()
		{
			if (cb_setReboot_I == null)
				cb_setReboot_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReboot_I);
			return cb_setReboot_I;
		}

		static void n_SetReboot_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.DisplayControl __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.DisplayControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetReboot (p0);
		}
		#pragma warning restore 0169

		[Register ("setReboot", "(I)V", "GetSetReboot_IHandler")]
		public virtual unsafe void SetReboot (int p0)
		{
			const string __id = "setReboot.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Binds the Java class path to this type for every member above; the class handle and the
		/// method ids are looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/DisplayControl", typeof (DisplayControl));
	}
}
