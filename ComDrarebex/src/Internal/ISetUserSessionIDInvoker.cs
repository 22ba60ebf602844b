/*
 * Wraps a Java object that implements setUserSessionID, so managed code can call its BuildConfig
 * method, which takes an HttpURLConnection and an ILogger and returns nothing. Construction
 * validates the handle and keeps a global reference to the object's class for method lookup until
 * Dispose. The static n_ callback maps a Java call onto a managed implementation. The instance
 * method calls the Java method through JNI, using a method ID that is resolved once and cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {

	[global::Android.Runtime.Register ("com/drarebex/internal/setUserSessionID", DoNotGenerateAcw=true)]
	internal class ISetUserSessionIDInvoker : global::Java.Lang.Object, global::Com.Drarebex.Internal.ISetUserSessionID {

		/// <summary>
		/// Binds this type to the Java interface name used by Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/setUserSessionID", typeof (ISetUserSessionIDInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static Com.Drarebex.Internal.ISetUserSessionID? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ISetUserSessionID> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before the base constructor runs if the object does not
		/// implement the interface, so no peer is ever made for it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.internal.setUserSessionID"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference exactly once by zeroing it after deletion, then lets
		/// the base class release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base call, so class_ref is only taken for handles that passed
		/// the check.
		/// </summary>
		public ISetUserSessionIDInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built once and cached in the static field, so every request returns the
		/// same delegate object.
		/// </summary>
		static Delegate GetBuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_Handler ()
		{
			if (cb_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_ == null)
				cb_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_);
			return cb_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_;
		}

		/// <summary>
		/// Both arguments are wrapped without taking ownership, because the references belong to
		/// the calling Java frame.
		/// </summary>
		static void n_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Drarebex.Internal.ISetUserSessionID __this = global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ISetUserSessionID> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Net.HttpURLConnection? p0 = global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drarebex.Interfaces.ILogger? p1 = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Interfaces.ILogger> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.BuildConfig (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		IntPtr id_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_;
		public unsafe void BuildConfig (global::Java.Net.HttpURLConnection? p0, global::Com.Drarebex.Interfaces.ILogger? p1)
		{
			// The name and signature must match the Java method exactly, or the lookup fails on
			// the first call.
			if (id_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_ == IntPtr.Zero)
				id_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_ = JNIEnv.GetMethodID (class_ref, "BuildConfig", "(Ljava/net/HttpURLConnection;Lcom/drarebex/interfaces/ILogger;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The Java method returns void, so no result is read back.
			JNIEnv.CallVoidMethod (Handle, id_BuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_, __args);
		}
#pragma warning restore 0169
	}
}
