/*
 * Bridges a Java interface that has one no-argument method to managed code in both directions.
 * Managed callers holding an IDataExtractInvoker reach Java through Extract, which looks up the
 * Java method ID and calls it over JNI. Java callers reach managed code through the delegate from
 * GetExtractHandler: n_Extract finds the managed object for the Java reference and calls its
 * Extract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorvolin.avc.vsbd.displaycontrollibrary']/interface[@name='DataExtract']"
	[Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/DataExtract", "", "Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.IDataExtractInvoker")]
	public interface IDataExtract : IJavaObject {
		[Register ("Extract", "()V", "GetExtractHandler:Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.IDataExtractInvoker, DorlaLio")]
		void Extract ();
	}

	[global::Android.Runtime.Register ("com/lorvolin/avc/vsbd/displaycontrollibrary/DataExtract", DoNotGenerateAcw=true)]
	internal class IDataExtractInvoker : global::Java.Lang.Object, IDataExtract {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorvolin/avc/vsbd/displaycontrollibrary/DataExtract", typeof (IDataExtractInvoker));

		static IntPtr Validate (IntPtr handle)
		{
			// This check runs before the base constructor stores the handle. A reference to any
			// other Java class therefore throws InvalidCastException instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, _members.JniPeerType.PeerReference.Handle))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lorvolin.avc.vsbd.displaycontrollibrary.DataExtract"));
			return handle;
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IDataExtractInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		static Delegate cb_Extract;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IDataExtract.Extract names this method only by string, which
		/// is why the unused warning is disabled. The delegate is built on the first call and
		/// reused after that.
		/// </summary>
		static Delegate GetExtractHandler ()
		{
			if (cb_Extract == null)
				cb_Extract = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Extract);
			return cb_Extract;
		}

		static void n_Extract (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI caller.
			global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.IDataExtract __this = global::Java.Lang.Object.GetObject<global::Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary.IDataExtract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Extract ();
		}
#pragma warning restore 0169

		IntPtr id_Extract;
		public void Extract ()
		{
			// The method ID is cached per wrapper, and zero means it has not been looked up yet.
			// CallVoidMethod runs on every call, despite its indentation.
			if (id_Extract == IntPtr.Zero)
				id_Extract = JNIEnv.GetMethodID (_members.JniPeerType.PeerReference.Handle, "Extract", "()V");
				JNIEnv.CallVoidMethod (Handle, id_Extract);
		}

	}
}
