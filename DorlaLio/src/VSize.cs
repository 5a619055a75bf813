/*
 * Managed counterpart of a Java CommandFunction subclass. It offers a protected constructor that
 * wraps an existing Java reference and a public one that builds a fresh Java object over JNI. The
 * _members table supplies the class handle and managed type for every lookup.
 */
using System;
using Android.Runtime;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='VSize']"
	[Register("com/lorvolin/avc/vsbd/displaycontrollibrary/VSize", DoNotGenerateAcw=true)]
	public class VSize : global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.CommandFunction
	{
		/// <summary>
		/// Returns the handle from _members rather than a reference of its own, so this type never
		/// deletes it.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Called when an existing Java VSize is surfaced to managed code. Transfer decides who
		/// owns the reference.
		/// </summary>
		protected VSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// XAPeerMembers contains JniPeerMembers for both the JniPeerType and for the ManagedPeerType
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/VSize", typeof (VSize));


	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/class[@name='VSize']/constructor[@name='VSize' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public VSize () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side created the object first, the handle is already bound, and
			// creating another would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in three steps: start creating with the ()V signature, bind the
			// returned local reference to this wrapper, then finish construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
