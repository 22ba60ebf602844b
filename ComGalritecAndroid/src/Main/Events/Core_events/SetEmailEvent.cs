/*
 * Exposes a Java event class to .NET through JNI. The public constructor builds the Java object
 * from a managed string, and each property getter or setter calls the matching Java method through
 * the shared _members table. The static n_ methods carry calls the other way: when Java code calls
 * getEmail, setEmail, getName or getParameters on an object backed by a managed subclass, they
 * find the managed peer and read or write its property. Their delegates are built on first request
 * by the handler methods that the Register attributes name. Argument strings are JNI local
 * references deleted in finally blocks, and returned references are released by passing
 * TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Events.Core_events
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']"
	[global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SetEmailEvent", DoNotGenerateAcw=true)]
	public class SetEmailEvent : global::Com.Galritec.Android.Main.Events.GalritecEvent, global::Com.Galritec.Android.Main.Events.Core_events.IGalritecCoreEvent {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']/field[@name='EMAIL_PARAM_KEY']"
		[Register ("EMAIL_PARAM_KEY")]
		public const string EmailParamKey = (string) "email";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']/field[@name='EVENT_NAME']"
		[Register ("EVENT_NAME")]
		public const string EventName = (string) "set_email_event";

		/// <summary>
		/// The new modifier hides the base class_ref, so code in this type resolves the
		/// SetEmailEvent Java class rather than the GalritecEvent one.
		/// </summary>
		internal static new IntPtr class_ref {
			// Reads the JNI class handle that _members holds for the Java class named at the
			// bottom of this type, so no instance is needed.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Gives base-class code this type's member table, so its JNI lookups use the SetEmailEvent
		/// Java class and not GalritecEvent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime base classes which Java class and
		/// managed type this binding belongs to, so a call on a managed subclass can be told apart
		/// from a call on this exact type.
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
		/// Wraps a Java object that already exists. The transfer argument says whether this wrapper
		/// takes over the given reference; the runtime uses this constructor when a Java reference
		/// has to appear as this type.
		/// </summary>
		protected SetEmailEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']/constructor[@name='SetEmailEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SetEmailEvent (string email)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side is constructing the object and this
			// managed peer is being activated for it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a JNI local reference holding a copy of email; the finally block below must
			// release it.
			global::System.IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			const string __id = "(Ljava/lang/String;)V";
			
			try {
				// The one-slot argument array lives on the stack only for this call, which is why
				// the constructor is unsafe.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_email);
				// Passing GetType() rather than a fixed type lets a managed subclass get its own
				// Java class instantiated instead of SetEmailEvent.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle has to be set before FinishCreateInstance, which runs the Java
				// constructor against this object. TransferLocalRef lets the wrapper take over the
				// new reference and release the local one.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if instance creation throws, so the string's local reference never
				// outlives the constructor.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
			}
		}

		/// <summary>
		/// Cached delegate for the getEmail callback; it stays null until GetGetEmailHandler first
		/// runs.
		/// </summary>
		static global::System.Delegate cb_getEmail;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Email getter, so the runtime looks it up by name
		/// when it registers a managed override of getEmail with Java.
		/// </summary>
		static global::System.Delegate GetGetEmailHandler ()
		{
			// Builds the delegate once and reuses it; CreateDelegate wraps n_GetEmail so it can be
			// called across the JNI boundary.
			if (cb_getEmail == null)
				cb_getEmail = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmail);
			return cb_getEmail;
		}

		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI caller; GetObject
			// returns the managed peer for it.
			global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, which may be overridden, and returns a new local string
			// reference for the JNI caller to own.
			return global::Android.Runtime.JNIEnv.NewString (__this.Email);
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setEmail_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as GetGetEmailHandler, for Java calls to setEmail.
		/// </summary>
		static global::System.Delegate GetSetEmail_Ljava_lang_String_Handler ()
		{
			if (cb_setEmail_Ljava_lang_String_ == null)
				cb_setEmail_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEmail_Ljava_lang_String_);
			return cb_setEmail_Ljava_lang_String_;
		}

		static void n_SetEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_email)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The incoming string reference stays owned by Java, so it is copied and not released.
			string email = global::Android.Runtime.JNIEnv.GetString (native_email, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Going through the property lets a managed override run; if it is not overridden, the
			// setter passes the value back to Java.
			__this.Email = email;
		}
#pragma warning restore 0169

		/// <summary>
		/// Every read and write is a JNI round trip to the Java object; nothing is cached on the
		/// managed side.
		/// </summary>
		public virtual unsafe string Email {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']/method[@name='getEmail' and count(parameter)=0]"
			[Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned local reference after its text is
					// copied; a null Java string comes back as null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setEmail", "(Ljava/lang/String;)V", "GetSetEmail_Ljava_lang_String_Handler")]
			set {
				const string __id = "setEmail.(Ljava/lang/String;)V";
				// A null value gives a zero handle, which Java receives as null.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Released even when the Java setter throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

		/// <summary>
		/// Cached delegate for Java calls to getName, built on first request by GetGetNameHandler.
		/// </summary>
		static global::System.Delegate cb_getName;
#pragma warning disable 0169
		static global::System.Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Same path as n_GetEmail: the managed Name value goes back to Java as a new local
			// string reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides GalritecEvent.Name by calling getName on this Java object and copying the
		/// result.
		/// </summary>
		public override unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Cached delegate for Java calls to getParameters.
		/// </summary>
		static global::System.Delegate cb_getParameters;
#pragma warning disable 0169
		static global::System.Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParameters);
			return cb_getParameters;
		}

		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetEmailEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed dictionary into a Java Map local reference that
			// the caller receives.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Parameters);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable because the Java method may return no map; a non-null result is a
		/// JavaDictionary that wraps the Java map.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Parameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetEmailEvent']/method[@name='getParameters' and count(parameter)=0]"
			[Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler")]
			get {
				const string __id = "getParameters.()Ljava/util/Map;";


			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned map reference to the JavaDictionary
					// wrapper, which then owns it.
					return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// One member table per binding type, keyed by the JNI class name; every JNI lookup in this
		/// class, class_ref included, goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SetEmailEvent", typeof (SetEmailEvent));
	}
}
