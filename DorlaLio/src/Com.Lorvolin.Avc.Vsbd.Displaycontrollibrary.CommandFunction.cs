/*
 * Wraps a Java class so managed code can read and write its int fields and call its request,
 * thread-id, reply and data-building methods. Every field, method and constructor access goes
 * through the static _members table, looked up by a name plus a JNI type signature, so each
 * property get or set is a live call into the Java object rather than a managed copy. For each
 * Java method, a static n_ handler and a lazily built delegate let Java calls reach a managed
 * override, while the public virtual members call the Java side. Array arguments are copied into
 * fresh Java arrays and copied back after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/CommandFunction", DoNotGenerateAcw=true)]
	public class CommandFunction : global::Java.Lang.Object {

		[Register ("ADDITIONAL")]
		public int Additional {
			get {
				return _members.InstanceFields.GetInt32Value ("ADDITIONAL.I", this);
			}
			set {
				// Writes straight into the Java object's field, so Java code sees a value set here
				// at once.
				_members.InstanceFields.SetValue ("ADDITIONAL.I", this, value);
			}
		}

		[Register ("PARAM1")]
		public int Param1 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM1.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM1.I", this, value);
			}
		}

		[Register ("PARAM10")]
		public int Param10 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM10.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM10.I", this, value);
			}
		}

		[Register ("PARAM2")]
		public int Param2 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM2.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM2.I", this, value);
			}
		}

		[Register ("PARAM3")]
		public int Param3 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM3.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM3.I", this, value);
			}
		}

		[Register ("PARAM4")]
		public int Param4 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM4.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM4.I", this, value);
			}
		}

		[Register ("PARAM5")]
		public int Param5 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM5.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM5.I", this, value);
			}
		}

		[Register ("PARAM6")]
		public int Param6 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM6.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM6.I", this, value);
			}
		}

		[Register ("PARAM7")]
		public int Param7 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM7.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM7.I", this, value);
			}
		}

		[Register ("PARAM8")]
		public int Param8 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM8.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM8.I", this, value);
			}
		}

		[Register ("PARAM9")]
		public int Param9 {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM9.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM9.I", this, value);
			}
		}

		/// <summary>
		/// ParamWidth maps to PARAM_WIDTH; the managed name drops the underscore, but the JNI key
		/// must keep it.
		/// </summary>
		[Register ("PARAM_WIDTH")]
		public int ParamWidth {
			get {
				return _members.InstanceFields.GetInt32Value ("PARAM_WIDTH.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("PARAM_WIDTH.I", this, value);
			}
		}

		/// <summary>
		/// JNI class handle for the Java class; new hides the base member so each wrapper type
		/// reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they name the same Java
		/// class and managed type that this type's member lookups use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer tells whether this
		/// wrapper takes over the passed reference.
		/// </summary>
		protected CommandFunction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CommandFunction () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already attached by the runtime or a derived constructor means no second
			// Java object is made here.
			if (Handle != IntPtr.Zero)
				return;

			// The object is allocated for the runtime type from GetType(), not fixed to
			// CommandFunction; the Java no-argument constructor runs only in FinishCreateInstance,
			// after SetHandle has bound the handle to this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to the wrapper, which keeps its own
			// reference and releases the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for Java's getRequest. GetGetRequestHandler, named by the Register
		/// attribute on the getter, builds it on first use and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate cb_getRequest;
		#pragma warning disable 0169
		static Delegate GetGetRequestHandler ()
		{
			if (cb_getRequest == null)
				cb_getRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetRequest);
			return cb_getRequest;
		}

		/// <summary>
		/// Entry from Java: finds the managed wrapper for the Java this without taking ownership of
		/// the reference, then reads the virtual Request so a managed override supplies the answer.
		/// </summary>
		static bool n_GetRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Request;
		}
		#pragma warning restore 0169

		static Delegate cb_setRequest_Z;
		#pragma warning disable 0169
		static Delegate GetSetRequest_ZHandler ()
		{
			if (cb_setRequest_Z == null)
				cb_setRequest_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRequest_Z);
			return cb_setRequest_Z;
		}

		/// <summary>
		/// Same route for setRequest: the Java boolean arrives as p0 and goes through the virtual
		/// setter.
		/// </summary>
		static void n_SetRequest_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Request = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The getter calls Java getRequest, with null standing for an empty argument list. The
		/// setter passes the bool as the single argument of setRequest(Z)V. Both calls dispatch
		/// virtually, so a Java subclass override runs.
		/// </summary>
		public virtual unsafe bool Request {
			[Register ("getRequest", "()Z", "GetGetRequestHandler")]
			get {
				const string __id = "getRequest.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setRequest", "(Z)V", "GetSetRequest_ZHandler")]
			set {
				const string __id = "setRequest.(Z)V";
				// One stack slot matches the single parameter in the signature, and it is freed
				// when the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getThreadId;
		#pragma warning disable 0169
		static Delegate GetGetThreadIdHandler ()
		{
			if (cb_getThreadId == null)
				cb_getThreadId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetThreadId);
			return cb_getThreadId;
		}

		static long n_GetThreadId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ThreadId;
		}
		#pragma warning restore 0169

		static Delegate cb_setThreadId_J;
		#pragma warning disable 0169
		static Delegate GetSetThreadId_JHandler ()
		{
			if (cb_setThreadId_J == null)
				cb_setThreadId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetThreadId_J);
			return cb_setThreadId_J;
		}

		static void n_SetThreadId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ThreadId = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Java long (J) and C# long are both 64-bit, so thread ids pass through without narrowing.
		/// </summary>
		public virtual unsafe long ThreadId {
			[Register ("getThreadId", "()J", "GetGetThreadIdHandler")]
			get {
				const string __id = "getThreadId.()J";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}

			[Register ("setThreadId", "(J)V", "GetSetThreadId_JHandler")]
			set {
				const string __id = "setThreadId.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_replyString_arrayB;
		#pragma warning disable 0169
		static Delegate GetReplyString_arrayBHandler ()
		{
			if (cb_replyString_arrayB == null)
				cb_replyString_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReplyString_arrayB);
			return cb_replyString_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a new managed array, passes it to the virtual
		/// ReplyString and turns the result into a new Java string. The managed array is then
		/// copied back into the Java array so edits made by an override reach the Java caller; a
		/// null array skips the copy-back.
		/// </summary>
		static IntPtr n_ReplyString_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewString (__this.ReplyString (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		[Register ("replyString", "([B)Ljava/lang/String;", "GetReplyString_arrayBHandler")]
		public virtual unsafe string ReplyString (byte[] p0)
		{
			const string __id = "replyString.([B)Ljava/lang/String;";

			// NewArray makes a fresh Java array holding a copy of p0; for example, 3 bytes give a
			// Java byte[3].
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetString release the local reference to the returned Java
				// string once it has been converted.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array back into p0 so changes made by the Java method are
				// visible to the caller, then frees the local reference; with a null p0 both steps
				// are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setReqData_arrayI;
		#pragma warning disable 0169
		static Delegate GetSetReqData_arrayIHandler ()
		{
			if (cb_setReqData_arrayI == null)
				cb_setReqData_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetReqData_arrayI);
			return cb_setReqData_arrayI;
		}

		/// <summary>
		/// Same copy-in, call and copy-back route as n_ReplyString_arrayB, but the byte[] result of
		/// SetReqData is returned to Java as a new Java byte array.
		/// </summary>
		static IntPtr n_SetReqData_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			IntPtr __ret = JNIEnv.NewArray (__this.SetReqData (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		[Register ("setReqData", "([I)[B", "GetSetReqData_arrayIHandler")]
		public virtual unsafe byte[] SetReqData (params int[] p0)
		{
			const string __id = "setReqData.([I)[B";

			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setSetData_arrayI;
		#pragma warning disable 0169
		static Delegate GetSetSetData_arrayIHandler ()
		{
			if (cb_setSetData_arrayI == null)
				cb_setSetData_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSetData_arrayI);
			return cb_setSetData_arrayI;
		}

		static IntPtr n_SetSetData_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			IntPtr __ret = JNIEnv.NewArray (__this.SetSetData (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		[Register ("setSetData", "([I)[B", "GetSetSetData_arrayIHandler")]
		public virtual unsafe byte[] SetSetData (params int[] p0)
		{
			const string __id = "setSetData.([I)[B";

			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Created once when the type initializes and shared by every instance; its Java class name
		/// matches the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/CommandFunction", typeof (CommandFunction));
	}
}
