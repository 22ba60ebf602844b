/*
 * Exposes the static API of a Java class to .NET by marshalling each call over JNI. Every static
 * method turns its arguments into JNI values (object handles, Java strings, ints or booleans) and
 * packs them into a stack array in signature order. It then invokes the Java method through the
 * shared _members table, looked up by method name plus JNI signature. Java strings made for a call
 * are local references released in a finally block, and managed peers are kept alive until the
 * call returns. A public constructor creates a Java instance, and a nested type binds a Java
 * runtime exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

using System.Diagnostics.CodeAnalysis;
using Java.Interop;

using Android.Runtime;

namespace Com.Galritec.Android.Fenvevo {
	/// <summary>
	/// DoNotGenerateAcw tells the Android build not to emit a Java wrapper for this type, because
	/// the Java class named here already exists. The class is sealed, so no managed subclass can
	/// add overrides that Java would need to reach.
	/// </summary>
	[global::Android.Runtime.Register("com/galritec/android/fenvevo/Fenvevo", DoNotGenerateAcw=true)]
	public sealed class Fenvevo : Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='Fenvevo']"
		internal static IntPtr class_ref {
			// Raw JNI class handle taken from _members, for code that needs the jclass itself
			// rather than the member table.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the one table that every member of this class uses for lookup and
			// invocation. The attributes hide it from debugger views and editor completion.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the binding runtime which JNI class and
			// managed type this wrapper stands for, which it uses when deciding how calls on an
			// instance are dispatched.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is Fenvevo itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer value says whether this peer takes
		/// over the reference or leaves it with the caller.
		/// </summary>
		internal Fenvevo (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='Fenvevo']/constructor[@name='Fenvevo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Fenvevo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have bound a handle. In that case the object
			// already has its Java side, and nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the no-argument signature "()V", using the runtime
			// type, and returns a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The peer takes ownership of the local reference here. This must happen before
			// FinishCreateInstance, which runs the Java constructor against this object's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


	/// <summary>
	/// The string becomes a Java string local reference before the try, so the finally block can
	/// always delete it. A null context is sent as a Java null handle.
	/// </summary>
	[global::Android.Runtime.Register ("associateUserWithInstall", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
	public static unsafe void AssociateUserWithInstall (global::Android.Content.Context? context, string? userIdentifier)
	{
		IntPtr native_userIdentifier = JNIEnv.NewString (userIdentifier);
		try {
			// Two-slot argument array on the stack. Slot order must follow the JNI signature:
			// context first, then the string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_userIdentifier);
			// The lookup key is the Java method name, a dot, then its JNI signature. It must match
			// the Register attribute exactly, or a different Java method, or none at all, would be
			// targeted.
			_members.StaticMethods.InvokeVoidMethod ("associateUserWithInstall.(Landroid/content/Context;Ljava/lang/String;)V", __args);
		} finally {
			// Deleting the local reference in finally frees it even if the Java call throws.
			// KeepAlive stops the collector from finalizing the context peer, and with it its
			// handle, before the call has returned.
			JNIEnv.DeleteLocalRef (native_userIdentifier);
			global::System.GC.KeepAlive (context);
		}
	}


	/// <summary>
	/// Same marshalling as the two-argument overload, with a JSON object added as the third slot. A
	/// null attributes value becomes a Java null.
	/// </summary>
	[global::Android.Runtime.Register ("associateUserWithInstall", "(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
	public static unsafe void AssociateUserWithInstall (global::Android.Content.Context? context, string? userIdentifier, global::Org.Json.JSONObject? attributes)
	{
		IntPtr native_userIdentifier = JNIEnv.NewString (userIdentifier);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_userIdentifier);
			__args [2] = new JniArgumentValue (attributes == null ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
			_members.StaticMethods.InvokeVoidMethod ("associateUserWithInstall.(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_userIdentifier);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (attributes);
		}
	}


	/// <summary>
	/// Only object arguments here, so no local reference needs freeing, and the finally block only
	/// keeps the context alive.
	/// </summary>
	[global::Android.Runtime.Register ("clearUserAssociation", "(Landroid/content/Context;)V", "")]
	public static unsafe void ClearUserAssociation (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.StaticMethods.InvokeVoidMethod ("clearUserAssociation.(Landroid/content/Context;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}


	/// <summary>
	/// Passes a context and a config object by handle. Either may be null and is then sent as a
	/// Java null.
	/// </summary>
	[global::Android.Runtime.Register ("completeDelayedConfiguration", "(Landroid/content/Context;Lcom/galritec/android/GalritecConfig;)V", "")]
	public static unsafe void CompleteDelayedConfiguration (global::Android.Content.Context? context, global::Com.Galritec.Android.GalritecConfig? config)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (config == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			_members.StaticMethods.InvokeVoidMethod ("completeDelayedConfiguration.(Landroid/content/Context;Lcom/galritec/android/GalritecConfig;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (config);
		}
	}


	[global::Android.Runtime.Register ("getCurrentUserIdentifier", "(Landroid/content/Context;)Ljava/lang/String;", "")]
	public static unsafe string? GetCurrentUserIdentifier (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// InvokeObjectMethod returns a JNI local reference to the Java result string.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getCurrentUserIdentifier.(Landroid/content/Context;)Ljava/lang/String;", __args);
			// GetString copies the Java string into a .NET string and, with TransferLocalRef,
			// releases the local reference. A null Java result yields null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}


	/// <summary>
	/// Four arguments in signature order: application, config, then the two strings. Both strings
	/// are created before the try and both are deleted in the finally block.
	/// </summary>
	[global::Android.Runtime.Register ("initialize", "(Landroid/app/Application;Lcom/galritec/android/GalritecConfig;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public static unsafe void Initialize (global::Android.App.Application? application, global::Com.Galritec.Android.GalritecConfig? config, string? initialVisitorId, string? customerId)
	{
		IntPtr native_initialVisitorId = JNIEnv.NewString (initialVisitorId);
		IntPtr native_customerId = JNIEnv.NewString (customerId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			__args [1] = new JniArgumentValue (config == null ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			__args [2] = new JniArgumentValue (native_initialVisitorId);
			__args [3] = new JniArgumentValue (native_customerId);
			_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/app/Application;Lcom/galritec/android/GalritecConfig;Ljava/lang/String;Ljava/lang/String;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_initialVisitorId);
			JNIEnv.DeleteLocalRef (native_customerId);
			global::System.GC.KeepAlive (application);
			global::System.GC.KeepAlive (config);
		}
	}


	/// <summary>
	/// Declared without an access modifier, so both log overloads are private to this class. Their
	/// string parameters carry no nullable marker.
	/// </summary>
	[global::Android.Runtime.Register ("log", "(Ljava/lang/String;)V", "")]
	static unsafe void Log (string message)
	{
		IntPtr native_message = JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_message);
			_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_message);
		}
	}


	/// <summary>
	/// Tag then message, matching the two-string JNI signature. Both local references are deleted
	/// whether or not the call throws.
	/// </summary>
	[global::Android.Runtime.Register ("log", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
	static unsafe void Log (string tag, string message)
	{
		IntPtr native_tag = JNIEnv.NewString (tag);
		IntPtr native_message = JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_tag);
			__args [1] = new JniArgumentValue (native_message);
			_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;Ljava/lang/String;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}
	}


	[global::Android.Runtime.Register ("pushRequestDeviceToken", "(Landroid/content/Context;)V", "")]
	public static unsafe void PushRequestDeviceToken (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.StaticMethods.InvokeVoidMethod ("pushRequestDeviceToken.(Landroid/content/Context;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}


	/// <summary>
	/// The token type is a bound Java object passed by its handle, not a number. The token string
	/// is a local reference freed in finally, while the context and type peers are kept alive.
	/// </summary>
	[global::Android.Runtime.Register ("pushTokenStore", "(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushTokenType;Ljava/lang/String;)V", "")]
	public static unsafe void PushTokenStore (global::Android.Content.Context? context, global::Com.Galritec.Android.Fenvevo.PushTokenType? type, string? token)
	{
		IntPtr native_token = JNIEnv.NewString (token);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			__args [2] = new JniArgumentValue (native_token);
			_members.StaticMethods.InvokeVoidMethod ("pushTokenStore.(Landroid/content/Context;Lcom/galritec/android/fenvevo/PushTokenType;Ljava/lang/String;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_token);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (type);
		}
	}


	/// <summary>
	/// The id travels by value as a JNI int ("I" in the signature), so only the context needs
	/// keeping alive.
	/// </summary>
	[global::Android.Runtime.Register ("pushTrackDismissed", "(Landroid/content/Context;I)V", "")]
	public static unsafe void PushTrackDismissed (global::Android.Content.Context? context, int id)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (id);
			_members.StaticMethods.InvokeVoidMethod ("pushTrackDismissed.(Landroid/content/Context;I)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}


	/// <summary>
	/// Same shape as PushTrackDismissed: the context handle, then the int id. For example, an id of
	/// 7 arrives in Java as int 7.
	/// </summary>
	[global::Android.Runtime.Register ("pushTrackOpen", "(Landroid/content/Context;I)V", "")]
	public static unsafe void PushTrackOpen (global::Android.Content.Context? context, int id)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (id);
			_members.StaticMethods.InvokeVoidMethod ("pushTrackOpen.(Landroid/content/Context;I)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}


	[global::Android.Runtime.Register ("pushUnregister", "(Landroid/content/Context;)V", "")]
	public static unsafe void PushUnregister (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.StaticMethods.InvokeVoidMethod ("pushUnregister.(Landroid/content/Context;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}


	/// <summary>
	/// hasFocus becomes a JNI boolean ("Z") and is passed by value.
	/// </summary>
	[global::Android.Runtime.Register ("seeInputFocus", "(Landroid/content/Context;Z)V", "")]
	public static unsafe void SeeInputFocus (global::Android.Content.Context? context, bool hasFocus)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (hasFocus);
			_members.StaticMethods.InvokeVoidMethod ("seeInputFocus.(Landroid/content/Context;Z)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}


	/// <summary>
	/// Two overloads map to two Java methods named seeIntent that differ only by signature. The
	/// signature in the lookup key selects which one runs.
	/// </summary>
	[global::Android.Runtime.Register ("seeIntent", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
	public static unsafe void SeeIntent (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			_members.StaticMethods.InvokeVoidMethod ("seeIntent.(Landroid/content/Context;Landroid/content/Intent;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (intent);
		}
	}


	/// <summary>
	/// savedInstanceState is not marked nullable, yet a null is still checked and sent as a Java
	/// null like the other object arguments.
	/// </summary>
	[global::Android.Runtime.Register ("seeIntent", "(Landroid/content/Context;Landroid/content/Intent;Landroid/os/Bundle;)V", "")]
	public static unsafe void SeeIntent (global::Android.Content.Context? context, global::Android.Content.Intent? intent, global::Android.OS.Bundle savedInstanceState)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			__args [2] = new JniArgumentValue (savedInstanceState == null ? IntPtr.Zero : ((global::Java.Lang.Object) savedInstanceState).Handle);
			_members.StaticMethods.InvokeVoidMethod ("seeIntent.(Landroid/content/Context;Landroid/content/Intent;Landroid/os/Bundle;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (intent);
			global::System.GC.KeepAlive (savedInstanceState);
		}
	}


	/// <summary>
	/// The location is passed by handle. Context and location are both kept alive until the Java
	/// call returns.
	/// </summary>
	[global::Android.Runtime.Register ("sendLocationUpdate", "(Landroid/content/Context;Landroid/location/Location;)V", "")]
	public static unsafe void SendLocationUpdate (global::Android.Content.Context? context, global::Android.Locations.Location? location)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
			_members.StaticMethods.InvokeVoidMethod ("sendLocationUpdate.(Landroid/content/Context;Landroid/location/Location;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (location);
		}
	}


	/// <summary>
	/// Takes no context. The cast to Java.Lang.Object throws InvalidCastException for a handler
	/// that does not derive from it, because the handle is read from that base class.
	/// </summary>
	[global::Android.Runtime.Register ("setPushActionHandler", "(Lcom/galritec/android/fenvevo/PushActionHandlerInterface;)V", "")]
	public static unsafe void SetPushActionHandler (global::Com.Galritec.Android.Fenvevo.IPushActionHandlerInterface? handler)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (handler == null ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			_members.StaticMethods.InvokeVoidMethod ("setPushActionHandler.(Lcom/galritec/android/fenvevo/PushActionHandlerInterface;)V", __args);
		} finally {
			global::System.GC.KeepAlive (handler);
		}
	}


	/// <summary>
	/// distanceMetres is a boxed Java Double, not a primitive double. It is therefore passed as an
	/// object handle and may be null, unlike the int and boolean arguments elsewhere.
	/// </summary>
	[global::Android.Runtime.Register ("trackEddystoneBeaconProximity", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V", "")]
	public static unsafe void TrackEddystoneBeaconProximity (global::Android.Content.Context? context, string? hexNamespace, string? hexInstance, global::Java.Lang.Double? distanceMetres)
	{
		// Two strings means two local references, both created before the try and both deleted in
		// finally.
		IntPtr native_hexNamespace = JNIEnv.NewString (hexNamespace);
		IntPtr native_hexInstance = JNIEnv.NewString (hexInstance);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_hexNamespace);
			__args [2] = new JniArgumentValue (native_hexInstance);
			__args [3] = new JniArgumentValue (distanceMetres == null ? IntPtr.Zero : ((global::Java.Lang.Object) distanceMetres).Handle);
			_members.StaticMethods.InvokeVoidMethod ("trackEddystoneBeaconProximity.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Double;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_hexNamespace);
			JNIEnv.DeleteLocalRef (native_hexInstance);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (distanceMetres);
		}
	}


	/// <summary>
	/// Five arguments in signature order (Context, String, I, I, proximity object). majorId and
	/// minorId go by value as JNI ints; for example, 1 and 2 fill slots 2 and 3. The proximity type
	/// is a nested Java type, written with $ in the signature.
	/// </summary>
	[global::Android.Runtime.Register ("trackIBeaconProximity", "(Landroid/content/Context;Ljava/lang/String;IILcom/galritec/android/Galritec$IBeaconProximity;)V", "")]
	public static unsafe void TrackIBeaconProximity (global::Android.Content.Context? context, string? uuid, int majorId, int minorId, global::Com.Galritec.Android.Galritec.IBeaconProximity? iBeaconProximity)
	{
		IntPtr native_uuid = JNIEnv.NewString (uuid);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_uuid);
			__args [2] = new JniArgumentValue (majorId);
			__args [3] = new JniArgumentValue (minorId);
			__args [4] = new JniArgumentValue (iBeaconProximity == null ? IntPtr.Zero : ((global::Java.Lang.Object) iBeaconProximity).Handle);
			_members.StaticMethods.InvokeVoidMethod ("trackIBeaconProximity.(Landroid/content/Context;Ljava/lang/String;IILcom/galritec/android/Galritec$IBeaconProximity;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_uuid);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (iBeaconProximity);
		}
	}

		/// <summary>
		/// Built once, when the type is first used. Every member resolves Java methods through this
		/// JNI class name and the managed type.
		/// </summary>
		static readonly JniPeerMembers _members =              new XAPeerMembers ("com/galritec/android/fenvevo/Fenvevo", typeof (Fenvevo));
		/// <summary>
		/// Binds a nested Java class, named with $ in JNI form, that derives from
		/// java.lang.RuntimeException, so a Java exception of that class can be represented by this
		/// managed type.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/fenvevo/Fenvevo$UninitializedException", DoNotGenerateAcw=true)]
		public class UninitializedException : global::Java.Lang.RuntimeException {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='Fenvevo.UninitializedException']"
			internal new static IntPtr class_ref {
				// The new modifier hides the inherited class_ref, so this returns the nested
				// class's own handle from its own _members.
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, and it is protected: an instance wraps an existing Java
			/// exception reference rather than being created from .NET.
			/// </summary>
			protected UninitializedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// A separate table from the outer class's _members, keyed to the nested class name, so
			/// lookups for this exception resolve against its own JNI class.
			/// </summary>
			static readonly JniPeerMembers _members =                  new XAPeerMembers ("com/galritec/android/fenvevo/Fenvevo$UninitializedException", typeof (UninitializedException));
		}
	}
}
