/*
 * Extends the CommandFunction wrapper with string overloads of SetReqData and SetSetData, which
 * pass a Java string instead of an int array and return a byte array. Its own _members table
 * points lookups at the subclass's Java class, while the inherited fields and methods still
 * resolve through CommandFunction's table. Static n_ handlers with lazily cached delegates let
 * Java calls reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/CommandFunctionString", DoNotGenerateAcw=true)]
	public class CommandFunctionString : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {

		/// <summary>
		/// Hides the base class_ref so this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CommandFunctionString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CommandFunctionString () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same no-argument creation as the base constructor. The base is called
			// with a zero handle, so only this constructor creates the Java object.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java's setReqData(String), built on first request by the handler
		/// that the Register attribute names.
		/// </summary>
		static Delegate cb_setReqData_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetReqData_Ljava_lang_String_Handler ()
		{
			if (cb_setReqData_Ljava_lang_String_ == null)
				cb_setReqData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetReqData_Ljava_lang_String_);
			return cb_setReqData_Ljava_lang_String_;
		}

		static IntPtr n_SetReqData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunctionString __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunctionString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Unlike the array overloads, nothing is copied back, since the callee cannot change a
			// Java string.
			return JNIEnv.NewArray (__this.SetReqData (p0));
		}
		#pragma warning restore 0169

		[Register ("setReqData", "(Ljava/lang/String;)[B", "GetSetReqData_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] SetReqData (string p0)
		{
			const string __id = "setReqData.(Ljava/lang/String;)[B";

			// NewString copies p0 into a new Java string, and the finally block deletes that local
			// reference whether or not the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java byte[] is copied into a managed array, and TransferLocalRef
				// releases its local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setSetData_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetSetData_Ljava_lang_String_Handler ()
		{
			if (cb_setSetData_Ljava_lang_String_ == null)
				cb_setSetData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSetData_Ljava_lang_String_);
			return cb_setSetData_Ljava_lang_String_;
		}

		static IntPtr n_SetSetData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunctionString __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunctionString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.SetSetData (p0));
		}
		#pragma warning restore 0169

		[Register ("setSetData", "(Ljava/lang/String;)[B", "GetSetSetData_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] SetSetData (string p0)
		{
			const string __id = "setSetData.(Ljava/lang/String;)[B";

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Created once per type and keyed to the subclass's Java class name from the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/CommandFunctionString", typeof (CommandFunctionString));
	}
}
