/*
 * Exposes a Java enum of client error constants to .NET by passing every constant, property and
 * method through JNI to the Java class. Each static constant property reads the matching Java
 * static field by name and type descriptor, then wraps the returned reference as a managed Error
 * peer. Instance members call Java methods nonvirtually on this object's handle. All lookups go
 * through the single shared _members table, which resolves the class and its field and method IDs
 * from the name-plus-signature strings. Nothing is stored on the managed side, so every read
 * crosses into Java again.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.client']/class[@name='Error']"
	[global::Android.Runtime.Register ("com/drarebex/client/Error", DoNotGenerateAcw=true)]
	public sealed unsafe class Error : global::Java.Lang.Enum {
		/// <summary>
		/// Binds the JNI class path to this managed type; every field and method lookup below
		/// resolves through it. The path must match the Java class's JNI name exactly, or the
		/// lookups fail at runtime rather than at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/Error", typeof (Error));

		/// <summary>
		/// The Register name ties this property to the Java field of the same name. The remaining
		/// constants all follow the same pattern, differing only in that name.
		/// </summary>
		[Register ("BLUETOOTH_PERMISSIONS_NOT_GRANTED")]
		public static global::Com.Drarebex.Client.Error BluetoothPermissionsNotGranted {
			get {
				// The key is the field name, a dot, then the field's JNI type descriptor.
				// GetObjectValue yields a local reference. TransferLocalRef lets GetObject take
				// that reference over and release it once the managed peer holds its own. Nothing
				// is cached, so each get repeats the field read.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("BLUETOOTH_PERMISSIONS_NOT_GRANTED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CARBON_INCONSISTENT_STATUS")]
		public static global::Com.Drarebex.Client.Error CarbonInconsistentStatus {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("CARBON_INCONSISTENT_STATUS.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CARBON_INVALID_APIKEY")]
		public static global::Com.Drarebex.Client.Error CarbonInvalidApikey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("CARBON_INVALID_APIKEY.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CARBON_INVALID_URL")]
		public static global::Com.Drarebex.Client.Error CarbonInvalidUrl {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("CARBON_INVALID_URL.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CARBON_STATUS_SERVICE_UNAVAILABLE")]
		public static global::Com.Drarebex.Client.Error CarbonStatusServiceUnavailable {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("CARBON_STATUS_SERVICE_UNAVAILABLE.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CLIENT_LICENSE_UNAUTHORIZED")]
		public static global::Com.Drarebex.Client.Error ClientLicenseUnauthorized {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("CLIENT_LICENSE_UNAUTHORIZED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CLIENT_SUSPENDED")]
		public static global::Com.Drarebex.Client.Error ClientSuspended {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("CLIENT_SUSPENDED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICE_CALLBACK_NOT_FOUND")]
		public static global::Com.Drarebex.Client.Error DeviceCallbackNotFound {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("DEVICE_CALLBACK_NOT_FOUND.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DISABLED_BLUETOOTH")]
		public static global::Com.Drarebex.Client.Error DisabledBluetooth {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("DISABLED_BLUETOOTH.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DISABLED_INDOOR_GEOLOCATION")]
		public static global::Com.Drarebex.Client.Error DisabledIndoorGeolocation {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("DISABLED_INDOOR_GEOLOCATION.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DISABLED_SOLUTION")]
		public static global::Com.Drarebex.Client.Error DisabledSolution {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("DISABLED_SOLUTION.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("GEOLOCATION_IN_PROGRESS")]
		public static global::Com.Drarebex.Client.Error GeolocationInProgress {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("GEOLOCATION_IN_PROGRESS.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("GOOGLE_PLAY_SERVICE_NOT_FOUND")]
		public static global::Com.Drarebex.Client.Error GooglePlayServiceNotFound {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("GOOGLE_PLAY_SERVICE_NOT_FOUND.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("INVALID_CUSTOM_FIELDS")]
		public static global::Com.Drarebex.Client.Error InvalidCustomFields {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("INVALID_CUSTOM_FIELDS.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("INVALID_HMAC")]
		public static global::Com.Drarebex.Client.Error InvalidHmac {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("INVALID_HMAC.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("INVALID_LICENSE_FORMAT")]
		public static global::Com.Drarebex.Client.Error InvalidLicenseFormat {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("INVALID_LICENSE_FORMAT.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("INVALID_USER_INPUT")]
		public static global::Com.Drarebex.Client.Error InvalidUserInput {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("INVALID_USER_INPUT.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("IS_UPDATING_LOCATION")]
		public static global::Com.Drarebex.Client.Error IsUpdatingLocation {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("IS_UPDATING_LOCATION.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("LICENSE_EXPIRED")]
		public static global::Com.Drarebex.Client.Error LicenseExpired {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("LICENSE_EXPIRED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NETWORK_CONNECTION")]
		public static global::Com.Drarebex.Client.Error NetworkConnection {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("NETWORK_CONNECTION.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// None is itself an enum constant backed by a Java object, not a null value. Code that
		/// wants to detect it must compare against this property, not against null.
		/// </summary>
		[Register ("NONE")]
		public static global::Com.Drarebex.Client.Error None {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("NONE.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PERMISSIONS_NOT_GRANTED")]
		public static global::Com.Drarebex.Client.Error PermissionsNotGranted {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("PERMISSIONS_NOT_GRANTED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PLAY_INTEGRITY_API_NOT_FOUND")]
		public static global::Com.Drarebex.Client.Error PlayIntegrityApiNotFound {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("PLAY_INTEGRITY_API_NOT_FOUND.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRECISE_LOCATION_PERMISSION_NOT_GRANTED")]
		public static global::Com.Drarebex.Client.Error PreciseLocationPermissionNotGranted {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("PRECISE_LOCATION_PERMISSION_NOT_GRANTED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("REASON_CODE_MISSING")]
		public static global::Com.Drarebex.Client.Error ReasonCodeMissing {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("REASON_CODE_MISSING.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// RequestCanceled and RequestCancelledByApp below are separate Java fields with different
		/// spellings. They are distinct values and must not be merged or treated as aliases.
		/// </summary>
		[Register ("REQUEST_CANCELED")]
		public static global::Com.Drarebex.Client.Error RequestCanceled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("REQUEST_CANCELED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("REQUEST_CANCELLED_BY_APP")]
		public static global::Com.Drarebex.Client.Error RequestCancelledByApp {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("REQUEST_CANCELLED_BY_APP.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SERVER_COMMUNICATION")]
		public static global::Com.Drarebex.Client.Error ServerCommunication {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("SERVER_COMMUNICATION.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNEXPECTED")]
		public static global::Com.Drarebex.Client.Error Unexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("UNEXPECTED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNSUPPORTED_BLUETOOTH")]
		public static global::Com.Drarebex.Client.Error UnsupportedBluetooth {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("UNSUPPORTED_BLUETOOTH.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("XML_OMITTED")]
		public static global::Com.Drarebex.Client.Error XmlOmitted {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticFields.GetObjectValue ("XML_OMITTED.Lcom/drarebex/client/Error;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the raw handle of the Java class that _members already holds. It is not a new
		/// reference, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the shared table to the Java.Lang.Enum base, so inherited members dispatch
			// using this class's field and method IDs.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the base Java.Lang.Object machinery the JNI class handle that identifies this
			// binding.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed counterpart of ThresholdClass, taken from the same table, so the two
			// always describe the same binding.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference, as GetObject does for the constants. It
		/// is internal, so outside code cannot create new enum values, and transfer says whether
		/// the handle is taken over or copied.
		/// </summary>
		internal Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int Code {
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				// The class is sealed, so a nonvirtual call on the Java getter is enough. A null
				// argument pointer means the method takes no parameters, and the Java int comes
				// back unchanged.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public bool IsNeedRetry {
			[Register ("isNeedRetry", "()Z", "")]
			get {
				const string __id = "isNeedRetry.()Z";
				// Same call shape as Code, but through the boolean invoker, so the Java boolean
				// arrives as a .NET bool.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public string Message {
			[Register ("getMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				// GetString copies the Java string into a .NET string and frees the local
				// reference because of TransferLocalRef. A null Java result therefore yields a
				// null .NET string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='Error']/method[@name='fromCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromCode", "(I)Lcom/drarebex/client/Error;", "")]
		public static unsafe global::Com.Drarebex.Client.Error FromCode (int errorCode)
		{
			// The signature string must match the Java method exactly: one int parameter and an
			// Error result.
			const string __id = "fromCode.(I)Lcom/drarebex/client/Error;";
			// A single argument slot on the stack suffices for the one int. The slot lives only
			// for this call, which is why the method is unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (errorCode);
			// For example, FromCode(5) passes 5 as a jint to the static Java method. Whatever
			// constant Java returns is wrapped; a null Java result gives a null managed value.
			return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='Error']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='android.util.SparseArray']]"
		[Register ("setData", "(Landroid/util/SparseArray;)Lcom/drarebex/client/Error;", "")]
		public unsafe global::Com.Drarebex.Client.Error SetData (global::Android.Util.SparseArray dataMap)
		{
			// The Java method takes an android.util.SparseArray and returns an Error, so the
			// result arrives as an object handle.
			const string __id = "setData.(Landroid/util/SparseArray;)Lcom/drarebex/client/Error;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null dataMap is passed as IntPtr.Zero, which Java sees as a null argument.
				// Otherwise the array's existing handle is passed without creating a new
				// reference.
				__args [0] = new JniArgumentValue (dataMap == null ? IntPtr.Zero : ((global::Java.Lang.Object) dataMap).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned reference is wrapped the same way as the constants. Whether it is
				// the same constant as this object depends on the Java method.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps dataMap's managed peer reachable until the Java call has returned.
				// Otherwise a collection during the call could release the handle already written
				// into the argument slot.
				GC.KeepAlive (dataMap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='Error']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override string ToString ()
		{
			// Sealed override, so .NET callers of ToString always receive the Java toString text
			// for this constant rather than a managed default.
			const string __id = "toString.()Ljava/lang/String;";
			// Invoked nonvirtually on this handle. The returned Java string is copied and its
			// local reference is freed, as in Message.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='Error']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/drarebex/client/Error;", "")]
		public static unsafe global::Com.Drarebex.Client.Error ValueOf (string name)
		{
			// Looks a constant up by its Java field name. For example, ValueOf("NONE") yields the
			// same constant that the None property reads.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/drarebex/client/Error;";
			// Creates a Java string and a local reference to it. That reference is not transferred
			// to the call, so it must be deleted by hand below.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf throws for a name that matches no constant. That exception
				// surfaces in .NET instead of producing a null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the local reference from NewString is
				// never leaked. Local reference slots are limited per JNI frame.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='Error']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/drarebex/client/Error;", "")]
		public static unsafe global::Com.Drarebex.Client.Error[] Values ()
		{
			const string __id = "values.()[Lcom/drarebex/client/Error;";
			// Java's values() returns a new array on each call. GetArray converts it into a
			// managed array of Error peers and frees the local reference. The elements follow the
			// Java declaration order, which need not match the order of the properties in this
			// file.
			return (global::Com.Drarebex.Client.Error[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Drarebex.Client.Error));
		}

	}
}
