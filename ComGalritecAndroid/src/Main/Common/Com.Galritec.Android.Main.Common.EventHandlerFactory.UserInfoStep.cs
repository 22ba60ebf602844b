/*
 * Bridges the user-info stage, the first stage of the factory builder: its one method takes a
 * UserInfo and returns the HTTP-client stage. When managed code receives a Java object of unknown
 * class, IUserInfoStepInvoker wraps it. The invoker validates it against the interface, keeps its
 * runtime class as a global reference until Dispose and calls userInfo() through a method ID that
 * it caches after the first lookup. Java calls into a managed implementation go the other way,
 * through the handler and the n_ method. These borrow the incoming handles and return the
 * HTTP-client stage as a new local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.UserInfoStep']"
	[Register ("com/galritec/android/main/common/EventHandlerFactory$UserInfoStep", "", "Com.Galritec.Android.Main.Common.EventHandlerFactory/IUserInfoStepInvoker")]
	public partial interface IUserInfoStep : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.UserInfoStep']/method[@name='userInfo' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.common.UserInfo']]"
		[Register ("userInfo", "(Lcom/galritec/android/main/common/UserInfo;)Lcom/galritec/android/main/common/EventHandlerFactory$HttpClientStep;", "GetUserInfo_Lcom_galritec_android_main_common_UserInfo_Handler:Com.Galritec.Android.Main.Common.EventHandlerFactory/IUserInfoStepInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep? UserInfo (global::Com.Galritec.Android.Main.Common.UserInfo? p0);

	}
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$UserInfoStep", DoNotGenerateAcw=true)]
	internal class IUserInfoStepInvoker : global::Java.Lang.Object, IUserInfoStep {

		/// <summary>
		/// Interface class handle; static, and used only to test a handle in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The wrapped object's own class, held globally so that the method ID resolved against it
		/// stays valid; reset to zero in Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns IUserInfoStep for a handle, preferring an already registered peer over a new
		/// invoker; transfer decides ownership.
		/// </summary>
		public static new IUserInfoStep? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUserInfoStep> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException with the real class name when the object does not
			// implement the user-info stage.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '",
						"com.galritec.android.main.common.EventHandlerFactory.UserInfoStep", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded delete followed by zeroing, so the global reference is freed exactly once
			// even if Dispose runs twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated before the base constructor stores the handle.
		/// </summary>
		public IUserInfoStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class arrives as a local reference; it is kept as a global one and the local
			// reference is deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_userInfo_Lcom_galritec_android_main_common_UserInfo_;
#pragma warning disable 0169
		static Delegate GetUserInfo_Lcom_galritec_android_main_common_UserInfo_Handler ()
		{
			// Delegate for the native userInfo() callback, built on first request and then reused.
			if (cb_userInfo_Lcom_galritec_android_main_common_UserInfo_ == null)
				cb_userInfo_Lcom_galritec_android_main_common_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_UserInfo_Lcom_galritec_android_main_common_UserInfo_);
			return cb_userInfo_Lcom_galritec_android_main_common_UserInfo_;
		}

		static IntPtr n_UserInfo_Lcom_galritec_android_main_common_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: both handles remain owned by the JNI caller.
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IUserInfoStep? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.IUserInfoStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Common.UserInfo? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.UserInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The IHttpClientStep result returns to Java as a new local reference; null goes back
			// as null.
			return JNIEnv.ToLocalJniHandle (__this.UserInfo (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance userInfo method ID cache, filled on the first call.
		/// </summary>
		IntPtr id_userInfo_Lcom_galritec_android_main_common_UserInfo_;
		public unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep? UserInfo (global::Com.Galritec.Android.Main.Common.UserInfo? p0)
		{
			// Looked up against class_ref, the concrete class, after which later calls reuse the
			// cached ID.
			if (id_userInfo_Lcom_galritec_android_main_common_UserInfo_ == IntPtr.Zero)
				id_userInfo_Lcom_galritec_android_main_common_UserInfo_ = JNIEnv.GetMethodID (class_ref, "userInfo", "(Lcom/galritec/android/main/common/UserInfo;)Lcom/galritec/android/main/common/EventHandlerFactory$HttpClientStep;");
			JValue* __args = stackalloc JValue [1];
			// A null UserInfo is passed as a null JNI reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The IHttpClientStep wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_userInfo_Lcom_galritec_android_main_common_UserInfo_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds the invoker to the user-info stage interface; java_class_ref and ThresholdType
		/// come from here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$UserInfoStep", typeof (IUserInfoStepInvoker));
	}

	}

}
