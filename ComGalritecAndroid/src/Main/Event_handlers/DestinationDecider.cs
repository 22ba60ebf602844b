/*
 * Wraps the Java class com.galritec.android.main.event_handlers.DestinationDecider as a subclass
 * of EventHandler and carries calls across JNI in both directions. The public constructor turns
 * its six arguments into JNI values, has Java build the object and binds the handle to this peer.
 * ReportEvent hands a list of events to the Java reportEvent method. When Java calls reportEvent
 * on an instance whose managed type overrides it, control comes back through the cached delegate
 * and n_ReportEvent_Ljava_util_List_. Every ID lookup goes through the _members table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Event_handlers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='DestinationDecider']"
	[global::Android.Runtime.Register ("com/galritec/android/main/event_handlers/DestinationDecider", DoNotGenerateAcw=true)]
	public class DestinationDecider : global::Com.Galritec.Android.Main.Event_handlers.EventHandler
	{
		/// <summary>
		/// Member table that ties the Java class name to this managed type. It resolves and caches
		/// the JNI IDs named by the signature strings below, so those strings must match the Java
		/// declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/event_handlers/DestinationDecider", typeof (DestinationDecider));

		static Delegate? cb_reportEvent_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ReportEvent names this method as its connector, so the runtime
		/// calls it when it registers natives for a managed subclass. The delegate is built once
		/// and then reused from cb_reportEvent_Ljava_util_List_.
		/// </summary>
		static Delegate GetReportEvent_Ljava_util_List_Handler ()
		{
			if (cb_reportEvent_Ljava_util_List_ is null)
				cb_reportEvent_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ReportEvent_Ljava_util_List_));
			return cb_reportEvent_Ljava_util_List_;
		}

		static void n_ReportEvent_Ljava_util_List_ (nint jnienv, nint native__this, nint native_galritecEvents)
		{
			// DoNotTransfer leaves the incoming references owned by the Java caller. GetObject
			// finds or creates the managed peer of the Java object.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.DestinationDecider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.FromJniHandle (native_galritecEvents, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so a managed subclass's override of ReportEvent receives the
			// list converted from the Java one.
			__this.ReportEvent (galritecEvents);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI class handle for this class. The new modifier hides the inherited EventHandler
		/// class_ref, which resolves to the base Java class instead.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdClass, this names the exact managed type and Java class the
		/// wrapper stands for. That lets the runtime tell an instance of this type from one of a
		/// managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled when using Mono Android runtime.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override unsafe global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override unsafe global::System.IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime uses this to build a managed peer around a Java object that already exists.
		/// transfer decides whether the peer takes over javaReference.
		/// </summary>
		protected DestinationDecider (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='DestinationDecider']/constructor[@name='DestinationDecider' and count(parameter)=6 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.galritec.android.main.sdk_configs.reused_configs.EventConfigs&gt;'] and parameter[2][@type='com.galritec.android.optistream.OptistreamHandler'] and parameter[3][@type='com.galritec.android.realtime.RealtimeManager'] and parameter[4][@type='com.galritec.android.main.common.OptistreamEventBuilder'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map;Lcom/galritec/android/optistream/OptistreamHandler;Lcom/galritec/android/realtime/RealtimeManager;Lcom/galritec/android/main/common/OptistreamEventBuilder;ZZ)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public unsafe DestinationDecider (global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>? eventConfigsMap, global::Com.Galritec.Android.Optistream.OptistreamHandler? optistreamHandler, global::Com.Galritec.Android.Realtime.RealtimeManager? realtimeManager, global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder? optistreamEventBuilder, bool realtimeEnabled, bool realtimeEnabledThroughOptistream) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero. A non-zero Handle here therefore means a Java
			// object was already bound while the peer was made, and no second one must be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var native_eventConfigsMap = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.ToLocalJniHandle (eventConfigsMap);
			try {
				// The slot order follows the JNI signature: the map, three object handles, then
				// the two booleans. A null object argument goes to Java as a null reference
				// (IntPtr.Zero).
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_eventConfigsMap);
				__args [1] = new JniArgumentValue (optistreamHandler is null ? IntPtr.Zero : ((global::Java.Lang.Object) optistreamHandler).Handle);
				__args [2] = new JniArgumentValue (realtimeManager is null ? IntPtr.Zero : ((global::Java.Lang.Object) realtimeManager).Handle);
				__args [3] = new JniArgumentValue (optistreamEventBuilder is null ? IntPtr.Zero : ((global::Java.Lang.Object) optistreamEventBuilder).Handle);
				__args [4] = new JniArgumentValue (realtimeEnabled);
				__args [5] = new JniArgumentValue (realtimeEnabledThroughOptistream);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;Lcom/galritec/android/optistream/OptistreamHandler;Lcom/galritec/android/realtime/RealtimeManager;Lcom/galritec/android/main/common/OptistreamEventBuilder;ZZ)V", this.GetType (), __args);
				// For a managed subclass, StartCreateInstance only allocates the Java object, and
				// FinishCreateInstance then runs its constructor. Binding the handle in between
				// lets callbacks made from that constructor find this peer. TransferLocalRef gives
				// the peer ownership of the reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;Lcom/galritec/android/optistream/OptistreamHandler;Lcom/galritec/android/realtime/RealtimeManager;Lcom/galritec/android/main/common/OptistreamEventBuilder;ZZ)V", this, __args);
			} finally {
				// The temporary Map reference is deleted whether or not construction throws,
				// because the JNI local reference table is limited. GC.KeepAlive then keeps the
				// managed arguments reachable until the native calls are over.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventConfigsMap);
				GC.KeepAlive (eventConfigsMap);
				GC.KeepAlive (optistreamHandler);
				GC.KeepAlive (realtimeManager);
				GC.KeepAlive (optistreamEventBuilder);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='DestinationDecider']/method[@name='reportEvent' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galritec.android.main.events.GalritecEvent&gt;']"
		[global::Android.Runtime.Register ("reportEvent", "(Ljava/util/List;)V", "GetReportEvent_Ljava_util_List_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public override unsafe void ReportEvent (global::System.Collections.Generic.IList<global::Com.Galritec.Android.Main.Events.GalritecEvent>? galritecEvents)
		{
			var native_galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.ToLocalJniHandle (galritecEvents);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_galritecEvents);
				// If this instance is a managed subclass, the Java method is called non-virtually
				// on the bound class. An override that calls base.ReportEvent then reaches the
				// Java code rather than looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reportEvent.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_galritecEvents);
				GC.KeepAlive (galritecEvents);
			}
		}

	}
}
