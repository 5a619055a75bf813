/*
 * Wraps another Java subclass of CommandFunction that has no members of its own. All fields and
 * methods come from the base, and only the class lookup table and the two constructors are
 * declared here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/CpuOccupancyRate", DoNotGenerateAcw=true)]
	public class CpuOccupancyRate : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction {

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

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected CpuOccupancyRate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CpuOccupancyRate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type; its constructor runs in
			// FinishCreateInstance once SetHandle has bound the object to this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/CpuOccupancyRate", typeof (CpuOccupancyRate));
	}
}
