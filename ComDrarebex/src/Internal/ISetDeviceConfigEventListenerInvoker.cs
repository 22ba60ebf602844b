/*
 * Wraps a Java object that implements the listener interface, so it can be used as the managed
 * ISetDeviceConfigEventListener. It also provides static native callbacks that route Java calls
 * into a managed implementation. The constructor checks the handle's class before the base class
 * accepts it. It then keeps a global reference to the object's runtime class, which method-ID
 * lookups use and Dispose releases. Each outgoing method resolves its JNI method ID on first use,
 * caches it, packs its arguments and calls through JNI. Each n_ callback turns raw handles into
 * managed peers without taking ownership and calls the interface method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {

	[global::Android.Runtime.Register ("com/drarebex/internal/setDeviceConfigEventListener", DoNotGenerateAcw=true)]
	internal class ISetDeviceConfigEventListenerInvoker : global::Java.Lang.Object, global::Com.Drarebex.Internal.ISetDeviceConfigEventListener {

		/// <summary>
		/// Binds this type to the Java interface name; java_class_ref, which Validate checks
		/// against, is taken from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/setDeviceConfigEventListener", typeof (ISetDeviceConfigEventListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// A global reference owned by this instance, set in the constructor and released in
		/// Dispose. Method IDs are resolved against it, so they match the object's actual class
		/// rather than the interface.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public static Com.Drarebex.Internal.ISetDeviceConfigEventListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ISetDeviceConfigEventListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle whose object does not implement the
			// interface throws InvalidCastException naming its real Java class and never becomes a
			// peer.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drarebex.internal.setDeviceConfigEventListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted once and then zeroed, so a repeated Dispose does not delete
			// it a second time.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISetDeviceConfigEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request and cached in the static field, so every
		/// later request returns the same delegate object.
		/// </summary>
		static Delegate GetGetCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_Handler ()
		{
			if (cb_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_ == null)
				cb_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_GetCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_);
			return cb_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_;
		}

		static bool n_GetCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer: the handles belong to the JNI caller, so the managed peers are looked
			// up without taking ownership of those references.
			Com.Drarebex.Internal.ISetDeviceConfigEventListener __this = global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ISetDeviceConfigEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf? p1 = global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetCode (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		IntPtr id_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_;
		public unsafe bool GetCode (global::Java.Util.UUID? p0, global::Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf? p1)
		{
			// Zero means the method ID has not been looked up yet; after the first call the cached
			// ID is reused.
			if (id_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_ == IntPtr.Zero)
				id_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_ = JNIEnv.GetMethodID (class_ref, "getCode", "(Ljava/util/UUID;Lcom/drarebex/internal/setDeviceConfigEventListener$valueOf;)Z");
			// The two arguments live in a stack buffer that lasts only for this call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_getCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_, __args);
			return __rm;
		}
#pragma warning restore 0169

		static Delegate? cb_valueOf;
#pragma warning disable 0169
		static Delegate GetValueOfHandler ()
		{
			if (cb_valueOf == null)
				cb_valueOf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ValueOf);
			return cb_valueOf;
		}

		static bool n_ValueOf (IntPtr jnienv, IntPtr native__this)
		{
			Com.Drarebex.Internal.ISetDeviceConfigEventListener __this = global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ISetDeviceConfigEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ValueOf ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_valueOf;
		public unsafe bool ValueOf ()
		{
			if (id_valueOf == IntPtr.Zero)
				id_valueOf = JNIEnv.GetMethodID (class_ref, "valueOf", "()Z");
			// The no-argument method needs no argument buffer.
			var __rm = JNIEnv.CallBooleanMethod (Handle, id_valueOf);
			return __rm;
		}

		static Delegate? cb_values_Lcom_drarebex_internal_showAppUsageSettings_J;
#pragma warning disable 0169
		static Delegate GetValues_Lcom_drarebex_internal_showAppUsageSettings_JHandler ()
		{
			if (cb_values_Lcom_drarebex_internal_showAppUsageSettings_J == null)
				cb_values_Lcom_drarebex_internal_showAppUsageSettings_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_Values_Lcom_drarebex_internal_showAppUsageSettings_J);
			return cb_values_Lcom_drarebex_internal_showAppUsageSettings_J;
		}

		static IntPtr n_Values_Lcom_drarebex_internal_showAppUsageSettings_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			Com.Drarebex.Internal.ISetDeviceConfigEventListener __this = global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ISetDeviceConfigEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Drarebex.Internal.ShowAppUsageSettings? p0 = global::Java.Lang.Object.GetObject<Com.Drarebex.Internal.ShowAppUsageSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID? __ret = __this.Values (p0, p1);
			// The managed UUID result is handed back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		IntPtr id_values_Lcom_drarebex_internal_showAppUsageSettings_J;
		public unsafe global::Java.Util.UUID? Values (global::Com.Drarebex.Internal.ShowAppUsageSettings? p0, long p1)
		{
			if (id_values_Lcom_drarebex_internal_showAppUsageSettings_J == IntPtr.Zero)
				id_values_Lcom_drarebex_internal_showAppUsageSettings_J = JNIEnv.GetMethodID (class_ref, "values", "(Lcom/drarebex/internal/showAppUsageSettings;J)Ljava/util/UUID;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// CallObjectMethod returns a local reference; TransferLocalRef lets the managed UUID
			// wrapper take ownership of it and free it.
			var __rm = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (JNIEnv.CallObjectMethod (Handle, id_values_Lcom_drarebex_internal_showAppUsageSettings_J, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}
#pragma warning restore 0169
	}
}
