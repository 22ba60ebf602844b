/*
 * Wraps a Java client for .NET code. Init and GetInstance call static Java methods. The other
 * methods and properties, apart from the peer members, call Java instance methods on the object
 * this wrapper holds. Each one names its Java method by name plus JNI signature in __id, packs
 * arguments into a stack array of JniArgumentValue and calls through _members. String arguments
 * become local references that are deleted in finally. Object and listener arguments go by handle,
 * with null sent as IntPtr.Zero, and GC.KeepAlive holds them until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	/// <summary>
	/// The geolocation client: one instance per process (GetInstance), set up once from the
	/// Application (Init). Every member runs in the Java library.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']"
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClient", DoNotGenerateAcw=true)]
	public sealed partial class DrareBexClient : global::Java.Lang.Object {
		/// <summary>
		/// Binds the wrapper to the Java class by name. Its StaticMethods serve Init and
		/// GetInstance, and its InstanceMethods serve the other calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClient", typeof (DrareBexClient));

		/// <summary>
		/// Handle of the Java class itself, taken from the same binding.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports the bound Java class and managed type to the
		/// runtime.
		/// </summary>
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
		/// Only wraps an existing Java object by its handle; in the code shown, a client is
		/// obtained through GetInstance.
		/// </summary>
		internal DrareBexClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getInstance' and count(parameter)=1]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/drarebex/client/DrareBexClient;", "")]
		public static unsafe global::Com.Drarebex.Client.DrareBexClient GetInstance (global::Android.Content.Context context)
		{
			// __id joins the Java method name and its JNI signature; _members resolves the static
			// method from that string.
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/drarebex/client/DrareBexClient;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The context goes by its Java handle. A null context is sent as IntPtr.Zero and
				// does not throw here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to the wrapper that GetObject returns.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.DrareBexClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed context alive until Java has used its handle; without this,
				// the peer could be collected during the call.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='init' and count(parameter)=1]"
		[Register ("init", "(Landroid/app/Application;)V", "")]
		public static unsafe void Init (global::Android.App.Application application)
		{
			// A static call like GetInstance, but it takes the Application rather than any
			// Context.
			const string __id = "init.(Landroid/app/Application;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Handles are passed the same way as in GetInstance: the Application's Java
				// handle, or IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (application);
			}
		}

		/// <summary>
		/// Reads and replaces the Java listener for client events. Only the value's Handle crosses
		/// to Java, so the value must be a Java-backed object.
		/// </summary>
		public unsafe global::Com.Drarebex.Client.IDrareBexClientListener EventListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getEventListener' and count(parameter)=0]"
			[Register ("getEventListener", "()Lcom/drarebex/client/DrareBexClientListener;", "")]
			get {
				const string __id = "getEventListener.()Lcom/drarebex/client/DrareBexClientListener;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The listener currently set on the Java side, wrapped as the .NET interface; the
				// local reference passes to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setEventListener' and count(parameter)=1]"
			[Register ("setEventListener", "(Lcom/drarebex/client/DrareBexClientListener;)V", "")]
			set {
				const string __id = "setEventListener.(Lcom/drarebex/client/DrareBexClientListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed on as IntPtr.Zero; the wrapper does no check of its
					// own.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener's managed peer alive until Java has received its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as EventListener, but for the device configuration listener.
		/// </summary>
		public unsafe global::Com.Drarebex.Client.IDrareBexClientDeviceConfigListener DeviceConfigEventListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getDeviceConfigEventListener' and count(parameter)=0]"
			[Register ("getDeviceConfigEventListener", "()Lcom/drarebex/client/DrareBexClientDeviceConfigListener;", "")]
			get {
				const string __id = "getDeviceConfigEventListener.()Lcom/drarebex/client/DrareBexClientDeviceConfigListener;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.IDrareBexClientDeviceConfigListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setDeviceConfigEventListener' and count(parameter)=1]"
			[Register ("setDeviceConfigEventListener", "(Lcom/drarebex/client/DrareBexClientDeviceConfigListener;)V", "")]
			set {
				const string __id = "setDeviceConfigEventListener.(Lcom/drarebex/client/DrareBexClientDeviceConfigListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// String property. The getter converts the returned Java string and frees it. The setter
		/// sends a local reference and deletes it in finally.
		/// </summary>
		public unsafe string UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString turns the Java string into a .NET string and frees the local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setUserId' and count(parameter)=1]"
			[Register ("setUserId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setUserId.(Ljava/lang/String;)V";
				// Local reference for the new value; it is deleted below even if the Java call
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally, so the setter leaves no local reference behind even when
					// Java throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Uses the same string get and set pattern as UserId.
		/// </summary>
		public unsafe string UserPhoneNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getUserPhoneNumber' and count(parameter)=0]"
			[Register ("getUserPhoneNumber", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserPhoneNumber.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setUserPhoneNumber' and count(parameter)=1]"
			[Register ("setUserPhoneNumber", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setUserPhoneNumber.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Uses the same string get and set pattern as UserId.
		/// </summary>
		public unsafe string GeolocationReason {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getGeolocationReason' and count(parameter)=0]"
			[Register ("getGeolocationReason", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getGeolocationReason.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setGeolocationReason' and count(parameter)=1]"
			[Register ("setGeolocationReason", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setGeolocationReason.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Read-only: there is no setter, so the value comes only from the Java side.
		/// </summary>
		public unsafe string RequestUUID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getRequestUUID' and count(parameter)=0]"
			[Register ("getRequestUUID", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRequestUUID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read-only here; this wrapper writes a session id only through SetUserSessionID.
		/// </summary>
		public unsafe string CurrentUserSessionID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getCurrentUserSessionID' and count(parameter)=0]"
			[Register ("getCurrentUserSessionID", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCurrentUserSessionID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The getter wraps the Java ReasonCode object. The setter passes its handle, or
		/// IntPtr.Zero for null.
		/// </summary>
		public unsafe global::Com.Drarebex.Client.ReasonCode ReasonCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getReasonCode' and count(parameter)=0]"
			[Register ("getReasonCode", "()Lcom/drarebex/client/ReasonCode;", "")]
			get {
				const string __id = "getReasonCode.()Lcom/drarebex/client/ReasonCode;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.ReasonCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setReasonCode' and count(parameter)=1]"
			[Register ("setReasonCode", "(Lcom/drarebex/client/ReasonCode;)V", "")]
			set {
				const string __id = "setReasonCode.(Lcom/drarebex/client/ReasonCode;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Cast to Java.Lang.Object to reach Handle on the class-typed value, as is
					// done with the context in GetInstance.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// There is no setter. The returned CustomFields object, with its Put, Get, Clear and
		/// KeySet, is how this code reaches the fields.
		/// </summary>
		public unsafe global::Com.Drarebex.Client.CustomFields CustomFields {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='getCustomFields' and count(parameter)=0]"
			[Register ("getCustomFields", "()Lcom/drarebex/client/CustomFields;", "")]
			get {
				const string __id = "getCustomFields.()Lcom/drarebex/client/CustomFields;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.CustomFields> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Boolean getters return the Java primitive directly, so there is no reference to wrap or
		/// free.
		/// </summary>
		public unsafe bool IsMyIpServiceRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='isMyIpServiceRunning' and count(parameter)=0]"
			[Register ("isMyIpServiceRunning", "()Z", "")]
			get {
				const string __id = "isMyIpServiceRunning.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool IsUpdating {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='isUpdating' and count(parameter)=0]"
			[Register ("isUpdating", "()Z", "")]
			get {
				const string __id = "isUpdating.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Uses the same boolean pattern as IsMyIpServiceRunning.
		/// </summary>
		public unsafe bool IsGeolocationInProgress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='isGeolocationInProgress' and count(parameter)=0]"
			[Register ("isGeolocationInProgress", "()Z", "")]
			get {
				const string __id = "isGeolocationInProgress.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setLicense' and count(parameter)=1]"
		[Register ("setLicense", "(Ljava/lang/String;)V", "")]
		public unsafe void SetLicense (string license)
		{
			// The license string becomes a local reference that is freed in finally; its content
			// is not checked here.
			const string __id = "setLicense.(Ljava/lang/String;)V";
			IntPtr native_license = JNIEnv.NewString (license);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_license);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_license);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='requestGeolocation' and count(parameter)=0]"
		[Register ("requestGeolocation", "()V", "")]
		public unsafe void RequestGeolocation ()
		{
			// This overload and the next share the Java name requestGeolocation. Only the
			// signature in __id, ()V here and (I)V below, picks which one Java runs.
			const string __id = "requestGeolocation.()V";
			// There are no arguments, so null stands in for the argument array.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='requestGeolocation' and count(parameter)=1]"
		[Register ("requestGeolocation", "(I)V", "")]
		public unsafe void RequestGeolocation (int timeout)
		{
			const string __id = "requestGeolocation.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes by value as a Java int. No reference is created, so nothing is freed
			// afterwards.
			__args [0] = new JniArgumentValue (timeout);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='startUpdating' and count(parameter)=0]"
		[Register ("startUpdating", "()V", "")]
		public unsafe void StartUpdating ()
		{
			// StartUpdating, StopUpdating and IsUpdating each call a separate Java method; the
			// wrapper keeps no state of its own between them.
			const string __id = "startUpdating.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='stopUpdating' and count(parameter)=0]"
		[Register ("stopUpdating", "()V", "")]
		public unsafe void StopUpdating ()
		{
			const string __id = "stopUpdating.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='startMyIpService' and count(parameter)=1]"
		[Register ("startMyIpService", "(Lcom/drarebex/client/DrareBexClientIpChangeListener;)V", "")]
		public unsafe void StartMyIpService (global::Com.Drarebex.Client.IDrareBexClientIpChangeListener listener)
		{
			// The listener is passed by handle, or IntPtr.Zero for null, and GC.KeepAlive holds it
			// until Java has it.
			const string __id = "startMyIpService.(Lcom/drarebex/client/DrareBexClientIpChangeListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='stopMyIpService' and count(parameter)=0]"
		[Register ("stopMyIpService", "()V", "")]
		public unsafe void StopMyIpService ()
		{
			// No-argument Java call. IsMyIpServiceRunning is the matching read of the Java state.
			const string __id = "stopMyIpService.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='ackMyIpSuccess' and count(parameter)=0]"
		[Register ("ackMyIpSuccess", "()V", "")]
		public unsafe void AckMyIpSuccess ()
		{
			// No-argument Java call; any effect happens inside the Java object.
			const string __id = "ackMyIpSuccess.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setStopUpdatingListener' and count(parameter)=1]"
		[Register ("setStopUpdatingListener", "(Lcom/drarebex/client/DrareBexClientStopUpdatingListener;)V", "")]
		public unsafe void SetStopUpdatingListener (global::Com.Drarebex.Client.IDrareBexClientStopUpdatingListener listener)
		{
			// A method, not a property, because this wrapper has no getter for this listener. The
			// listener is passed as in StartMyIpService.
			const string __id = "setStopUpdatingListener.(Lcom/drarebex/client/DrareBexClientStopUpdatingListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setBluetoothListener' and count(parameter)=1]"
		[Register ("setBluetoothListener", "(Lcom/drarebex/client/DrareBexClientBluetoothListener;)V", "")]
		public unsafe void SetBluetoothListener (global::Com.Drarebex.Client.IDrareBexClientBluetoothListener listener)
		{
			// Passes the listener the same way as SetStopUpdatingListener, but for the Bluetooth
			// listener.
			const string __id = "setBluetoothListener.(Lcom/drarebex/client/DrareBexClientBluetoothListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='cancelCurrentGeolocation' and count(parameter)=3]"
		[Register ("cancelCurrentGeolocation", "(Lcom/drarebex/client/CancelReason;Ljava/lang/String;Lcom/drarebex/client/DrareBexClientGeolocationCancellationListener;)V", "")]
		public unsafe void CancelCurrentGeolocation (global::Com.Drarebex.Client.CancelReason reason, string detailMessage, global::Com.Drarebex.Client.IDrareBexClientGeolocationCancellationListener listener)
		{
			// Three arguments in the order of the JNI signature: reason, detail message, listener.
			// A reason can be obtained from CancelReason.FromCode.
			const string __id = "cancelCurrentGeolocation.(Lcom/drarebex/client/CancelReason;Ljava/lang/String;Lcom/drarebex/client/DrareBexClientGeolocationCancellationListener;)V";
			// Only the string needs a new local reference; the two objects already have handles.
			IntPtr native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each object argument becomes IntPtr.Zero when null, so the call still reaches
				// Java with a null reference.
				__args [0] = new JniArgumentValue ((reason == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
				__args [1] = new JniArgumentValue (native_detailMessage);
				__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup covers all three arguments. The two objects stay alive until the call
				// returns, and the string reference is deleted even on failure.
				global::System.GC.KeepAlive (reason);
				JNIEnv.DeleteLocalRef (native_detailMessage);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setUserSessionID' and count(parameter)=1]"
		[Register ("setUserSessionID", "(Ljava/lang/String;)V", "")]
		public unsafe void SetUserSessionID (string userSessionID)
		{
			// The string reference is freed in finally, as in the UserId setter.
			const string __id = "setUserSessionID.(Ljava/lang/String;)V";
			IntPtr native_userSessionID = JNIEnv.NewString (userSessionID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userSessionID);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userSessionID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='invalidateUserSession' and count(parameter)=0]"
		[Register ("invalidateUserSession", "()V", "")]
		public unsafe void InvalidateUserSession ()
		{
			// No-argument Java call; it takes no session id and acts on whatever the Java object
			// holds.
			const string __id = "invalidateUserSession.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClient']/method[@name='setCarbonUrl' and count(parameter)=2]"
		[Register ("setCarbonUrl", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetCarbonUrl (string url, string apiKey)
		{
			// Two strings mean two local references. Both are created before the try block and
			// both are deleted in finally.
			const string __id = "setCarbonUrl.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_apiKey);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_apiKey);
			}
		}

	}
}
