/*
 * Wraps the Java event handler factory. The static InvokeBuilder opens the staged builder, and the
 * builder's Build step yields instances. The factory hands out an EventMemoryBuffer, a
 * DestinationDecider, an EventDecorator, an EventNormalizer, an EventSynchronizer, an
 * OptistreamEventBuilder, an OptistreamHandler and a RealtimeManager, each from its own Java
 * method. Every managed member forwards through the static _members table, keyed by method name
 * and JNI signature, and takes ownership of the returned local reference. Each virtual member has
 * a Get...Handler and n_ pair, so that a managed subclass can override it and Java calls land in
 * the override. Object arguments are kept alive until the call returns, and each Map argument
 * becomes a temporary Java map reference that is deleted afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']"
	[global::Android.Runtime.Register ("com/galritec/android/main/common/EventHandlerFactory", DoNotGenerateAcw=true)]
	public partial class EventHandlerFactory : global::Java.Lang.Object {
		/// <summary>
		/// Java class handle of the factory from _members; `new` hides the class_ref inherited from
		/// Java.Lang.Object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The threshold class is the fixed factory class, not one looked up per instance as
			// the interface invokers do.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification="Type is referenced from metadata.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor here wraps an existing Java reference, so managed code gets
		/// factories from the builder chain rather than by calling `new`.
		/// </summary>
		protected EventHandlerFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getEventBuffer;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the native callback for getEventBuffer(), created on first request and cached.
		/// </summary>
		static Delegate GetGetEventBufferHandler ()
		{
			if (cb_getEventBuffer == null)
				cb_getEventBuffer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEventBuffer);
			return cb_getEventBuffer;
		}

		static IntPtr n_GetEventBuffer (IntPtr jnienv, IntPtr native__this)
		{
			// The `!` asserts that the borrowed receiver resolves to a wrapper; the overridden
			// EventBuffer value goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EventBuffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute sits on the getter, so overriding this property's getter in a
		/// subclass is what a Java getEventBuffer() call reaches.
		/// </summary>
		public virtual unsafe global::Com.Galritec.Android.Main.Event_handlers.EventMemoryBuffer EventBuffer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getEventBuffer' and count(parameter)=0]"
			[Register ("getEventBuffer", "()Lcom/galritec/android/main/event_handlers/EventMemoryBuffer;", "GetGetEventBufferHandler")]
			get {
				// Passes no arguments, matching the "()" signature; the buffer wrapper owns the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventMemoryBuffer> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEventBuffer.()Lcom/galritec/android/main/event_handlers/EventMemoryBuffer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Lcom/galritec/android/main/common/EventHandlerFactory$UserInfoStep;", "")]
		public static unsafe global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IUserInfoStep? InvokeBuilder ()
		{
			// A static call made on the class through StaticMethods, with no instance. C# does not
			// allow a member named Builder next to the nested Builder class, and the name
			// InvokeBuilder avoids that clash. The returned IUserInfoStep is the first stage of
			// the chain that ends in Build.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.EventHandlerFactory.IUserInfoStep> (_members.StaticMethods.InvokeObjectMethod ("builder.()Lcom/galritec/android/main/common/EventHandlerFactory$UserInfoStep;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZ;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the six-argument getDestinationDecider(); the delegate type
		/// _JniMarshal_PPLLLLZZ_L matches the environment, the receiver, four object references and
		/// two booleans.
		/// </summary>
		static Delegate GetGetDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZHandler ()
		{
			if (cb_getDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZ == null)
				cb_getDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLZZ_L) n_GetDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZ);
			return cb_getDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZ;
		}

		static IntPtr n_GetDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventConfigs, IntPtr native_optistreamHandler, IntPtr native_realtimeManager, IntPtr native_optistreamEventBuilder, bool realtimeEnabled, bool realtimeEnabledThroughOptistream)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the caller's Map as a dictionary without
			// taking it over; the `!` asserts that the result is not null.
			global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs?>? eventConfigs = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.FromJniHandle (native_eventConfigs, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galritec.Android.Optistream.OptistreamHandler? optistreamHandler = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamHandler> (native_optistreamHandler, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Realtime.RealtimeManager? realtimeManager = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Realtime.RealtimeManager> (native_realtimeManager, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder? optistreamEventBuilder = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder> (native_optistreamEventBuilder, JniHandleOwnership.DoNotTransfer);
			// The two booleans arrive as plain values and are passed on in the same order to the
			// managed override.
			return JNIEnv.ToLocalJniHandle (__this.GetDestinationDecider (eventConfigs, optistreamHandler, realtimeManager, optistreamEventBuilder, realtimeEnabled, realtimeEnabledThroughOptistream));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getDestinationDecider' and count(parameter)=6 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.galritec.android.main.sdk_configs.reused_configs.EventConfigs&gt;'] and parameter[2][@type='com.galritec.android.optistream.OptistreamHandler'] and parameter[3][@type='com.galritec.android.realtime.RealtimeManager'] and parameter[4][@type='com.galritec.android.main.common.OptistreamEventBuilder'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
		[Register ("getDestinationDecider", "(Ljava/util/Map;Lcom/galritec/android/optistream/OptistreamHandler;Lcom/galritec/android/realtime/RealtimeManager;Lcom/galritec/android/main/common/OptistreamEventBuilder;ZZ)Lcom/galritec/android/main/event_handlers/DestinationDecider;", "GetGetDestinationDecider_Ljava_util_Map_Lcom_galritec_android_optistream_OptistreamHandler_Lcom_galritec_android_realtime_RealtimeManager_Lcom_galritec_android_main_common_OptistreamEventBuilder_ZZHandler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Event_handlers.DestinationDecider? GetDestinationDecider (global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs?>? eventConfigs, global::Com.Galritec.Android.Optistream.OptistreamHandler? optistreamHandler, global::Com.Galritec.Android.Realtime.RealtimeManager? realtimeManager, global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder? optistreamEventBuilder, bool realtimeEnabled, bool realtimeEnabledThroughOptistream)
		{
			// The dictionary is turned into a local Java map reference before the try block, so
			// the finally only deletes a reference that exists. For example, a dictionary with two
			// entries reaches Java as a map with those same two keys.
			IntPtr native_eventConfigs = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.ToLocalJniHandle (eventConfigs);
			try {
				// Six slots, one per parameter of the signature string and in the same order; the
				// argument list and the string must change together.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_eventConfigs);
				__args [1] = new JniArgumentValue ((optistreamHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) optistreamHandler).Handle);
				__args [2] = new JniArgumentValue ((realtimeManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) realtimeManager).Handle);
				__args [3] = new JniArgumentValue ((optistreamEventBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) optistreamEventBuilder).Handle);
				// Both flags are JNI booleans in adjacent slots 4 and 5, so a swap here would go
				// unnoticed by the call and silently exchange their meaning on the Java side.
				__args [4] = new JniArgumentValue (realtimeEnabled);
				__args [5] = new JniArgumentValue (realtimeEnabledThroughOptistream);
				// The Map parameter appears in the signature as raw java/util/Map; the entry types
				// exist only on the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDestinationDecider.(Ljava/util/Map;Lcom/galritec/android/optistream/OptistreamHandler;Lcom/galritec/android/realtime/RealtimeManager;Lcom/galritec/android/main/common/OptistreamEventBuilder;ZZ)Lcom/galritec/android/main/event_handlers/DestinationDecider;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.DestinationDecider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the map reference created before the try block, whether the call succeeded
				// or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventConfigs);
				// Keeps the dictionary and the three wrappers reachable until Java has finished
				// with their handles.
				global::System.GC.KeepAlive (eventConfigs);
				global::System.GC.KeepAlive (optistreamHandler);
				global::System.GC.KeepAlive (realtimeManager);
				global::System.GC.KeepAlive (optistreamEventBuilder);
			}
		}

		static Delegate? cb_getEventDecorator_Ljava_util_Map_I;
#pragma warning disable 0169
		static Delegate GetGetEventDecorator_Ljava_util_Map_IHandler ()
		{
			if (cb_getEventDecorator_Ljava_util_Map_I == null)
				cb_getEventDecorator_Ljava_util_Map_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetEventDecorator_Ljava_util_Map_I);
			return cb_getEventDecorator_Ljava_util_Map_I;
		}

		/// <summary>
		/// Reverse path for getEventDecorator(): the Map is wrapped without ownership, and
		/// maxNumberOfParams passes as the same int, for example 25 in and 25 out.
		/// </summary>
		static IntPtr n_GetEventDecorator_Ljava_util_Map_I (IntPtr jnienv, IntPtr native__this, IntPtr native_eventConfigs, int maxNumberOfParams)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs?>? eventConfigs = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.FromJniHandle (native_eventConfigs, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetEventDecorator (eventConfigs, maxNumberOfParams));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getEventDecorator' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.galritec.android.main.sdk_configs.reused_configs.EventConfigs&gt;'] and parameter[2][@type='int']]"
		[Register ("getEventDecorator", "(Ljava/util/Map;I)Lcom/galritec/android/main/event_handlers/EventDecorator;", "GetGetEventDecorator_Ljava_util_Map_IHandler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Event_handlers.EventDecorator? GetEventDecorator (global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs?>? eventConfigs, int maxNumberOfParams)
		{
			// Converted before the try block so the finally always has a valid reference to
			// delete; a two-entry dictionary arrives in Java with those two entries.
			IntPtr native_eventConfigs = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.ToLocalJniHandle (eventConfigs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventConfigs);
				// The limit goes to Java unchanged as a 32-bit int.
				__args [1] = new JniArgumentValue (maxNumberOfParams);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEventDecorator.(Ljava/util/Map;I)Lcom/galritec/android/main/event_handlers/EventDecorator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventDecorator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary map reference after the call, on success and on failure
				// alike.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventConfigs);
				global::System.GC.KeepAlive (eventConfigs);
			}
		}

		static Delegate? cb_getEventNormalizer_I;
#pragma warning disable 0169
		static Delegate GetGetEventNormalizer_IHandler ()
		{
			if (cb_getEventNormalizer_I == null)
				cb_getEventNormalizer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetEventNormalizer_I);
			return cb_getEventNormalizer_I;
		}

		/// <summary>
		/// Reverse path for getEventNormalizer(): only the receiver is borrowed, and the int is
		/// passed straight to the override.
		/// </summary>
		static IntPtr n_GetEventNormalizer_I (IntPtr jnienv, IntPtr native__this, int maxNumberOfParams)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetEventNormalizer (maxNumberOfParams));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getEventNormalizer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getEventNormalizer", "(I)Lcom/galritec/android/main/event_handlers/EventNormalizer;", "GetGetEventNormalizer_IHandler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Event_handlers.EventNormalizer? GetEventNormalizer (int maxNumberOfParams)
		{
			// There is no try/finally here because the only argument is an int, so there is no
			// wrapper to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// For example GetEventNormalizer(10) sends jint 10 to getEventNormalizer().
			__args [0] = new JniArgumentValue (maxNumberOfParams);
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventNormalizer> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEventNormalizer.(I)Lcom/galritec/android/main/event_handlers/EventNormalizer;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getEventSynchronizer_Ljava_util_concurrent_ExecutorService_;
#pragma warning disable 0169
		static Delegate GetGetEventSynchronizer_Ljava_util_concurrent_ExecutorService_Handler ()
		{
			if (cb_getEventSynchronizer_Ljava_util_concurrent_ExecutorService_ == null)
				cb_getEventSynchronizer_Ljava_util_concurrent_ExecutorService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetEventSynchronizer_Ljava_util_concurrent_ExecutorService_);
			return cb_getEventSynchronizer_Ljava_util_concurrent_ExecutorService_;
		}

		/// <summary>
		/// The executor handle is borrowed and wrapped through IExecutorService, because the Java
		/// parameter is typed as the ExecutorService interface.
		/// </summary>
		static IntPtr n_GetEventSynchronizer_Ljava_util_concurrent_ExecutorService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_singleThreadExecutor)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Concurrent.IExecutorService? singleThreadExecutor = global::Java.Lang.Object.GetObject<Java.Util.Concurrent.IExecutorService> (native_singleThreadExecutor, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetEventSynchronizer (singleThreadExecutor));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getEventSynchronizer' and count(parameter)=1 and parameter[1][@type='java.util.concurrent.ExecutorService']]"
		[Register ("getEventSynchronizer", "(Ljava/util/concurrent/ExecutorService;)Lcom/galritec/android/main/event_handlers/EventSynchronizer;", "GetGetEventSynchronizer_Ljava_util_concurrent_ExecutorService_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Event_handlers.EventSynchronizer? GetEventSynchronizer (global::Java.Util.Concurrent.IExecutorService? singleThreadExecutor)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null executor becomes a null JNI reference.
				__args [0] = new JniArgumentValue ((singleThreadExecutor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) singleThreadExecutor).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEventSynchronizer.(Ljava/util/concurrent/ExecutorService;)Lcom/galritec/android/main/event_handlers/EventSynchronizer;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventSynchronizer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the executor wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (singleThreadExecutor);
			}
		}

		static Delegate? cb_getOptistreamEventBuilder_I;
#pragma warning disable 0169
		static Delegate GetGetOptistreamEventBuilder_IHandler ()
		{
			if (cb_getOptistreamEventBuilder_I == null)
				cb_getOptistreamEventBuilder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetOptistreamEventBuilder_I);
			return cb_getOptistreamEventBuilder_I;
		}

		/// <summary>
		/// tenantId arrives by value and reaches the override as the same int.
		/// </summary>
		static IntPtr n_GetOptistreamEventBuilder_I (IntPtr jnienv, IntPtr native__this, int tenantId)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetOptistreamEventBuilder (tenantId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getOptistreamEventBuilder' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getOptistreamEventBuilder", "(I)Lcom/galritec/android/main/common/OptistreamEventBuilder;", "GetGetOptistreamEventBuilder_IHandler")]
		public virtual unsafe global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder? GetOptistreamEventBuilder (int tenantId)
		{
			// Like the other int-only calls, this needs no KeepAlive; for example
			// GetOptistreamEventBuilder(7) sends jint 7.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tenantId);
			// The OptistreamEventBuilder wrapper owns the returned local reference, and a null
			// return gives a null result.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOptistreamEventBuilder.(I)Lcom/galritec/android/main/common/OptistreamEventBuilder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_;
#pragma warning disable 0169
		static Delegate GetGetOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_Handler ()
		{
			if (cb_getOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_ == null)
				cb_getOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_);
			return cb_getOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_;
		}

		/// <summary>
		/// Reverse path for getOptistreamHandler(): the configs handle is borrowed, and the handler
		/// goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optitrackConfigs)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs? optitrackConfigs = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (native_optitrackConfigs, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetOptistreamHandler (optitrackConfigs));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getOptistreamHandler' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.sdk_configs.configs.OptitrackConfigs']]"
		[Register ("getOptistreamHandler", "(Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;)Lcom/galritec/android/optistream/OptistreamHandler;", "GetGetOptistreamHandler_Lcom_galritec_android_main_sdk_configs_configs_OptitrackConfigs_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Optistream.OptistreamHandler? GetOptistreamHandler (global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs? optitrackConfigs)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null configs argument is sent as a null JNI reference.
				__args [0] = new JniArgumentValue ((optitrackConfigs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) optitrackConfigs).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOptistreamHandler.(Lcom/galritec/android/main/sdk_configs/configs/OptitrackConfigs;)Lcom/galritec/android/optistream/OptistreamHandler;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the configs wrapper reachable through the call.
				global::System.GC.KeepAlive (optitrackConfigs);
			}
		}

		static Delegate? cb_getRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_;
#pragma warning disable 0169
		static Delegate GetGetRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_Handler ()
		{
			if (cb_getRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_ == null)
				cb_getRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_);
			return cb_getRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_;
		}

		/// <summary>
		/// Reverse path for getRealtimeMananger(): the spelling matches the Java method name, which
		/// the Register attribute and the key string both depend on.
		/// </summary>
		static IntPtr n_GetRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realtimeConfigs)
		{
			global::Com.Galritec.Android.Main.Common.EventHandlerFactory? __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Common.EventHandlerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs? realtimeConfigs = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs> (native_realtimeConfigs, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetRealtimeMananger (realtimeConfigs));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='EventHandlerFactory']/method[@name='getRealtimeMananger' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.sdk_configs.configs.RealtimeConfigs']]"
		[Register ("getRealtimeMananger", "(Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;)Lcom/galritec/android/realtime/RealtimeManager;", "GetGetRealtimeMananger_Lcom_galritec_android_main_sdk_configs_configs_RealtimeConfigs_Handler")]
		public virtual unsafe global::Com.Galritec.Android.Realtime.RealtimeManager? GetRealtimeMananger (global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs? realtimeConfigs)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null realtimeConfigs becomes a null JNI reference.
				__args [0] = new JniArgumentValue ((realtimeConfigs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) realtimeConfigs).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRealtimeMananger.(Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;)Lcom/galritec/android/realtime/RealtimeManager;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Realtime.RealtimeManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the configs wrapper alive until Java returns.
				global::System.GC.KeepAlive (realtimeConfigs);
			}
		}

		/// <summary>
		/// Binds the type to the Java factory class; it is static, so its method lookups are shared
		/// by every instance and by the static InvokeBuilder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/EventHandlerFactory", typeof (EventHandlerFactory));
	}
}
