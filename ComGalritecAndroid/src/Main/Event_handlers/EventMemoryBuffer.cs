/*
 * Wraps the Java class EventMemoryBuffer, an EventHandler subclass built from a single int
 * maximumSize. Besides ReportEvent, it exposes the parameterless Java method processQueue as the
 * virtual ProcessQueue. Both methods work in both directions. Managed calls go to Java through
 * _members, and Java calls on a managed subclass come back through the cached delegates and the
 * n_ProcessQueue and n_ReportEvent_Ljava_util_List_ entry points.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Event_handlers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventMemoryBuffer']"
	[global::Android.Runtime.Register ("com/galritec/android/main/event_handlers/EventMemoryBuffer", DoNotGenerateAcw=true)]
	public class EventMemoryBuffer : global::Com.Galritec.Android.Main.Event_handlers.EventHandler
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/event_handlers/EventMemoryBuffer", typeof (EventMemoryBuffer));

		/// <summary>
		/// Cache for the processQueue callback delegate. Its marshal type carries only the
		/// environment and this, matching the ()V signature.
		/// </summary>
		static Delegate? cb_processQueue;
#pragma warning disable 0169
		static Delegate GetProcessQueueHandler ()
		{
			if (cb_processQueue is null)
				cb_processQueue = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ProcessQueue));
			return cb_processQueue;
		}

		/// <summary>
		/// Finds the managed peer and calls the virtual ProcessQueue, so an override in a managed
		/// subclass handles Java's processQueue call.
		/// </summary>
		static void n_ProcessQueue (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventMemoryBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessQueue ();
		}
#pragma warning restore 0169

		static Delegate? cb_reportEvent_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for reportEvent. Its PPL_V marshaller adds one reference argument for the
		/// list.
		/// </summary>
		static Delegate GetReportEvent_Ljava_util_List_Handler ()
		{
			if (cb_reportEvent_Ljava_util_List_ is null)
				cb_reportEvent_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ReportEvent_Ljava_util_List_));
			return cb_reportEvent_Ljava_util_List_;
		}

		static void n_ReportEvent_Ljava_util_List_ (nint jnienv, nint native__this, nint native_galritecEvents)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventMemoryBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the borrowed list handle to an IList without taking ownership of it.
			var galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.FromJniHandle (native_galritecEvents, JniHandleOwnership.DoNotTransfer)!;
			__this.ReportEvent (galritecEvents);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI class handle for EventMemoryBuffer, hiding the EventHandler one.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table, so runtime lookups for an EventMemoryBuffer instance
		/// use its Java class.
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
		/// Wraps an existing Java EventMemoryBuffer without calling its constructor.
		/// </summary>
		protected EventMemoryBuffer (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventMemoryBuffer']/constructor[@name='EventMemoryBuffer' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public unsafe EventMemoryBuffer (int maximumSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a Java object is already attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// This constructor needs no try/finally because its only argument is an int. There is
			// no temporary reference to delete and no managed object to keep alive.
			var __args = stackalloc JniArgumentValue [1];
			// maximumSize is passed unchanged. This side does not check it, so zero or negative
			// values reach Java as given.
			__args [0] = new JniArgumentValue (maximumSize);
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
			// The peer takes ownership of the new reference before FinishCreateInstance runs the
			// Java constructor for a managed subclass.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventMemoryBuffer']/method[@name='processQueue' and count(parameter)=0]"
		[global::Android.Runtime.Register ("processQueue", "()V", "GetProcessQueueHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public virtual unsafe void ProcessQueue ()
		{
			// With no parameters the argument pointer is null. For a managed subclass the call is
			// made non-virtually on the bound class, so an override that calls base.ProcessQueue
			// reaches the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("processQueue.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventMemoryBuffer']/method[@name='reportEvent' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galritec.android.main.events.GalritecEvent&gt;']"
		[global::Android.Runtime.Register ("reportEvent", "(Ljava/util/List;)V", "GetReportEvent_Ljava_util_List_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public override unsafe void ReportEvent (global::System.Collections.Generic.IList<global::Com.Galritec.Android.Main.Events.GalritecEvent>? galritecEvents)
		{
			// A null galritecEvents is sent as a zero handle, which Java receives as null.
			var native_galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.ToLocalJniHandle (galritecEvents);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_galritecEvents);
				// Dispatches to Java reportEvent. The finally block frees the temporary list
				// reference and keeps the managed list reachable until the call returns, even if
				// Java throws.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reportEvent.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_galritecEvents);
				GC.KeepAlive (galritecEvents);
			}
		}

	}
}
