/*
 * Exposes a sealed Java event class to .NET through JNI, built from three strings and read through
 * getters only. The constructor creates the Java object and releases its argument references, and
 * each property calls the matching Java getter through _members and copies the result. The
 * Register attributes name no connector, and the class is sealed, so Java calls are not routed
 * back into managed overrides; calls go from managed code to Java only.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Events.Core_events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']"
	[global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SetUserIdEvent", DoNotGenerateAcw=true)]
	public sealed class SetUserIdEvent : global::Com.Galritec.Android.Main.Events.GalritecEvent, global::Com.Galritec.Android.Main.Events.Core_events.IGalritecCoreEvent {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/field[@name='EVENT_NAME']"
		[Register ("EVENT_NAME")]
		public const string EventName = (string) "set_user_id_event";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/field[@name='ORIGINAL_VISITOR_ID_PARAM_KEY']"
		[Register ("ORIGINAL_VISITOR_ID_PARAM_KEY")]
		public const string OriginalVisitorIdParamKey = (string) "originalVisitorId";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/field[@name='UPDATED_VISITOR_ID_PARAM_KEY']"
		[Register ("UPDATED_VISITOR_ID_PARAM_KEY")]
		public const string UpdatedVisitorIdParamKey = (string) "updatedVisitorId";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/field[@name='USER_ID_PARAM_KEY']"
		[Register ("USER_ID_PARAM_KEY")]
		public const string UserIdParamKey = (string) "userId";

		/// <summary>
		/// Reads the JNI class handle for SetUserIdEvent from _members; the new modifier hides the
		/// base class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Gives base-class code this type's member table, so its JNI lookups use the
		/// SetUserIdEvent Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Together with ThresholdType, tells the runtime base classes which Java class and managed
		/// type this binding belongs to.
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
		/// Internal rather than protected because the class is sealed; the runtime uses it to wrap
		/// an existing Java reference under the given ownership.
		/// </summary>
		internal SetUserIdEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/constructor[@name='SetUserIdEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe SetUserIdEvent (string originalVisitorId, string userId, string updatedVisitorId)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Three local references are created before the try, and the finally block releases
			// all three.
			global::System.IntPtr native_originalVisitorId = global::Android.Runtime.JNIEnv.NewString (originalVisitorId);
			global::System.IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
			global::System.IntPtr native_updatedVisitorId = global::Android.Runtime.JNIEnv.NewString (updatedVisitorId);
			// JNI signature of the three-string constructor; arguments must keep this order.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			
			try {
				// The slot order follows the parameters, original visitor id, user id, updated
				// visitor id; swapping two of them would silently swap the values on the Java
				// side.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_originalVisitorId);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_userId);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_updatedVisitorId);
				// GetType() is always SetUserIdEvent here, since the class is sealed.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is set before FinishCreateInstance so the Java constructor runs
				// against this object; TransferLocalRef lets the wrapper take over the local
				// reference.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if creation throws, so none of the argument references outlives the
				// constructor.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_originalVisitorId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_updatedVisitorId);
			}
		}

		/// <summary>
		/// The empty connector in Register means no Java-to-managed handler exists for getName on
		/// this type.
		/// </summary>
		public override unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";


			try {
					// Calls getName on the Java object through the abstract-method path, which
					// dispatches on the Java object's class.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned reference after copying; a null Java
					// string gives null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Nullable because the Java method may return no map; a non-null result is a
		/// JavaDictionary that wraps it.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Parameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/method[@name='getParameters' and count(parameter)=0]"
			[Register ("getParameters", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getParameters.()Ljava/util/Map;";


			try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The returned map reference is handed to the JavaDictionary wrapper through
					// TransferLocalRef.
					return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Read-only: there is no setter, so the value comes from the Java object.
		/// </summary>
		public unsafe string OriginalVisitorId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/method[@name='getOriginalVisitorId' and count(parameter)=0]"
			[Register ("getOriginalVisitorId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOriginalVisitorId.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Read-only view of the Java object's updated visitor id; each read is a JNI call.
		/// </summary>
		public unsafe string UpdatedVisitorId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/method[@name='getUpdatedVisitorId' and count(parameter)=0]"
			[Register ("getUpdatedVisitorId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUpdatedVisitorId.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Read-only view of the user id; the three id getters share the same call-and-copy
		/// pattern.
		/// </summary>
		public unsafe string UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetUserIdEvent']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Member table keyed by the JNI class name; the constructor and every getter in this class
		/// resolve their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SetUserIdEvent", typeof (SetUserIdEvent));
	}
}
