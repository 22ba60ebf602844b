/*
 * Wraps the Java class EventDecorator, another EventHandler subclass, so C# code can create it and
 * pass event lists to it. The constructor converts the configuration map and the maxNumberOfParams
 * integer to JNI values and has Java build the object. ReportEvent sends a list to the Java
 * reportEvent method. Java calls to reportEvent on an instance of a managed subclass come back
 * through the cached delegate and n_ReportEvent_Ljava_util_List_, which dispatch to the managed
 * override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Event_handlers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventDecorator']"
	[global::Android.Runtime.Register ("com/galritec/android/main/event_handlers/EventDecorator", DoNotGenerateAcw=true)]
	public class EventDecorator : global::Com.Galritec.Android.Main.Event_handlers.EventHandler
	{
		/// <summary>
		/// This class keeps its own member table, so constructor and method IDs are looked up on
		/// the EventDecorator Java class and cached there.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/event_handlers/EventDecorator", typeof (EventDecorator));

		static Delegate? cb_reportEvent_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Runtime-facing connector. It returns one shared delegate, so every native registration
		/// for a subclass uses the same wrapper around n_ReportEvent_Ljava_util_List_.
		/// </summary>
		static Delegate GetReportEvent_Ljava_util_List_Handler ()
		{
			if (cb_reportEvent_Ljava_util_List_ is null)
				cb_reportEvent_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ReportEvent_Ljava_util_List_));
			return cb_reportEvent_Ljava_util_List_;
		}

		static void n_ReportEvent_Ljava_util_List_ (nint jnienv, nint native__this, nint native_galritecEvents)
		{
			// Both handles are borrowed from the Java caller, hence DoNotTransfer. The list handle
			// becomes an IList of GalritecEvent before the virtual ReportEvent call.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventDecorator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.FromJniHandle (native_galritecEvents, JniHandleOwnership.DoNotTransfer)!;
			__this.ReportEvent (galritecEvents);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the same handle as ThresholdClass: the EventDecorator Java class reference.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads this to pick the member table for calls made on this instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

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
		/// Peer constructor for objects Java already created. It never runs the Java constructor.
		/// </summary>
		protected EventDecorator (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventDecorator']/constructor[@name='EventDecorator' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.galritec.android.main.sdk_configs.reused_configs.EventConfigs&gt;'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map;I)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public unsafe EventDecorator (global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>? eventConfigsMap, int maxNumberOfParams) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound to this peer, so no second Java
			// object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Only the map needs a temporary local reference. The int travels by value in the
			// argument array.
			var native_eventConfigsMap = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs>.ToLocalJniHandle (eventConfigsMap);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventConfigsMap);
				// maxNumberOfParams goes to Java unchanged. No range check is made on this side,
				// so zero or negative values reach the Java constructor as given.
				__args [1] = new JniArgumentValue (maxNumberOfParams);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;I)V", this.GetType (), __args);
				// The peer takes over the new reference before FinishCreateInstance, which is
				// where the Java constructor runs for a managed subclass.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;I)V", this, __args);
			} finally {
				// Freed in finally, so a failed construction does not leak the map reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventConfigsMap);
				GC.KeepAlive (eventConfigsMap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventDecorator']/method[@name='reportEvent' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galritec.android.main.events.GalritecEvent&gt;']"
		[global::Android.Runtime.Register ("reportEvent", "(Ljava/util/List;)V", "GetReportEvent_Ljava_util_List_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public override unsafe void ReportEvent (global::System.Collections.Generic.IList<global::Com.Galritec.Android.Main.Events.GalritecEvent>? galritecEvents)
		{
			var native_galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.ToLocalJniHandle (galritecEvents);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_galritecEvents);
				// A null galritecEvents becomes a zero handle, which Java receives as null. For a
				// managed subclass the call is made non-virtually, so base.ReportEvent cannot
				// recurse into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reportEvent.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_galritecEvents);
				GC.KeepAlive (galritecEvents);
			}
		}

	}
}
