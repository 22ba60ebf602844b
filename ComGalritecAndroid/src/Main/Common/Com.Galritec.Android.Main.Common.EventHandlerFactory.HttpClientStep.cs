/*
 * Bridges the HTTP-client stage of the factory builder, whose one method takes the networking
 * HttpClient and returns the maximum-buffer-size stage. IHttpClientStepInvoker serves managed
 * callers holding a Java object of unknown class. It checks the object against the interface in
 * Validate, holds the object's runtime class as a global reference until Dispose, and calls
 * httpClient() through a method ID that it caches on the first call. The handler and n_ method
 * carry the opposite direction, from Java into a managed implementation. They borrow the incoming
 * handles and hand back the next stage as a new local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	public partial class EventHandlerFactory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.HttpClientStep']"
	[Register ("com/galritec/android/main/common/EventHandlerFactory$HttpClientStep", "", "Com.Galritec.Android.Main.Common.EventHandlerFactory/IHttpClientStepInvoker")]
	public partial interface IHttpClientStep : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/interface[@name='EventHandlerFactory.HttpClientStep']/method[@name='httpClient' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.networking.HttpClient']]"
		[Register ("httpClient", "(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/common/EventHandlerFactory$MaximumBufferSizeStep;", "GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler:Com.Galritec.Android.Main.Common.EventHandlerFactory/IHttpClientStepInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep? HttpClient (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? p0);

	}
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory$HttpClientStep", DoNotGenerateAcw=true)]
	internal class IHttpClientStepInvoker : global::Java.Lang.Object, IHttpClientStep {

		/// <summary>
		/// Interface class handle, shared by all invokers and used only for the instance-of test in
		/// Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Per-object runtime class, held globally from the constructor until Dispose; GetMethodID
		/// needs it to find httpClient() on the concrete class.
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
		/// Returns the existing managed peer for the handle when one is registered, otherwise an
		/// invoker; transfer says whether the handle's ownership moves to the wrapper.
		/// </summary>
		public static new IHttpClientStep? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHttpClientStep> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// An object that does not implement the stage fails here with InvalidCastException,
			// and the message names its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '",
						"com.galritec.android.main.common.EventHandlerFactory.HttpClientStep", "'."));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference once; the zeroing below stops a second Dispose from
			// deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate sits inside the base-constructor call, so a wrong handle throws before this
		/// wrapper adopts it.
		/// </summary>
		public IHttpClientStepInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference; it is turned into a global one and the
			// local reference is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
#pragma warning disable 0169
		static Delegate GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler ()
		{
			// Native callback for httpClient(), created on first request and cached in the static
			// field.
			if (cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ == null)
				cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_);
			return cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
		}

		static IntPtr n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed, so DoNotTransfer keeps the JNI caller as their owner.
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory.IHttpClientStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The IMaximumBufferSizeStep that the managed code returns goes to Java as a new local
			// reference, or as null.
			return JNIEnv.ToLocalJniHandle (__this.HttpClient (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; zero means not yet resolved.
		/// </summary>
		IntPtr id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
		public unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep? HttpClient (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? p0)
		{
			// Resolved against class_ref, the object's own class, rather than the interface class.
			if (id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ == IntPtr.Zero)
				id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ = JNIEnv.GetMethodID (class_ref, "httpClient", "(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/common/EventHandlerFactory$MaximumBufferSizeStep;");
			JValue* __args = stackalloc JValue [1];
			// A null p0 is passed to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The step wrapper takes ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IMaximumBufferSizeStep> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Links the invoker to the HTTP-client stage interface; java_class_ref and ThresholdType
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory$HttpClientStep", typeof (IHttpClientStepInvoker));
	}

	}

}
