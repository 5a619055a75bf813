/*
 * Wraps a Java subclass of CommandFunction that declares no members of its own. Its fields and
 * methods are inherited, and this type supplies only its own class lookup table and constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/Contrast", DoNotGenerateAcw=true)]
	public class Contrast : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {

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

		protected Contrast (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe Contrast () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by a derived constructor or the runtime means no new Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Shared by all instances and keyed to the Java Contrast class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/Contrast", typeof (Contrast));
	}
}
