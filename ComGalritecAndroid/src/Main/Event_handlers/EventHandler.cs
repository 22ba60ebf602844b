/*
 * Wraps the abstract Java class EventHandler, which DestinationDecider, EventDecorator and
 * EventMemoryBuffer in this document all derive from. It exposes the Java field next as the Next
 * property, setNext as SetNext and reportEventNext as ReportEventNext, and declares ReportEvent
 * abstract so each subclass supplies its own. Every Java-to-managed entry point follows one path:
 * a lazily cached delegate returned by a Get…Handler connector, an n_… method that finds the
 * managed peer, and then a virtual managed call. EventHandlerInvoker gives the runtime a concrete
 * type for wrapping Java EventHandler objects whose own class has no managed wrapper.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Event_handlers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventHandler']"
	[global::Android.Runtime.Register ("com/galritec/android/main/event_handlers/EventHandler", DoNotGenerateAcw=true)]
	public abstract class EventHandler : global::Java.Lang.Object
	{
		/// <summary>
		/// Member table for the abstract Java class. Field access and the setNext and
		/// reportEventNext calls below resolve their IDs here, even when this is a subclass
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/event_handlers/EventHandler", typeof (EventHandler));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventHandler']/field[@name='next']"
		[global::Android.Runtime.Register ("next")]
		protected global::Com.Galritec.Android.Main.Event_handlers.EventHandler Next {
			get {
				// Field key made of the field name, a dot, then its JNI type signature.
				const string __id = "next.Lcom/galritec/android/main/event_handlers/EventHandler;";
				// GetObjectValue returns a new local reference, and TransferLocalRef lets
				// GetObject take it over so it is released. When next holds Java null the result
				// is null, despite the null-forgiving operator.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventHandler> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// The setter writes the Java field directly, without going through SetNext.
			set {
				const string __id = "next.Lcom/galritec/android/main/event_handlers/EventHandler;";
				// A null value becomes a zero handle, so setting Next to null stores Java null.
				// The temporary reference is deleted in finally after SetValue.
				var __dest = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					 _members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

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
		/// Because the class is abstract, this runs only through a subclass. The runtime uses it to
		/// wrap an existing Java object.
		/// </summary>
		protected EventHandler (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventHandler']/constructor[@name='EventHandler' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public unsafe EventHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops here if a Java object is already bound. Otherwise a new one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Same start, bind, finish order as the subclass constructors. The finally block is
			// empty because no temporary references are made.
			try {
				// No arguments are passed, so the array is null. this.GetType() is always a
				// managed subclass here, so the Java object created belongs to the class
				// registered for that subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_reportEvent_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the abstract ReportEvent. The runtime uses
		/// it when a managed subclass that overrides ReportEvent is registered with Java.
		/// </summary>
		static Delegate GetReportEvent_Ljava_util_List_Handler ()
		{
			if (cb_reportEvent_Ljava_util_List_ is null)
				cb_reportEvent_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ReportEvent_Ljava_util_List_));
			return cb_reportEvent_Ljava_util_List_;
		}

		/// <summary>
		/// Dispatches to the abstract ReportEvent, so the most derived managed override receives
		/// the list Java passed.
		/// </summary>
		static void n_ReportEvent_Ljava_util_List_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReportEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern for reportEventNext: Java reaches a managed override of ReportEventNext
		/// through this cached delegate.
		/// </summary>
		static Delegate? cb_reportEventNext_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetReportEventNext_Ljava_util_List_Handler ()
		{
			if (cb_reportEventNext_Ljava_util_List_ is null)
				cb_reportEventNext_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ReportEventNext_Ljava_util_List_));
			return cb_reportEventNext_Ljava_util_List_;
		}

		static void n_ReportEventNext_Ljava_util_List_ (nint jnienv, nint native__this, nint native_galritecEvents)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.FromJniHandle (native_galritecEvents, JniHandleOwnership.DoNotTransfer)!;
			// ReportEventNext is virtual, so a managed subclass may override it and receive the
			// lists Java passes to reportEventNext.
			__this.ReportEventNext (galritecEvents);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventHandler']/method[@name='reportEventNext' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galritec.android.main.events.GalritecEvent&gt;']"
		[global::Android.Runtime.Register ("reportEventNext", "(Ljava/util/List;)V", "GetReportEventNext_Ljava_util_List_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		protected virtual unsafe void ReportEventNext (global::System.Collections.Generic.IList<global::Com.Galritec.Android.Main.Events.GalritecEvent>? galritecEvents)
		{
			var native_galritecEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.ToLocalJniHandle (galritecEvents);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_galritecEvents);
				// Calls Java reportEventNext through the EventHandler member table. The local list
				// reference is freed, and the managed list kept alive, until the call returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reportEventNext.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_galritecEvents);
				GC.KeepAlive (galritecEvents);
			}
		}

		static Delegate? cb_setNext_Lcom_galritec_android_main_event_handlers_EventHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setNext, letting a managed override of SetNext receive the calls Java
		/// makes to setNext.
		/// </summary>
		static Delegate GetSetNext_Lcom_galritec_android_main_event_handlers_EventHandler_Handler ()
		{
			if (cb_setNext_Lcom_galritec_android_main_event_handlers_EventHandler_ is null)
				cb_setNext_Lcom_galritec_android_main_event_handlers_EventHandler_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetNext_Lcom_galritec_android_main_event_handlers_EventHandler_));
			return cb_setNext_Lcom_galritec_android_main_event_handlers_EventHandler_;
		}

		static void n_SetNext_Lcom_galritec_android_main_event_handlers_EventHandler_ (nint jnienv, nint native__this, nint native_next)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the list callbacks, this lookup has no null-forgiving operator, so a Java
			// null reaches SetNext as null.
			var next = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Event_handlers.EventHandler> (native_next, JniHandleOwnership.DoNotTransfer);
			__this.SetNext (next);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventHandler']/method[@name='setNext' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.event_handlers.EventHandler']"
		[global::Android.Runtime.Register ("setNext", "(Lcom/galritec/android/main/event_handlers/EventHandler;)V", "GetSetNext_Lcom_galritec_android_main_event_handlers_EventHandler_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public virtual unsafe void SetNext (global::Com.Galritec.Android.Main.Event_handlers.EventHandler? next)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null next is sent as a zero handle, which Java receives as null. KeepAlive
				// holds the managed handler, and with it its Java object, until the call returns.
				__args [0] = new JniArgumentValue ((next == null) ? IntPtr.Zero : ((global::Java.Lang.Object) next).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNext.(Lcom/galritec/android/main/event_handlers/EventHandler;)V", this, __args);
			} finally {
				GC.KeepAlive (next);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.event_handlers']/class[@name='EventHandler']/method[@name='reportEvent' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galritec.android.main.events.GalritecEvent&gt;']"
		[global::Android.Runtime.Register ("reportEvent", "(Ljava/util/List;)V", "GetReportEvent_Ljava_util_List_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public abstract void ReportEvent (global::System.Collections.Generic.IList<global::Com.Galritec.Android.Main.Events.GalritecEvent>? p0);
	}

	/// <summary>
	/// Registered under the same Java class name as EventHandler. When Java hands over an
	/// EventHandler object with no more specific managed type, the runtime can wrap it in this
	/// concrete class.
	/// </summary>
	[global::Android.Runtime.Register ("com/galritec/android/main/event_handlers/EventHandler", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
	internal class EventHandlerInvoker : global::Com.Galritec.Android.Main.Event_handlers.EventHandler {

		/// <summary>
		/// Member table for the EventHandler Java class, with this invoker as the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/event_handlers/EventHandler", typeof (EventHandlerInvoker));

		/// <summary>
		/// The runtime calls this with the handle of the Java object it is wrapping.
		/// </summary>
		public EventHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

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

		[global::Android.Runtime.Register ("reportEvent", "(Ljava/util/List;)V", "GetReportEvent_Ljava_util_List_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Trimming is disabled when using Mono Android runtime.")]
		public override unsafe void ReportEvent (global::System.Collections.Generic.IList<global::Com.Galritec.Android.Main.Events.GalritecEvent>? p0)
		{
			var native_p0 = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Main.Events.GalritecEvent>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeAbstractVoidMethod always dispatches virtually, so the Java object's own
				// reportEvent implementation runs. No non-virtual path exists because the
				// EventHandler method has no body.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("reportEvent.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

	}
}
