/*
 * Wraps a Java RealtimeManager that is built from an HTTP client, a realtime-config object and an
 * Android Context, and that accepts lists of events through ReportEvents. The constructor passes
 * the three Java handles straight to the Java constructor. ReportEvents turns the managed list
 * into a Java List before calling reportEvents. The wrapper holds no managed state beyond its Java
 * reference, and all calls resolve through _members.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Galritec.Android.Realtime {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.realtime']/class[@name='RealtimeManager']"
	[global::Android.Runtime.Register ("com/galritec/android/realtime/RealtimeManager", DoNotGenerateAcw=true)]
	public sealed class RealtimeManager : global::Java.Lang.Object {


		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference; it is internal, so
		/// outside code cannot call it.
		/// </summary>
		internal RealtimeManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.realtime']/class[@name='RealtimeManager']/constructor[@name='RealtimeManager' and count(parameter)=3 and parameter[1][@type='com.galritec.android.main.tools.networking.HttpClient'] and parameter[2][@type='com.galritec.android.main.sdk_configs.configs.RealtimeConfigs'] and parameter[3][@type='android.content.Context']]"
		[Register (".ctor", "(Lcom/galritec/android/main/tools/networking/HttpClient;Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;Landroid/content/Context;)V", "")]
		public unsafe RealtimeManager (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient httpClient, global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs realtimeConfigs, global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This returns early when the wrapper is already bound to a Java object, so that no
			// second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument is passed as IntPtr.Zero, which is Java null; the Java
				// constructor decides whether it accepts that. The cast to Java.Lang.Object gives
				// access to each wrapper's Handle.
				__args [0] = new JniArgumentValue ((httpClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpClient).Handle);
				__args [1] = new JniArgumentValue ((realtimeConfigs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) realtimeConfigs).Handle);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The signature must list the three parameter types in exactly this order, or no
				// constructor is found.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galritec/android/main/tools/networking/HttpClient;Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;Landroid/content/Context;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galritec/android/main/tools/networking/HttpClient;Lcom/galritec/android/main/sdk_configs/configs/RealtimeConfigs;Landroid/content/Context;)V", this, __args);
			} finally {
				// KeepAlive keeps the three managed wrappers reachable until the JNI calls have
				// returned. Otherwise they could be collected and their Java references released
				// while __args still holds the handles.
				global::System.GC.KeepAlive (httpClient);
				global::System.GC.KeepAlive (realtimeConfigs);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.realtime']/class[@name='RealtimeManager']/method[@name='reportEvents' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galritec.android.optistream.OptistreamEvent&gt;']"
		[Register ("reportEvents", "(Ljava/util/List;)V", "")]
		public unsafe void ReportEvents (global::System.Collections.Generic.IList<global::Com.Galritec.Android.Optistream.OptistreamEvent> optistreamEvents)
		{
			const string __id = "reportEvents.(Ljava/util/List;)V";
			// ToLocalJniHandle produces a JNI local reference to a java.util.List holding the
			// events. The finally block deletes it after the call.
			var native_optistreamEvents = global::Android.Runtime.JavaList<global::Com.Galritec.Android.Optistream.OptistreamEvent>.ToLocalJniHandle (optistreamEvents);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_optistreamEvents);
				// The Java method is invoked by virtual dispatch on the wrapped object, and the
				// call returns nothing.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_optistreamEvents);
				// Keeps the managed list reachable until the Java call has finished reading it.
				global::System.GC.KeepAlive (optistreamEvents);
			}
		}

		/// <summary>
		/// This table ties the JNI class name to typeof(RealtimeManager) and is shared by the
		/// constructor and ReportEvents.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/realtime/RealtimeManager", typeof (RealtimeManager));
	}
}
