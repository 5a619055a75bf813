/*
 * Wraps a Java listener interface so managed code can call its onCallbackReceive, and so Java can
 * call a managed implementation. Unlike plain invokers, each wrapper holds its own global
 * reference to the Java class in class_ref. The constructor creates it, ThresholdClass and the
 * method lookup use it, and Dispose releases it. Calls from Java arrive through the cached
 * delegate that GetOnCallbackReceiveHandler returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/interface[@name='CallbackReceiveListener']"
	[Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/CallbackReceiveListener", "", "Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.ICallbackReceiveListenerInvoker")]
	public interface ICallbackReceiveListener : global::Java.Util.IEventListener {
		[Register ("onCallbackReceive", "()V", "GetOnCallbackReceiveHandler:Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.ICallbackReceiveListenerInvoker, DorlaLio")]
		void OnCallbackReceive ();
	}

	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/CallbackReceiveListener", DoNotGenerateAcw=true)]
	internal class ICallbackReceiveListenerInvoker : global::Java.Lang.Object, ICallbackReceiveListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/CallbackReceiveListener", typeof (ICallbackReceiveListenerInvoker));

		/// <summary>
		/// This global class reference belongs to this wrapper. It is nonzero from construction
		/// until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited GetObject so that the listener interface type is returned. The
		/// transfer argument decides who owns the handle.
		/// </summary>
		public static new ICallbackReceiveListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.ICallbackReceiveListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, _members.JniPeerType.PeerReference.Handle))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lorvolin.avc.vsbd.displaycontrollibrary.CallbackReceiveListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below make repeated Dispose calls harmless, because
			// DeleteGlobalRef runs at most once per reference.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ICallbackReceiveListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A global reference stays valid beyond the current JNI frame. Dispose is its only
			// release.
			class_ref = JNIEnv.NewGlobalRef (_members.JniPeerType.PeerReference.Handle);
		}

		public override JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		static Delegate cb_onCallbackReceive;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute finds this method by string. It creates the delegate once and
		/// caches it in cb_onCallbackReceive.
		/// </summary>
		static Delegate GetOnCallbackReceiveHandler ()
		{
			if (cb_onCallbackReceive == null)
				cb_onCallbackReceive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCallbackReceive);
			return cb_onCallbackReceive;
		}

		static void n_OnCallbackReceive (IntPtr jnienv, IntPtr native__this)
		{
			// This method resolves the managed listener without taking ownership of native__this,
			// then calls it.
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.ICallbackReceiveListener __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.ICallbackReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCallbackReceive ();
		}
#pragma warning restore 0169

		IntPtr id_onCallbackReceive;
		public void OnCallbackReceive ()
		{
			// The method ID is looked up once per wrapper through class_ref. The call below runs
			// every time.
			if (id_onCallbackReceive == IntPtr.Zero)
				id_onCallbackReceive = JNIEnv.GetMethodID (class_ref, "onCallbackReceive", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onCallbackReceive);
		}

	}
}
