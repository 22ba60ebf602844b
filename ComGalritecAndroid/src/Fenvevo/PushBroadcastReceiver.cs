/*
 * Exposes a Java push-notification broadcast receiver to managed code and lets managed subclasses
 * override its push hooks. Static Java fields are read and written through JNI on every access.
 * Calls from managed code put their arguments into a two-slot JNI argument array, invoke the Java
 * member through the shared _members lookup, and keep the managed wrappers alive until the call
 * returns. Calls from Java take the reverse path: the runtime asks a handler getter for a cached
 * delegate, Java invokes the matching n_ method, and that method wraps the raw handles and calls
 * the virtual managed method, which a subclass may override. The Java onReceive entry point is
 * sealed here and always runs the Java implementation.
 */
namespace Com.Galritec.Android.Fenvevo {
	/// <summary>
	/// DoNotGenerateAcw = true binds this type to the existing Java class at that path without
	/// producing a separate Java wrapper class, so that Java class must be present in the app.
	/// </summary>
	[global::Android.Runtime.Register ("com/galritec/android/fenvevo/PushBroadcastReceiver", DoNotGenerateAcw = true)]
	public class PushBroadcastReceiver : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// Being a C# const, this value is copied into callers and never read through JNI, so it
		/// has to be kept equal to the Java field by hand.
		/// </summary>
		[global::Android.Runtime.Register ("FENVEVO_NOTIFICATION_TAG")]
		protected const string FenvevoNotificationTag = "fenvevo";

		/// <summary>
		/// One cached delegate per overridable hook. Each stays null until its handler getter first
		/// runs, and the same delegate is then returned on every later request; the static field
		/// also keeps it reachable while Java may still call it.
		/// </summary>
		static System.Delegate cb_getNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		static System.Delegate cb_getPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		static System.Delegate cb_maybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		static System.Delegate cb_onBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		static System.Delegate cb_onPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		static System.Delegate cb_onPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		static System.Delegate cb_onPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		static System.Delegate cb_pushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;

