/*
 * Wraps a family of Java display-command classes so that .NET code can create and use them. Each
 * class binds one Java type from the same package and derives from CommandFunction; ScreenCapture
 * is the one that derives from CommandFunctionString. Each class also keeps a static
 * JniPeerMembers table, and every class handle, constructor and method lookup in that class goes
 * through it. The parameterless constructor gets a new Java object, binds its handle to the
 * wrapper, and then finishes construction; the protected handle constructor instead wraps a Java
 * object that already exists. ThroughCommand adds setSetData in both directions: managed calls go
 * out through SetSetData, and Java calls come back through a cached callback delegate that
 * converts the string argument and the byte-array result.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerOff']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerOff", DoNotGenerateAcw=true)]
	public partial class PowerOff : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Hides the inherited class_ref with this class's own JNI class handle, resolved through
		/// _members, so a lookup made through PowerOff names the PowerOff Java class and not
		/// CommandFunction.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this class's member table to the Java.Lang.Object machinery, so calls the base
		/// wrapper routes through JniPeerMembers resolve against the PowerOff Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType describe the exact bound type; the base wrapper
		/// compares an instance's runtime type against them to tell a plain PowerOff from a managed
		/// subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is typeof(PowerOff).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from Java that has no
		/// managed wrapper yet; transfer decides whether the wrapper takes over javaReference or
		/// leaves it with the caller.
		/// </summary>
		protected PowerOff (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The JNI class name is the key for every lookup in PowerOff, so it must match the Java
		/// class exactly; typeof(PowerOff) ties that Java name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerOff", typeof (PowerOff));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerOff']/constructor[@name='PowerOff' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PowerOff () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with IntPtr.Zero, so a handle that is already set means the
			// runtime is attaching this wrapper to a Java object that exists; returning here
			// avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;
			// "()V" selects the Java no-argument constructor; passing this.GetType() lets a
			// managed subclass get an object of its own Java counterpart instead of a bare
			// PowerOff.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the new reference to this wrapper between the two creation steps;
			// TransferLocalRef lets the wrapper take over the local reference, so the caller must
			// not release it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the no-argument constructor on the object that is now
			// bound to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerOn']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerOn", DoNotGenerateAcw=true)]
	public partial class PowerOn : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Gives the JNI class handle for PowerOn from its own _members, hiding the one
		/// CommandFunction declares.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies PowerOn's table, so calls inherited from CommandFunction resolve against the
		/// PowerOn Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType to tell an exact PowerOn from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java PowerOn; who owns javaReference afterwards follows transfer.
		/// </summary>
		protected PowerOn (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Keyed by the Java class name; if this name does not match the Java class, every PowerOn
		/// lookup breaks.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerOn", typeof (PowerOn));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerOn']/constructor[@name='PowerOn' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PowerOn () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before the body runs means the Java object already exists, so nothing
			// more is created.
			if (Handle != IntPtr.Zero)
				return;
			// Creation is split in two steps, the same way as in PowerOff, so the handle can be
			// set before construction finishes.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Takes over the local reference; from here on this wrapper owns it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the bound object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerOnCount']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerOnCount", DoNotGenerateAcw=true)]
	public partial class PowerOnCount : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Class handle for PowerOnCount, taken from its own member table and hiding the base
		/// member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets base-class invocations use PowerOnCount's table instead of CommandFunction's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// typeof(PowerOnCount), read back from _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Handle constructor for a Java PowerOnCount that already exists; transfer sets ownership
		/// of the reference.
		/// </summary>
		protected PowerOnCount (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// All class, constructor and method lookups for PowerOnCount go through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerOnCount", typeof (PowerOnCount));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerOnCount']/constructor[@name='PowerOnCount' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PowerOnCount () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a Java object to this wrapper.
			if (Handle != IntPtr.Zero)
				return;
			// Asks for a Java object matching the runtime type, which can be a managed subclass.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The wrapper owns the handle from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes the Java side with the "()V" constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerSave']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerSave", DoNotGenerateAcw=true)]
	public partial class PowerSave : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Resolves the PowerSave class handle through _members, hiding CommandFunction's
		/// class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited calls at PowerSave's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold pair used by the base wrapper to tell an exact PowerSave from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java PowerSave; transfer states whether the reference passes to the
		/// wrapper.
		/// </summary>
		protected PowerSave (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The Java class name and the managed type registered together for PowerSave.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerSave", typeof (PowerSave));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerSave']/constructor[@name='PowerSave' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PowerSave () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the wrapper is being activated for an existing Java
			// object.
			if (Handle != IntPtr.Zero)
				return;
			// Gets a Java object for this.GetType(), so subclasses get their own Java type.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle and takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the no-argument Java constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerStatus']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerStatus", DoNotGenerateAcw=true)]
	public partial class PowerStatus : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// PowerStatus's own class handle, hiding the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes calls made through the base wrapper to the PowerStatus Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns typeof(PowerStatus); compared with the instance's runtime type to detect managed
		/// subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java PowerStatus must be wrapped; transfer decides reference ownership.
		/// </summary>
		protected PowerStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The lookup table for PowerStatus, keyed by its JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/PowerStatus", typeof (PowerStatus));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='PowerStatus']/constructor[@name='PowerStatus' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PowerStatus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once if a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;
			// Starts creation for the runtime type with the "()V" signature.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle, taking over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes creation on the bound object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Reboot']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/Reboot", DoNotGenerateAcw=true)]
	public partial class Reboot : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Reboot's own JNI class handle through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited CommandFunction calls use Reboot's table and so its Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reboot's Java class handle, paired with ThresholdType for the exact-type check.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Reboot object; transfer governs who releases javaReference.
		/// </summary>
		protected Reboot (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Binds the JNI name to typeof(Reboot); every Reboot lookup depends on this name matching.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/Reboot", typeof (Reboot));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Reboot']/constructor[@name='Reboot' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Reboot () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the runtime is activating this wrapper, so no second
			// object is made.
			if (Handle != IntPtr.Zero)
				return;
			// Gets a Java object of the runtime type, which can be a managed subclass of Reboot.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Attaches the handle before the constructor completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Invokes the Java no-argument constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='RebootSignageBrowser']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/RebootSignageBrowser", DoNotGenerateAcw=true)]
	public partial class RebootSignageBrowser : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Class handle for RebootSignageBrowser, hiding the base class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes RebootSignageBrowser's table to calls made through the base wrapper.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// typeof(RebootSignageBrowser) from the member table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// For wrapping a Java RebootSignageBrowser that already exists; ownership follows
		/// transfer.
		/// </summary>
		protected RebootSignageBrowser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// JNI name and managed type for all RebootSignageBrowser lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/RebootSignageBrowser", typeof (RebootSignageBrowser));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='RebootSignageBrowser']/constructor[@name='RebootSignageBrowser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RebootSignageBrowser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an already-attached Java object in place.
			if (Handle != IntPtr.Zero)
				return;
			// First creation step, for the runtime type and the "()V" constructor.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Wrapper takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Second creation step: the Java constructor runs.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='ScreenCapture']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/ScreenCapture", DoNotGenerateAcw=true)]
	public partial class ScreenCapture : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunctionString {
		/// <summary>
		/// ScreenCapture's class handle, hiding the one inherited from CommandFunctionString.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning ScreenCapture's table makes inherited CommandFunctionString calls resolve
		/// against the ScreenCapture Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the other classes here, ScreenCapture's exact-type check separates it from
		/// CommandFunctionString subclasses and from managed subclasses of ScreenCapture.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ScreenCapture and passes the handle up through
		/// CommandFunctionString; transfer decides ownership.
		/// </summary>
		protected ScreenCapture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// All ScreenCapture lookups use this JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/ScreenCapture", typeof (ScreenCapture));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='ScreenCapture']/constructor[@name='ScreenCapture' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScreenCapture () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base chain through CommandFunctionString starts with IntPtr.Zero; a set handle
			// means the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;
			// Gets a Java object for the runtime type with the no-argument signature.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle and takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SelfCheck']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/SelfCheck", DoNotGenerateAcw=true)]
	public partial class SelfCheck : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// SelfCheck's JNI class handle through its own table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited calls resolve against the SelfCheck Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java SelfCheck; transfer sets who owns the reference.
		/// </summary>
		protected SelfCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Lookup table keyed by SelfCheck's JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/SelfCheck", typeof (SelfCheck));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SelfCheck']/constructor[@name='SelfCheck' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SelfCheck () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime already bound a Java object.
			if (Handle != IntPtr.Zero)
				return;
			// Creates for this.GetType() so that subclasses are honoured.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The wrapper owns the handle from this point.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with "()V".
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SerialNumber']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/SerialNumber", DoNotGenerateAcw=true)]
	public partial class SerialNumber : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// SerialNumber's class handle, hiding CommandFunction's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives base-class calls SerialNumber's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for an existing Java SerialNumber; ownership follows transfer.
		/// </summary>
		protected SerialNumber (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// JNI name and managed type for SerialNumber lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/SerialNumber", typeof (SerialNumber));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SerialNumber']/constructor[@name='SerialNumber' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SerialNumber () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns if a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;
			// First step of creation for the runtime type.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle and takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on it.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SetRunTime']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/SetRunTime", DoNotGenerateAcw=true)]
	public partial class SetRunTime : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// SetRunTime's JNI class handle through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited calls use SetRunTime's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java SetRunTime; transfer decides reference ownership.
		/// </summary>
		protected SetRunTime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Every SetRunTime lookup is keyed by this name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/SetRunTime", typeof (SetRunTime));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SetRunTime']/constructor[@name='SetRunTime' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SetRunTime () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means activation for an existing Java object, so nothing is created.
			if (Handle != IntPtr.Zero)
				return;
			// Gets the Java object for this.GetType() with "()V".
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Attaches the handle to this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java construction.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Sharpness']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/Sharpness", DoNotGenerateAcw=true)]
	public partial class Sharpness : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Sharpness's class handle, hiding the base member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes base-class calls to the Sharpness Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// For Java Sharpness objects that need a managed wrapper; transfer governs ownership.
		/// </summary>
		protected Sharpness (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Sharpness's lookup table by JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/Sharpness", typeof (Sharpness));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Sharpness']/constructor[@name='Sharpness' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Sharpness () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an existing Java object in place.
			if (Handle != IntPtr.Zero)
				return;
			// Starts creation for the runtime type.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Wrapper takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes with the no-argument Java constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SignalFrequency']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/SignalFrequency", DoNotGenerateAcw=true)]
	public partial class SignalFrequency : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// SignalFrequency's JNI class handle from its table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited calls resolve against SignalFrequency's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java SignalFrequency; transfer sets ownership.
		/// </summary>
		protected SignalFrequency (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// JNI name and managed type for SignalFrequency.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/SignalFrequency", typeof (SignalFrequency));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='SignalFrequency']/constructor[@name='SignalFrequency' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SignalFrequency () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if the runtime already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;
			// First creation step, honouring managed subclasses through this.GetType().
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle between the two steps.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='StorageInfo']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/StorageInfo", DoNotGenerateAcw=true)]
	public partial class StorageInfo : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// StorageInfo's class handle, hiding CommandFunction's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives base-class calls StorageInfo's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java StorageInfo; ownership follows transfer.
		/// </summary>
		protected StorageInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Lookup table keyed by StorageInfo's JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/StorageInfo", typeof (StorageInfo));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='StorageInfo']/constructor[@name='StorageInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StorageInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;
			// Gets a Java object for the runtime type.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Wrapper owns the handle from here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with "()V".
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='ThroughCommand']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/ThroughCommand", DoNotGenerateAcw=true)]
	public partial class ThroughCommand : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// ThroughCommand's JNI class handle; method lookups such as setSetData start from this
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets base-class calls and SetSetData resolve against the ThroughCommand Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ThroughCommand's exact-type check; the member table uses it to decide how SetSetData
		/// dispatches for managed subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ThroughCommand; transfer decides ownership of javaReference.
		/// </summary>
		protected ThroughCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Keyed by ThroughCommand's JNI name; SetSetData's method lookup also goes through this
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/ThroughCommand", typeof (ThroughCommand));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='ThroughCommand']/constructor[@name='ThroughCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ThroughCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when a Java object is already attached, for example when Java
			// itself built a managed subclass.
			if (Handle != IntPtr.Zero)
				return;
			// Gets a Java object for the runtime type, so an override of SetSetData in a managed
			// subclass has a matching Java class.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle before construction completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the delegate that carries Java calls of setSetData into managed code; it is
		/// created on first request and then reused.
		/// </summary>
		static Delegate cb_setSetData_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetSetData; the runtime asks it for the callback when
		/// it registers native methods for a Java class that overrides setSetData from managed
		/// code.
		/// </summary>
		static Delegate GetSetSetData_Ljava_lang_String_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_SetSetData so that a managed exception is
			// handled by the runtime instead of unwinding straight into Java.
			if (cb_setSetData_Ljava_lang_String_ == null)
				cb_setSetData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSetData_Ljava_lang_String_);
			return cb_setSetData_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback entry for Java: native__this is the Java object and native_p0 the Java string
		/// argument; the returned pointer is a JNI reference to the result array.
		/// </summary>
		static IntPtr n_SetSetData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds or creates the managed wrapper for the calling Java object; DoNotTransfer
			// leaves the caller's reference untouched.
			ThroughCommand __this = global::Java.Lang.Object.GetObject<ThroughCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string; the JNI reference stays with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SetSetData, so a managed override answers the Java call; the
			// returned byte[] is copied into a new Java byte array that goes back to Java.
			var __ret = JNIEnv.NewArray (__this.SetSetData (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='ThroughCommand']/method[@name='setSetData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSetData", "(Ljava/lang/String;)[B", "GetSetSetData_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] SetSetData (string p0)
		{
			// Makes a JNI local reference for the argument; the finally block releases it, because
			// local references stay alive until released or until the native frame returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Room for the single argument on the stack, with no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key has the form name.signature; "(Ljava/lang/String;)[B" means one String
				// in and a byte array out, and the call dispatches virtually on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSetData.(Ljava/lang/String;)[B", this, __args);
				// Copies the returned Java byte array into a new managed byte[]; TransferLocalRef
				// releases the returned local reference after the copy.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs on normal return and on exception alike, so the argument's local reference
				// is always released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Tint']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/Tint", DoNotGenerateAcw=true)]
	public partial class Tint : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Tint's class handle through _members, hiding the base class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited calls use Tint's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Tint; transfer governs reference ownership.
		/// </summary>
		protected Tint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Tint's lookup table keyed by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/Tint", typeof (Tint));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Tint']/constructor[@name='Tint' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Tint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns if the runtime has already bound a Java object.
			if (Handle != IntPtr.Zero)
				return;
			// First creation step for this.GetType().
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Wrapper takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes with the no-argument Java constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Version']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/Version", DoNotGenerateAcw=true)]
	public partial class Version : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Version's JNI class handle, hiding CommandFunction's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes base-class calls to the Version Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Version; ownership follows transfer.
		/// </summary>
		protected Version (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// JNI name and managed type for Version lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/Version", typeof (Version));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Version']/constructor[@name='Version' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Version () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;
			// Gets a Java object for the runtime type with "()V".
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle to this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java construction.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='VideoMute']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/VideoMute", DoNotGenerateAcw=true)]
	public partial class VideoMute : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// VideoMute's class handle from its own table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited calls resolve against VideoMute's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java VideoMute; transfer decides ownership.
		/// </summary>
		protected VideoMute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Every VideoMute lookup is keyed by this JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/VideoMute", typeof (VideoMute));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='VideoMute']/constructor[@name='VideoMute' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VideoMute () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an already-attached Java object in place.
			if (Handle != IntPtr.Zero)
				return;
			// Starts creation for the runtime type, honouring managed subclasses.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Volume']"
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/Volume", DoNotGenerateAcw=true)]
	public partial class Volume : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {
		/// <summary>
		/// Volume's JNI class handle, hiding the base member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives base-class calls Volume's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Volume; transfer sets who releases javaReference.
		/// </summary>
		protected Volume (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Lookup table for Volume, keyed by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/Volume", typeof (Volume));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='Volume']/constructor[@name='Volume' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Volume () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns when the runtime has already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;
			// First creation step for this.GetType() with the no-argument signature.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The wrapper owns the handle from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the Java no-argument constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
