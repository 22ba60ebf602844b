/*
 * Lets managed code use a Java object that implements the Java interface
 * OptistreamPersistanceAdapter, through JNI. The constructor checks that the handle really
 * implements that interface. It then keeps a global reference to the object's runtime class. Each
 * call method looks up its JNI method ID on that class once, then reuses it for later calls. The
 * static n_ methods carry calls the other way: when Java calls into a managed implementation, they
 * find the managed peer behind the native handle and forward the call. Dispose releases the class
 * reference before the base object lets go of the instance.
 */
using System;
using Android.Runtime;

namespace Com.Galritec.Android.Optistream {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.optistream']/interface[@name='OptistreamPersistanceAdapter']"
	[Register ("com/galritec/android/optistream/OptistreamPersistanceAdapter", DoNotGenerateAcw=true)]
	internal partial class IOptistreamPersistanceAdapterInvoker : global::Java.Lang.Object, IOptistreamPersistanceAdapter {
		/// <summary>
		/// Global reference to the wrapped instance's concrete Java class rather than the
		/// interface; the method IDs are resolved against it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's own class, used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IOptistreamPersistanceAdapter? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOptistreamPersistanceAdapter> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so an object that does not implement the
		/// interface throws InvalidCastException, naming its actual class, before the wrapper
		/// adopts the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.optistream.OptistreamPersistanceAdapter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field to zero after deleting it means a repeated Dispose skips
			// DeleteGlobalRef instead of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOptistreamPersistanceAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame; it is promoted to a global reference and the local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/optistream/OptistreamPersistanceAdapter", typeof (IOptistreamPersistanceAdapterInvoker));

		/// <summary>
		/// Holds the callback delegate; it is built lazily by the handler method below and reused
		/// for every later request.
		/// </summary>
		static Delegate? cb_getFirstEvents_I;
#pragma warning disable 0169
		static Delegate GetGetFirstEvents_IHandler ()
		{
			if (cb_getFirstEvents_I == null)
				cb_getFirstEvents_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetFirstEvents_I);
			return cb_getFirstEvents_I;
		}

		/// <summary>
		/// Java still owns native__this, so the peer is looked up with DoNotTransfer; the managed
		/// result goes back to Java as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetFirstEvents_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return JNIEnv.ToLocalJniHandle ((global::Java.Lang.Object.GetObject<Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)).GetFirstEvents (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means getFirstEvents has not been resolved yet; the first call fills it from
		/// class_ref.
		/// </summary>
		IntPtr id_getFirstEvents_I;
		public unsafe global::Com.Galritec.Android.Optistream.OptistreamPersistanceAdapterEventsBulk GetFirstEvents (int p0)
		{
			if (id_getFirstEvents_I == IntPtr.Zero)
				id_getFirstEvents_I = JNIEnv.GetMethodID (class_ref, "getFirstEvents", "(I)Lcom/galritec/android/optistream/OptistreamPersistanceAdapter$EventsBulk;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local reference to the new wrapper, so it is
			// released through the wrapper and not here.
			global::Com.Galritec.Android.Optistream.OptistreamPersistanceAdapterEventsBulk __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamPersistanceAdapterEventsBulk> (JNIEnv.CallObjectMethod (base.Handle, id_getFirstEvents_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate? cb_insertEvent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInsertEvent_Ljava_lang_String_Handler ()
		{
			if (cb_insertEvent_Ljava_lang_String_ == null)
				cb_insertEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_InsertEvent_Ljava_lang_String_);
			return cb_insertEvent_Ljava_lang_String_;
		}

		static bool n_InsertEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string; DoNotTransfer leaves the caller's
			// local reference alone.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InsertEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_insertEvent_Ljava_lang_String_;
		public unsafe bool InsertEvent (string? p0)
		{
			if (id_insertEvent_Ljava_lang_String_ == IntPtr.Zero)
				id_insertEvent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "insertEvent", "(Ljava/lang/String;)Z");
			// NewString makes a Java string as a local reference; it is deleted right after the
			// call so repeated inserts do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallBooleanMethod (base.Handle, id_insertEvent_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static Delegate? cb_removeEvents_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveEvents_Ljava_lang_String_Handler ()
		{
			if (cb_removeEvents_Ljava_lang_String_ == null)
				cb_removeEvents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveEvents_Ljava_lang_String_);
			return cb_removeEvents_Ljava_lang_String_;
		}

		/// <summary>
		/// Void callback: forwards the converted string to the managed RemoveEvents and returns
		/// nothing to Java.
		/// </summary>
		static void n_RemoveEvents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveEvents (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeEvents_Ljava_lang_String_;
		public unsafe void RemoveEvents (string? p0)
		{
			if (id_removeEvents_Ljava_lang_String_ == IntPtr.Zero)
				id_removeEvents_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeEvents", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (base.Handle, id_removeEvents_Ljava_lang_String_, __args);
			// Releases the temporary Java string made for the argument.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
