using System;
using System.Runtime.InteropServices;
using Android.Runtime;

/// <summary>
/// A JNI jboolean is one byte, which is why the bool delegates marshal it as I1 rather than the
/// default four-byte bool.
/// </summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
[return: MarshalAs (UnmanagedType.I1)]
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
/// <summary>
/// J maps to long because a JNI jlong is 64 bits on every platform, unlike IntPtr.
/// </summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// The I1 marshaling on p0 applies the one-byte jboolean rule to an argument rather than the return
/// value.
/// </summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, [MarshalAs (UnmanagedType.I1)] bool p0);
/// <summary>
/// A reference argument arrives as a raw IntPtr handle, and the delegate does not convert it to a
/// managed object.
/// </summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// B maps to sbyte because a JNI jbyte is signed, so values span -128 to 127.
/// </summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PPB_V (IntPtr jnienv, IntPtr klass, sbyte p0);
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PPIIIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, int p5);
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
/// <summary>
/// The returned IntPtr goes back as a raw reference handle, with no conversion by the delegate.
/// </summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
