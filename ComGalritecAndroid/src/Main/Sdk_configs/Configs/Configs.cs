/*
 * Exposes a Java configuration object to managed code: a tenant id, two realtime flags, log,
 * realtime and Optitrack settings objects, and a map of event settings keyed by string. Calls in
 * both directions go through one static JniPeerMembers table. Managed property accessors call the
 * Java getters and setters by name and signature, converting between JNI handles and managed
 * wrappers. In the other direction, each Java method is paired with a lazily built callback
 * delegate whose n_ method finds the managed peer and reads or writes the matching property, so a
 * managed subclass that overrides a property is what Java sees.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Sdk_configs.Configs {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']"
	[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/configs/Configs", DoNotGenerateAcw=true)]
	public partial class Configs : global::Java.Lang.Object {

		/// <summary>
		/// Gives the raw JNI handle of the bound Java class. It is read from the same _members
		/// table the instance calls use, so it always names the class registered at the end of this
		/// type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared static table lets the Java.Lang.Object base class and the
		/// invocation helpers resolve method IDs for this class. Every instance therefore shares
		/// one cache of lookups.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from _members, so the Java class handle and the managed type
		/// reported here always match the pair given when that table was built.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists instead of creating one. The transfer argument
		/// decides whether this wrapper takes ownership of the reference and releases it, or leaves
		/// it with the caller.
		/// </summary>
		protected Configs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/constructor[@name='Configs' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='com.galritec.android.main.sdk_configs.configs.LogsConfigs'] and parameter[5][@type='com.galritec.android.main.sdk_configs.configs.RealtimeConfigs'] and parameter[6][@type='com.galritec.android.main.sdk_configs.configs.OptitrackConfigs'] and parameter[7][@type='java.util.Map&lt;java.lang.String, com.galritec.android.main.sdk_configs.reused_configs.EventConfigs&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(IZZLcom/galritec/android/main/sdk_configs/configs/LogsConfigs;Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;Ljava/util/Map;)V", "")]
		public unsafe Configs (int tenantId, bool enableRealtime, bool enableRealtimeThroughOptistream, global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs? logsConfigs, global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs? realtimeConfigs, global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs? optitrackConfigs, global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs> eventsConfigs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already bound to this wrapper by the time
			// the body runs. Returning here avoids building a second Java object and replacing the
			// handle.
			if (Handle != IntPtr.Zero)
				return;

			// The managed dictionary is turned into a local JNI reference to a java.util.Map. That
			// reference belongs to this method and is released in the finally block whether or not
			// construction succeeds.
			IntPtr native_eventsConfigs = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.ToLocalJniHandle (eventsConfigs);
			try {

				// The seven stack slots must follow the order of the JNI signature (int, boolean,
				// boolean, LogsConfigs, RealtimeConfigs, OptitrackConfigs, Map). A mismatch would
				// pass values to the wrong Java parameters.
				var __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (tenantId);
				__args [1] = new JniArgumentValue (enableRealtime);
				__args [2] = new JniArgumentValue (enableRealtimeThroughOptistream);
				// A null settings object is passed as IntPtr.Zero, which the Java constructor
				// receives as null. The same rule applies to the next two arguments.
				__args [3] = new JniArgumentValue ((logsConfigs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logsConfigs).Handle);
				__args [4] = new JniArgumentValue ((realtimeConfigs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) realtimeConfigs).Handle);
				__args [5] = new JniArgumentValue ((optitrackConfigs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) optitrackConfigs).Handle);
				__args [6] = new JniArgumentValue (native_eventsConfigs);
				// Start allocates the Java object for the constructor signature and the actual
				// managed type, which may be a subclass of Configs. It returns the new reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IZZLcom/galritec/android/main/sdk_configs/configs/LogsConfigs;Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;Ljava/util/Map;)V", GetType (), __args);
				// The wrapper takes over the returned local reference before the Java constructor
				// finishes. This binds the managed peer early enough that calls made during Java
				// construction can find it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation with the same signature and argument buffer, so the Java
				// constructor sees exactly the values packed above.
				_members.InstanceMethods.FinishCreateInstance ("(IZZLcom/galritec/android/main/sdk_configs/configs/LogsConfigs;Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;Ljava/util/Map;)V", this, __args);
			} finally {
				// Deleting the map reference stops local references from piling up. The KeepAlive
				// calls keep the managed arguments from being collected, which would free their
				// Java handles while the JNI calls above were still using them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventsConfigs);
				System.GC.KeepAlive (logsConfigs);
				System.GC.KeepAlive (realtimeConfigs);
				System.GC.KeepAlive (optitrackConfigs);
				System.GC.KeepAlive (eventsConfigs);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isEnableRealtime callback. It stays null until
		/// the handler below is first requested.
		/// </summary>
		private static Delegate? cb_isEnableRealtime;

		/// <summary>
		/// Named as the connector in the Register attribute on the EnableRealtime getter. The
		/// runtime asks it for the native callback when a managed subclass overrides the property.
		/// The delegate is built on the first request and the same instance is returned afterwards.
		/// </summary>
		static Delegate GetIsEnableRealtimeHandler ()
		{
			if (cb_isEnableRealtime == null)
				cb_isEnableRealtime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnableRealtime);
			return cb_isEnableRealtime;
		}

		/// <summary>
		/// Runs when Java calls isEnableRealtime on an object backed by a managed subclass. It
		/// resolves the managed peer from the Java this reference without taking ownership of it,
		/// then reads the property through virtual dispatch, so an override supplies the answer.
		/// </summary>
		static bool n_IsEnableRealtime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EnableRealtime;
		}

		private static Delegate? cb_setEnableRealtime_Z;

		static Delegate GetSetEnableRealtime_ZHandler ()
		{
			if (cb_setEnableRealtime_Z == null)
				cb_setEnableRealtime_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnableRealtime_Z);
			return cb_setEnableRealtime_Z;
		}

		/// <summary>
		/// Mirror of the getter callback. Java's boolean argument arrives already marshalled, and
		/// the property is set on the managed peer so that an overriding setter runs.
		/// </summary>
		static void n_SetEnableRealtime_Z (IntPtr jnienv, IntPtr native__this, bool enableRealtime)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableRealtime = enableRealtime;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='isEnableRealtime' and count(parameter)=0]"
		public unsafe virtual bool EnableRealtime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='isEnableRealtime' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnableRealtime", "()Z", "GetIsEnableRealtimeHandler")]
			get {
				// Calls the Java isEnableRealtime method by its "name.signature" key through
				// virtual dispatch. No arguments are passed, so the buffer is null.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnableRealtime.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='setEnableRealtime' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setEnableRealtime", "(Z)V", "GetSetEnableRealtime_ZHandler")]
			set {
				// A one-slot stack buffer is enough for the single boolean that setEnableRealtime
				// takes.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnableRealtime.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for isEnableRealtimeThroughOptistream. It follows the same lazy
		/// pattern as the other flag.
		/// </summary>
		private static Delegate? cb_isEnableRealtimeThroughOptistream;

		static Delegate GetIsEnableRealtimeThroughOptistreamHandler ()
		{
			if (cb_isEnableRealtimeThroughOptistream == null)
				cb_isEnableRealtimeThroughOptistream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnableRealtimeThroughOptistream);
			return cb_isEnableRealtimeThroughOptistream;
		}

		/// <summary>
		/// Finds the managed peer without owning the Java reference and returns its
		/// EnableRealtimeThroughOptistream value, so a managed override answers Java's call.
		/// </summary>
		static bool n_IsEnableRealtimeThroughOptistream (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EnableRealtimeThroughOptistream;
		}

		private static Delegate? cb_setEnableRealtimeThroughOptistream_Z;

		static Delegate GetSetEnableRealtimeThroughOptistream_ZHandler ()
		{
			if (cb_setEnableRealtimeThroughOptistream_Z == null)
				cb_setEnableRealtimeThroughOptistream_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnableRealtimeThroughOptistream_Z);
			return cb_setEnableRealtimeThroughOptistream_Z;
		}

		/// <summary>
		/// Forwards Java's setter call to the managed property on the peer object.
		/// </summary>
		static void n_SetEnableRealtimeThroughOptistream_Z (IntPtr jnienv, IntPtr native__this, bool enableRealtimeThroughOptistream)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableRealtimeThroughOptistream = enableRealtimeThroughOptistream;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='isEnableRealtimeThroughOptistream' and count(parameter)=0]"
		public unsafe virtual bool EnableRealtimeThroughOptistream {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='isEnableRealtimeThroughOptistream' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnableRealtimeThroughOptistream", "()Z", "GetIsEnableRealtimeThroughOptistreamHandler")]
			get {
				// The getter reads the flag from the Java object on every access. Nothing is
				// cached on the managed side, so the value always reflects the current Java state.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnableRealtimeThroughOptistream.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='setEnableRealtimeThroughOptistream' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setEnableRealtimeThroughOptistream", "(Z)V", "GetSetEnableRealtimeThroughOptistream_ZHandler")]
			set {
				// The value is packed as a JNI boolean to match the "(Z)V" signature of the Java
				// setter.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnableRealtimeThroughOptistream.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getEventsConfigs. Its type marks a callback that returns an
		/// object reference.
		/// </summary>
		private static Delegate? cb_getEventsConfigs;

		static Delegate GetGetEventsConfigsHandler ()
		{
			if (cb_getEventsConfigs == null)
				cb_getEventsConfigs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEventsConfigs);
			return cb_getEventsConfigs;
		}

		/// <summary>
		/// Reads the managed EventsConfigs property and hands Java a new local reference to a Map
		/// built from it. The JNI return path then takes charge of that local reference.
		/// </summary>
		static IntPtr n_GetEventsConfigs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.ToLocalJniHandle (__this.EventsConfigs);
		}

		private static Delegate? cb_setEventsConfigs_Ljava_util_Map_;

		static Delegate GetSetEventsConfigs_Ljava_util_Map_Handler ()
		{
			if (cb_setEventsConfigs_Ljava_util_Map_ == null)
				cb_setEventsConfigs_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEventsConfigs_Ljava_util_Map_);
			return cb_setEventsConfigs_Ljava_util_Map_;
		}

		/// <summary>
		/// The incoming map reference belongs to the Java caller, so it is wrapped with
		/// DoNotTransfer and never released here. The resulting dictionary may be null and is
		/// assigned to the property as is.
		/// </summary>
		static void n_SetEventsConfigs_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventsConfigs)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>? eventsConfigs = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.FromJniHandle (native_eventsConfigs, JniHandleOwnership.DoNotTransfer);
			__this.EventsConfigs = eventsConfigs;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getEventsConfigs' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>? EventsConfigs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getEventsConfigs' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEventsConfigs", "()Ljava/util/Map;", "GetGetEventsConfigsHandler")]
			get {
				// The Java getter returns a local reference. TransferLocalRef hands it to the
				// dictionary wrapper, so this accessor does not delete it itself.
				return global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEventsConfigs.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='setEventsConfigs' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.galritec.android.main.sdk_configs.reused_configs.EventConfigs&gt;']]"
			[global::Android.Runtime.Register ("setEventsConfigs", "(Ljava/util/Map;)V", "GetSetEventsConfigs_Ljava_util_Map_Handler")]
			set {
				// Each assignment converts the managed dictionary into a fresh local reference to
				// a java.util.Map. That reference is only valid for the duration of this call.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.ToLocalJniHandle (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEventsConfigs.(Ljava/util/Map;)V", this, __args);
				} finally {
					// Releasing the local reference after the Java setter returns keeps repeated
					// assignments from building up references. KeepAlive holds the managed
					// dictionary until the call is over.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getLogsConfigs, built on first request.
		/// </summary>
		private static Delegate? cb_getLogsConfigs;

		static Delegate GetGetLogsConfigsHandler ()
		{
			if (cb_getLogsConfigs == null)
				cb_getLogsConfigs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogsConfigs);
			return cb_getLogsConfigs;
		}

		/// <summary>
		/// Returns a new local reference to the Java object behind the managed LogsConfigs value,
		/// so Java receives whatever an override returns.
		/// </summary>
		static IntPtr n_GetLogsConfigs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LogsConfigs);
		}

		private static Delegate? cb_setLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_;

		static Delegate GetSetLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_Handler ()
		{
			if (cb_setLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_ == null)
				cb_setLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_);
			return cb_setLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_;
		}

		/// <summary>
		/// Wraps the Java argument as a LogsConfigs without taking ownership, since the caller
		/// keeps its reference. A null Java argument yields a null property value.
		/// </summary>
		static void n_SetLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logsConfigs)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs? logsConfigs = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (native_logsConfigs, JniHandleOwnership.DoNotTransfer);
			__this.LogsConfigs = logsConfigs;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getLogsConfigs' and count(parameter)=0]"
		public unsafe virtual global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs? LogsConfigs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getLogsConfigs' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLogsConfigs", "()Lcom/galritec/android/main/sdk_configs/configs/LogsConfigs;", "GetGetLogsConfigsHandler")]
			get {
				// Turns the returned local reference into a LogsConfigs wrapper that owns it, or
				// null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLogsConfigs.()Lcom/galritec/android/main/sdk_configs/configs/LogsConfigs;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='setLogsConfigs' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.sdk_configs.configs.LogsConfigs']]"
			[global::Android.Runtime.Register ("setLogsConfigs", "(Lcom/galritec/android/main/sdk_configs/configs/LogsConfigs;)V", "GetSetLogsConfigs_Lcom_galritec_android_main_sdk_configs_configs_LogsConfigs_Handler")]
			set {
				// No JNI reference is created here: the wrapper's existing handle is passed. For
				// that reason the finally block only keeps the value alive and deletes nothing.
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Assigning null passes IntPtr.Zero, which clears the setting on the Java side
					// as a Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLogsConfigs.(Lcom/galritec/android/main/sdk_configs/configs/LogsConfigs;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getOptitrackConfigs. It follows the same pattern as the
		/// LogsConfigs accessor.
		/// </summary>
		private static Delegate? cb_getOptitrackConfigs;

		static Delegate GetGetOptitrackConfigsHandler ()
		{
			if (cb_getOptitrackConfigs == null)
				cb_getOptitrackConfigs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptitrackConfigs);
			return cb_getOptitrackConfigs;
		}

		/// <summary>
		/// Gives Java a new local reference to the object behind the managed OptitrackConfigs
		/// property.
		/// </summary>
		static IntPtr n_GetOptitrackConfigs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OptitrackConfigs);
		}

		private static Delegate? cb_setOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_;

		static Delegate GetSetOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_Handler ()
		{
			if (cb_setOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_ == null)
				cb_setOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_);
			return cb_setOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_;
		}

		/// <summary>
		/// Wraps the Java argument without taking its reference and stores it through the managed
		/// property, so an overriding setter is the one that runs.
		/// </summary>
		static void n_SetOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optitrackConfigs)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs? optitrackConfigs = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (native_optitrackConfigs, JniHandleOwnership.DoNotTransfer);
			__this.OptitrackConfigs = optitrackConfigs;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getOptitrackConfigs' and count(parameter)=0]"
		public unsafe virtual global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs? OptitrackConfigs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getOptitrackConfigs' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOptitrackConfigs", "()Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;", "GetGetOptitrackConfigsHandler")]
			get {
				// The returned local reference is owned by the resulting wrapper. A Java null
				// becomes a managed null.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOptitrackConfigs.()Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='setOptitrackConfigs' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.sdk_configs.configs.OptitrackConfigs']]"
			[global::Android.Runtime.Register ("setOptitrackConfigs", "(Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;)V", "GetSetOptitrackConfigs_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_Handler")]
			set {
				// The wrapper's handle is used directly, and KeepAlive stops the value from being
				// collected before the Java setter has run.
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOptitrackConfigs.(Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getRealtimeConfigs.
		/// </summary>
		private static Delegate? cb_getRealtimeConfigs;

		static Delegate GetGetRealtimeConfigsHandler ()
		{
			if (cb_getRealtimeConfigs == null)
				cb_getRealtimeConfigs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRealtimeConfigs);
			return cb_getRealtimeConfigs;
		}

		/// <summary>
		/// Converts the managed RealtimeConfigs value into a local reference for Java, reading
		/// through the property so that overrides apply.
		/// </summary>
		static IntPtr n_GetRealtimeConfigs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RealtimeConfigs);
		}

		private static Delegate? cb_setRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_;

		static Delegate GetSetRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_Handler ()
		{
			if (cb_setRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_ == null)
				cb_setRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_);
			return cb_setRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_;
		}

		/// <summary>
		/// The Java caller keeps ownership of the argument reference. It is only wrapped here, then
		/// assigned to the managed property.
		/// </summary>
		static void n_SetRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realtimeConfigs)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs? realtimeConfigs = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs> (native_realtimeConfigs, JniHandleOwnership.DoNotTransfer);
			__this.RealtimeConfigs = realtimeConfigs;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getRealtimeConfigs' and count(parameter)=0]"
		public unsafe virtual global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs? RealtimeConfigs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getRealtimeConfigs' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRealtimeConfigs", "()Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;", "GetGetRealtimeConfigsHandler")]
			get {
				// Calls the Java getter and wraps the result, taking over the local reference that
				// Java returned.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRealtimeConfigs.()Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='setRealtimeConfigs' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.sdk_configs.configs.RealtimeConfigs']]"
			[global::Android.Runtime.Register ("setRealtimeConfigs", "(Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;)V", "GetSetRealtimeConfigs_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_Handler")]
			set {
				// A null value maps to IntPtr.Zero, and otherwise the existing handle is passed.
				// KeepAlive covers the time the Java call is using that handle.
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setRealtimeConfigs.(Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getTenantId. Its type marks a callback that returns an int.
		/// </summary>
		private static Delegate? cb_getTenantId;

		static Delegate GetGetTenantIdHandler ()
		{
			if (cb_getTenantId == null)
				cb_getTenantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTenantId);
			return cb_getTenantId;
		}

		/// <summary>
		/// Returns the managed peer's TenantId to Java, so a managed override of the property
		/// answers Java calls as well.
		/// </summary>
		static int n_GetTenantId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TenantId;
		}

		private static Delegate? cb_setTenantId_I;

		static Delegate GetSetTenantId_IHandler ()
		{
			if (cb_setTenantId_I == null)
				cb_setTenantId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTenantId_I);
			return cb_setTenantId_I;
		}

		/// <summary>
		/// The int arrives already marshalled from Java and is stored through the managed TenantId
		/// property.
		/// </summary>
		static void n_SetTenantId_I (IntPtr jnienv, IntPtr native__this, int tenantId)
		{
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TenantId = tenantId;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getTenantId' and count(parameter)=0]"
		public unsafe virtual int TenantId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='getTenantId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTenantId", "()I", "GetGetTenantIdHandler")]
			get {
				// Reads the tenant id from the Java object through a virtual int call. No
				// arguments are passed, so the buffer is null.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTenantId.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.configs']/class[@name='Configs']/method[@name='setTenantId' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setTenantId", "(I)V", "GetSetTenantId_IHandler")]
			set {
				// The single int argument fills the one slot that the "(I)V" signature of
				// setTenantId needs.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTenantId.(I)V", this, __args);
			}
		}

		/// <summary>
		/// The single static table for this class, keyed by the JNI class name and tied to the
		/// Configs managed type. All of the accessors, the constructor and the threshold properties
		/// resolve Java members through it. It is set during type initialization, before any of
		/// them can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/configs/Configs", typeof (Configs));
	}

}