		/// <summary>
		/// Reads the Java static field on every access rather than caching it, so a change made on
		/// the Java side or through the setter is seen at once.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_BUTTON_CLICKED")]
		public static string ActionButtonClicked {
			get {
				// The key is the field name, a dot, then its JNI type descriptor; both parts must
				// match the Java declaration or the lookup fails.
				var fieldValue = _members.StaticFields.GetObjectValue ("ACTION_BUTTON_CLICKED.Ljava/lang/String;");
				// TransferLocalRef hands the local reference from the field read to GetString,
				// which copies the characters into a managed string and releases that reference.
				return global::Android.Runtime.JNIEnv.GetString (fieldValue.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString creates a Java string held only by a local reference. Once stored, the
				// static field keeps the string reachable in Java, so the local reference is
				// deleted in the finally block whether or not SetValue throws.
				System.IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("ACTION_BUTTON_CLICKED.Ljava/lang/String;", new Java.Interop.JniObjectReference (nativeValue));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		/// <summary>
		/// Same read-on-access and local-reference handling as ActionButtonClicked, for the
		/// ACTION_PUSH_DISMISSED field.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_PUSH_DISMISSED")]
		public static string ActionPushDismissed {
			get {
				var fieldValue = _members.StaticFields.GetObjectValue ("ACTION_PUSH_DISMISSED.Ljava/lang/String;");
				return global::Android.Runtime.JNIEnv.GetString (fieldValue.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				System.IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("ACTION_PUSH_DISMISSED.Ljava/lang/String;", new Java.Interop.JniObjectReference (nativeValue));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		/// <summary>
		/// Same read-on-access and local-reference handling as ActionButtonClicked, for the
		/// ACTION_PUSH_OPENED field.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_PUSH_OPENED")]
		public static string ActionPushOpened {
			get {
				var fieldValue = _members.StaticFields.GetObjectValue ("ACTION_PUSH_OPENED.Ljava/lang/String;");
				return global::Android.Runtime.JNIEnv.GetString (fieldValue.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				System.IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("ACTION_PUSH_OPENED.Ljava/lang/String;", new Java.Interop.JniObjectReference (nativeValue));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		/// <summary>
		/// Same read-on-access and local-reference handling as ActionButtonClicked, for the
		/// ACTION_PUSH_RECEIVED field.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_PUSH_RECEIVED")]
		public static string ActionPushReceived {
			get {
				var fieldValue = _members.StaticFields.GetObjectValue ("ACTION_PUSH_RECEIVED.Ljava/lang/String;");
				return global::Android.Runtime.JNIEnv.GetString (fieldValue.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				System.IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("ACTION_PUSH_RECEIVED.Ljava/lang/String;", new Java.Interop.JniObjectReference (nativeValue));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		/// <summary>
		/// Only a getter is bound, so managed code can read the Java TAG field but cannot change
		/// it.
		/// </summary>
		[global::Android.Runtime.Register ("TAG")]
		public static string Tag {
			get {
				var fieldValue = _members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;");
				return global::Android.Runtime.JNIEnv.GetString (fieldValue.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Every field, method and constructor lookup in this type goes through this one object,
		/// created once when the type is initialized; its Java class path must match the one in the
		/// Register attribute on the class.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galritec/android/fenvevo/PushBroadcastReceiver", typeof (PushBroadcastReceiver));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members; that reference belongs to
		/// _members, so callers must not delete it.
		/// </summary>
		internal static System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own lookup object makes the base class resolve members against
			// this Java class rather than the plain BroadcastReceiver one.
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected PushBroadcastReceiver (System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PushBroadcastReceiver () : base (System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the Java side created the object first and this managed peer is being attached to
			// it, Handle is already set by the base constructor, and creating a second Java object
			// would orphan the first, so the constructor returns early.
			if (Handle != System.IntPtr.Zero)
				return;

			// Passes the runtime type of this object, not this class, so a managed subclass is
			// created as its own registered Java type.
			var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is bound between the start and finish steps, and TransferLocalRef makes
			// this wrapper the owner of the new reference before construction completes.
			SetHandle (instance.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the no-argument "()V" Java constructor for the object
			// just bound.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("addDeepLinkExtras", "(Lcom/galritec/android/fenvevo/PushMessage;Landroid/content/Intent;)V", "")]
		protected static unsafe void AddDeepLinkExtras (PushMessage pushMessage, global::Android.Content.Intent launchIntent)
		{
			try {
				// The two argument slots live on the stack only for this call, so they must never
				// be stored or used after the method returns.
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				args [1] = new Java.Interop.JniArgumentValue (launchIntent == null ? System.IntPtr.Zero : launchIntent.Handle);
				_members.StaticMethods.InvokeVoidMethod ("addDeepLinkExtras.(Lcom/galritec/android/fenvevo/PushMessage;Landroid/content/Intent;)V", args);
			} finally {
				// Keeps each wrapper reachable until after the JNI call, so its finalizer cannot
				// release the handle copied into args while Java is still using it.
				System.GC.KeepAlive (pushMessage);
				System.GC.KeepAlive (launchIntent);
			}
		}

		/// <summary>
		/// Named in the Register attribute of GetNotificationBuilder; the runtime calls it to
		/// obtain the delegate Java invokes when a managed subclass overrides that method. The
		/// delegate is created on first request and cached.
		/// </summary>
		static System.Delegate GetGetNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_getNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_getNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_getNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point. The three handles are wrapped with DoNotTransfer because
		/// the local references still belong to the Java caller, and the virtual call lets a
		/// subclass override run.
		/// </summary>
		static System.IntPtr n_GetNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the builder's Java object as
			// the method result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (receiver.GetNotificationBuilder (context, pushMessage));
		}

		/// <summary>
		/// The third Register argument names the handler getter above; that link is what lets Java
		/// reach an override of this method in a managed subclass.
		/// </summary>
		[global::Android.Runtime.Register ("getNotificationBuilder", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)Landroid/app/Notification$Builder;", "GetGetNotificationBuilder_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe global::Android.App.Notification.Builder GetNotificationBuilder (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				// When this is a managed subclass instance, the peer members call the Java
				// implementation non-virtually, so a base call from an override reaches the Java
				// code instead of looping back into the override.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationBuilder.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)Landroid/app/Notification$Builder;", this, args);
				// TransferLocalRef makes the returned wrapper take over the local reference from
				// the call, so the reference is not leaked.
				return Java.Lang.Object.GetObject<global::Android.App.Notification.Builder> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}

		/// <summary>
		/// Same lazy create-and-cache pattern as the GetNotificationBuilder handler, for
		/// getPushOpenActivityIntent.
		/// </summary>
		static System.Delegate GetGetPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_getPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_getPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_getPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for getPushOpenActivityIntent; it borrows the caller's
		/// references with DoNotTransfer and returns a new local reference to the intent built by
		/// the managed method.
		/// </summary>
		static System.IntPtr n_GetPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (receiver.GetPushOpenActivityIntent (context, pushMessage));
		}

		[global::Android.Runtime.Register ("getPushOpenActivityIntent", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)Landroid/content/Intent;", "GetGetPushOpenActivityIntent_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe global::Android.Content.Intent GetPushOpenActivityIntent (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPushOpenActivityIntent.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)Landroid/content/Intent;", this, args);
				// The returned intent wrapper owns the local reference from the call through
				// TransferLocalRef.
				return Java.Lang.Object.GetObject<global::Android.Content.Intent> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}

		/// <summary>
		/// Uses the void-returning delegate shape, since maybeTriggerInAppSync returns nothing to
		/// Java.
		/// </summary>
		static System.Delegate GetMaybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_maybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_maybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_MaybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_maybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for maybeTriggerInAppSync; it borrows the caller's
		/// references and has no result to hand back.
		/// </summary>
		static void n_MaybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			receiver.MaybeTriggerInAppSync (context, pushMessage);
		}

		[global::Android.Runtime.Register ("maybeTriggerInAppSync", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", "GetMaybeTriggerInAppSync_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe void MaybeTriggerInAppSync (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("maybeTriggerInAppSync.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", this, args);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}

		/// <summary>
		/// Lazy create-and-cache handler for onBackgroundPush, registered through the attribute on
		/// OnBackgroundPush.
		/// </summary>
		static System.Delegate GetOnBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_onBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_onBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_onBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for onBackgroundPush, wrapping the borrowed references
		/// before calling the virtual method.
		/// </summary>
		static void n_OnBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			receiver.OnBackgroundPush (context, pushMessage);
		}

		[global::Android.Runtime.Register ("onBackgroundPush", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", "GetOnBackgroundPush_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe void OnBackgroundPush (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBackgroundPush.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", this, args);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}

		/// <summary>
		/// Lazy create-and-cache handler for onPushDismissed.
		/// </summary>
		static System.Delegate GetOnPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_onPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_onPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_onPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for onPushDismissed; the wrappers borrow the caller's
		/// references and never release them.
		/// </summary>
		static void n_OnPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			receiver.OnPushDismissed (context, pushMessage);
		}

		[global::Android.Runtime.Register ("onPushDismissed", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", "GetOnPushDismissed_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe void OnPushDismissed (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPushDismissed.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", this, args);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}

		/// <summary>
		/// Lazy create-and-cache handler for onPushOpened.
		/// </summary>
		static System.Delegate GetOnPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_onPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_onPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_onPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for onPushOpened, forwarding to the virtual managed method.
		/// </summary>
		static void n_OnPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			receiver.OnPushOpened (context, pushMessage);
		}

		[global::Android.Runtime.Register ("onPushOpened", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", "GetOnPushOpened_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe void OnPushOpened (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPushOpened.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", this, args);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}

		/// <summary>
		/// Lazy create-and-cache handler for onPushReceived.
		/// </summary>
		static System.Delegate GetOnPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_onPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_onPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_onPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for onPushReceived, forwarding to the virtual managed
		/// method.
		/// </summary>
		static void n_OnPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			receiver.OnPushReceived (context, pushMessage);
		}

		[global::Android.Runtime.Register ("onPushReceived", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", "GetOnPushReceived_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe void OnPushReceived (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPushReceived.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", this, args);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}

		/// <summary>
		/// The empty third Register argument means no handler is registered, so Java never calls
		/// into managed code for onReceive, and sealed stops subclasses from overriding it.
		/// </summary>
		[global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public sealed override unsafe void OnReceive (global::Android.Content.Context context, global::Android.Content.Intent intent)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (intent == null ? System.IntPtr.Zero : intent.Handle);
				// A non-virtual call always runs this Java class's onReceive, even on a managed
				// subclass instance.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, args);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Lazy create-and-cache handler for pushTrackDelivered, the last of the overridable hooks.
		/// </summary>
		static System.Delegate GetPushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler ()
		{
			if (cb_pushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ == null)
				cb_pushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_PushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_));
			return cb_pushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for pushTrackDelivered, wrapping the borrowed references
		/// before calling the virtual method.
		/// </summary>
		static void n_PushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, System.IntPtr native_pushMessage)
		{
			var receiver = Java.Lang.Object.GetObject<PushBroadcastReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var pushMessage = Java.Lang.Object.GetObject<PushMessage> (native_pushMessage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			receiver.PushTrackDelivered (context, pushMessage);
		}

		[global::Android.Runtime.Register ("pushTrackDelivered", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", "GetPushTrackDelivered_Landroid_content_Context_Lcom_galritec_android_fenvevo_PushMessage_Handler")]
		protected virtual unsafe void PushTrackDelivered (global::Android.Content.Context context, PushMessage pushMessage)
		{
			try {
				Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue [2];
				args [0] = new Java.Interop.JniArgumentValue (context == null ? System.IntPtr.Zero : context.Handle);
				args [1] = new Java.Interop.JniArgumentValue (pushMessage == null ? System.IntPtr.Zero : pushMessage.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("pushTrackDelivered.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushMessage;)V", this, args);
			} finally {
				System.GC.KeepAlive (context);
				System.GC.KeepAlive (pushMessage);
			}
		}
	}
}
