/*
 * Binds Java types to managed code through JNI: an event type whose constructor builds its Java
 * peer from a user-agent string and whose Name and Parameters getters call the Java methods, and
 * two holders of string key constants. Each type reaches its Java class through a static
 * JniPeerMembers object keyed by the JNI class name, which also supplies the class handle and
 * managed type returned by the Threshold overrides. The two invoker classes wrap an existing Java
 * object handle. Their constructors first check the handle's class through Validate, then hold a
 * global reference to that class until Dispose releases it. The obsolete Consts subclasses carry
 * an error-level Obsolete attribute, so any code that names them fails to compile.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Events.Core_events {
	/// <java-name>
	/// com/galritec/android/main/events/core_events/UserAgentHeaderEvent
	/// </java-name>
	[global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/UserAgentHeaderEvent", DoNotGenerateAcw=true)]
	public sealed class UserAgentHeaderEvent : global::Com.Galritec.Android.Main.Events.GalritecEvent, global::Com.Galritec.Android.Main.Events.Core_events.IGalritecCoreEvent {
		/// <summary>
		/// This is declared new so that JNI lookups from this class resolve against
		/// UserAgentHeaderEvent and not against the GalritecEvent members.
		/// </summary>
		static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galritec/android/main/events/core_events/UserAgentHeaderEvent", typeof (UserAgentHeaderEvent));
		/// <java-name>
		/// EVENT_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("EVENT_NAME")]
		public const string EventName = (string) "user_agent_header_event";

		/// <java-name>
		/// USER_AGENT_HEADER1_PARAM_KEY
		/// </java-name>
		[global::Android.Runtime.Register ("USER_AGENT_HEADER1_PARAM_KEY")]
		public const string UserAgentHeader1ParamKey = (string) "user_agent_header1";

		/// <java-name>
		/// USER_AGENT_HEADER2_PARAM_KEY
		/// </java-name>
		[global::Android.Runtime.Register ("USER_AGENT_HEADER2_PARAM_KEY")]
		public const string UserAgentHeader2ParamKey = (string) "user_agent_header2";

		/// <java-name>
		/// USER_AGENT_VALUE_MAX_LENGTH
		/// </java-name>
		[global::Android.Runtime.Register ("USER_AGENT_VALUE_MAX_LENGTH")]
		public const int UserAgentValueMaxLength = (int) 255;

		/// <summary>
		/// Raw JNI handle of this Java class, read from _members on every access; declared new so
		/// it hides the base class's class_ref for the same reason as _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the class-specific members, so instance calls such as getName and getParameters
		/// are looked up on this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, this lets the runtime tell a call on this exact type from one on a
		/// managed subclass; both come from the same _members.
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference held in javaReference.
		/// </summary>
		internal UserAgentHeaderEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='UserAgentHeaderEvent']/constructor[@name='UserAgentHeaderEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe UserAgentHeaderEvent (string? userAgent) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this instance, as when the
			// Java side activates it, so no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a JNI local reference; the finally block deletes it
			// whether construction succeeds or throws, so the reference cannot leak.
			IntPtr native_userAgent = global::Android.Runtime.JNIEnv.NewString (userAgent);
			try {
				// One argument slot matches the single String parameter in the signature
				// (Ljava/lang/String;)V; the stack buffer lives only for this call.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_userAgent);
				// StartCreateInstance creates the Java object for the runtime type of this,
				// SetHandle binds it to the wrapper and takes over the local reference, and
				// FinishCreateInstance completes construction with the same signature and
				// arguments, so the handle must be set between the two calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userAgent);
			}
		}

		/// <summary>
		/// Calls the Java getName method and turns the returned local reference into a managed
		/// string, giving up that reference in the process.
		/// </summary>
		public override unsafe string? Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='UserAgentHeaderEvent']/method[@name='getName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "")]
			get {
				// The method is found by name plus JNI signature; the abstract-method invoke
				// dispatches virtually, so a Java override is the one that runs.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeAbstractObjectMethod ("getName.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls the Java getParameters method and wraps the returned java.util.Map as a managed
		/// dictionary of string keys and Java object values.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? Parameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='UserAgentHeaderEvent']/method[@name='getParameters' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getParameters", "()Ljava/util/Map;", "")]
			get {
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeAbstractObjectMethod ("getParameters.()Ljava/util/Map;", this, null);
				// FromJniHandle takes the local reference because of TransferLocalRef, so the
				// caller must not delete it.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

namespace Com.Galritec.Android.Main.Constants {
	/// <java-name>
	/// com/galritec/android/main/constants/TenantConfigsKeys$TenantInfoKeys
	/// </java-name>
	[global::Android.Runtime.Register ("com/galritec/android/main/constants/TenantConfigsKeys$TenantInfoKeys", DoNotGenerateAcw=true)]
	public abstract class TenantConfigsKeysTenantInfoKeys : global::Java.Lang.Object {
		/// <java-name>
		/// CONFIG_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("CONFIG_NAME")]
		public const string ConfigName = (string) "configName";

		/// <java-name>
		/// TENANT_ID
		/// </java-name>
		[global::Android.Runtime.Register ("TENANT_ID")]
		public const string TenantId = (string) "tenantId";

		/// <java-name>
		/// TOKEN
		/// </java-name>
		[global::Android.Runtime.Register ("TOKEN")]
		public const string Token = (string) "token";

		/// <summary>
		/// The internal constructor stops code outside this assembly from deriving from or creating
		/// the class, which leaves it useful only for its key constants.
		/// </summary>
		internal TenantConfigsKeysTenantInfoKeys ()
		{
		}
	}
	/// <summary>
	/// Use the 'TenantConfigsKeysTenantInfoKeys' type. This type will be removed in a future release.
	/// </summary>
	[global::System.Obsolete ("Use the 'TenantConfigsKeysTenantInfoKeys' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("com/galritec/android/main/constants/TenantConfigsKeys$TenantInfoKeys", DoNotGenerateAcw=true)]
	public abstract class TenantConfigsKeysTenantInfoKeysConsts : global::Com.Galritec.Android.Main.Constants.TenantConfigsKeysTenantInfoKeys {
		/// <summary>
		/// The private constructor rules out any subclass or instance; the type exists only so that
		/// code naming it gets a compile error pointing to TenantConfigsKeysTenantInfoKeys.
		/// </summary>
		private TenantConfigsKeysTenantInfoKeysConsts ()
		{
		}
	}
	/// <java-name>
	/// com/galritec/android/main/constants/TenantConfigsKeys$TenantInfoKeys
	/// </java-name>
	[global::Android.Runtime.Register ("com/galritec/android/main/constants/TenantConfigsKeys$TenantInfoKeys", DoNotGenerateAcw=true)]
	internal class ITenantConfigsKeysTenantInfoKeysInvoker : global::Java.Lang.Object, ITenantConfigsKeysTenantInfoKeys {
		/// <summary>
		/// Global reference to the Java class of the wrapped object, made in the constructor and
		/// freed in Dispose; it is per instance, unlike java_class_ref, which is the registered
		/// class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the registered Java type, used by Validate as the target of the instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Returns the wrapped object's own class rather than the registered one.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle through the runtime's peer lookup;
		/// transfer says whether the handle's reference is consumed.
		/// </summary>
		public static ITenantConfigsKeysTenantInfoKeys? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITenantConfigsKeysTenantInfoKeys> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper state exists; the message names the instance's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new System.InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type '{"com.galritec.android.main.constants.TenantConfigsKeys.TenantInfoKeys"}'.");
			}
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted at most once, because it is zeroed after deletion
		/// and a repeated Dispose skips it; the base is disposed last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITenantConfigsKeysTenantInfoKeysInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference for the wrapper's lifetime and the
			// local one is freed at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static initializers run before the first use of a static member, so java_class_ref and
		/// Validate can read this field even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/constants/TenantConfigsKeys$TenantInfoKeys", typeof (ITenantConfigsKeysTenantInfoKeysInvoker));
	}

	/// <java-name>
	/// com/galritec/android/main/constants/TenantConfigsKeys
	/// </java-name>
	[global::Android.Runtime.Register ("com/galritec/android/main/constants/TenantConfigsKeys", DoNotGenerateAcw=true)]
	public abstract class TenantConfigsKeys : global::Java.Lang.Object {
		/// <java-name>
		/// CORE_SP_FILE
		/// </java-name>
		[global::Android.Runtime.Register ("CORE_SP_FILE")]
		public const string CoreSpFile = (string) "com.galritec.sdk.core";

		/// <java-name>
		/// LOCAL_INIT_SP_FILE
		/// </java-name>
		[global::Android.Runtime.Register ("LOCAL_INIT_SP_FILE")]
		public const string LocalInitSpFile = (string) "com.galritec.sdk.local_init";

		/// <summary>
		/// Internal constructor: the class cannot be created or extended outside this assembly and
		/// serves only for its shared-preferences file name constants.
		/// </summary>
		internal TenantConfigsKeys ()
		{
		}
	}
	/// <summary>
	/// Use the 'TenantConfigsKeys' type. This type will be removed in a future release.
	/// </summary>
	[global::System.Obsolete ("Use the 'TenantConfigsKeys' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("com/galritec/android/main/constants/TenantConfigsKeys", DoNotGenerateAcw=true)]
	public abstract class TenantConfigsKeysConsts : global::Com.Galritec.Android.Main.Constants.TenantConfigsKeys {
		/// <summary>
		/// Private constructor, so this obsolete type can never be created or derived from; naming
		/// it only produces the compile error toward TenantConfigsKeys.
		/// </summary>
		private TenantConfigsKeysConsts ()
		{
		}
	}
	/// <java-name>
	/// com/galritec/android/main/constants/TenantConfigsKeys
	/// </java-name>
	[global::Android.Runtime.Register ("com/galritec/android/main/constants/TenantConfigsKeys", DoNotGenerateAcw=true)]
	internal class ITenantConfigsKeysInvoker : global::Java.Lang.Object, ITenantConfigsKeys {
		/// <summary>
		/// Per-instance global reference to the wrapped object's class, created in the constructor
		/// and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Registered TenantConfigsKeys class handle, which Validate tests incoming handles
		/// against.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Unlike the event type, this reports the wrapped object's own class handle and not
			// the registered one.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Converts a raw handle into its managed wrapper via the runtime lookup, honouring
		/// transfer for reference ownership.
		/// </summary>
		public static ITenantConfigsKeys? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITenantConfigsKeys> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor stores the handle; an object of any other Java class
		/// throws with its class name in the message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new System.InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type '{"com.galritec.android.main.constants.TenantConfigsKeys"}'.");
			}
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after DeleteGlobalRef makes a repeated Dispose harmless for this
		/// reference before the base releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITenantConfigsKeysInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is obtained from Handle, which the base constructor has already set from
			// the validated handle.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Binds member lookups to the TenantConfigsKeys JNI name while reporting this invoker as
		/// the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/constants/TenantConfigsKeys", typeof (ITenantConfigsKeysInvoker));
	}
}
