/*
 * Binds the abstract Java class GalritecEvent to .NET in both directions. Managed subclasses
 * override Name and Parameters, and Java reaches those overrides through the n_ callbacks. Each
 * Register attribute names a Get...Handler method that supplies its callback. Java instances with
 * no managed peer are wrapped in GalritecEventInvoker, whose overrides call getName and
 * getParameters back through JNI. Both types keep a static JniPeerMembers built from the same Java
 * class name, and their Threshold properties report it to the Java.Lang.Object base.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Events {

	/// <summary>
	/// Base of every event reported through Galritec.ReportEvent: a name and its parameters. The
	/// SDK's own events (Core_events) derive from it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.events']/class[@name='GalritecEvent']"
	[global::Android.Runtime.Register ("com/galritec/android/main/events/GalritecEvent", DoNotGenerateAcw=true)]
	public abstract partial class GalritecEvent : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI class and method lookups for this Java class, so each call avoids a new
		/// lookup by name; ThresholdClass and class_ref both read the class handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/GalritecEvent", typeof (GalritecEvent));

		/// <summary>
		/// Gives the handle of the Java class itself, not of an instance; the reference is held by
		/// the cached JniType in _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer says whether the
		/// wrapper takes over the reference it is given.
		/// </summary>
		protected GalritecEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Kept in a static field so the delegate handed to JNI as a native method stays reachable
		/// for as long as Java may call it.
		/// </summary>
		static Delegate? cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Name's getter; the runtime calls it while registering
		/// natives for a managed subclass, and the delegate is built only on the first call.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Java passes its own object as native__this; DoNotTransfer finds the managed peer without
		/// taking ownership of a handle that Java still holds.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java on a managed subclass: the name goes back as a new local reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.GalritecEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overridden by managed subclasses; Java's getName on such an object reaches this getter
		/// through n_GetName.
		/// </summary>
		public abstract string? Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events']/class[@name='GalritecEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")] get;
		}

		static Delegate? cb_getParameters;
#pragma warning disable 0169
		static Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParameters);
			return cb_getParameters;
		}

		/// <summary>
		/// Mirrors n_GetName for getParameters: it finds the managed peer, then turns its
		/// dictionary into a java.util.Map for Java.
		/// </summary>
		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.GalritecEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives a new local reference to a Java map with the same entries;
			// for example, a key "screen" with a Java string value reaches Java as that map entry.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Parameters);
		}
#pragma warning restore 0169

		public abstract IDictionary<string, global::Java.Lang.Object?>? Parameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events']/class[@name='GalritecEvent']/method[@name='getParameters' and count(parameter)=0]"
			[Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler")] get;
		}
	}

	/// <summary>
	/// Wraps a Java event whose class has no managed peer of its own; the abstract members call
	/// into Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/galritec/android/main/events/GalritecEvent", DoNotGenerateAcw=true)]
	internal partial class GalritecEventInvoker : GalritecEvent {
		/// <summary>
		/// Used for Java objects that are GalritecEvent instances of a class with no binding of
		/// their own.
		/// </summary>
		public GalritecEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Names the same Java class as the base but records typeof(GalritecEventInvoker), so
		/// ThresholdType reports the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/GalritecEvent", typeof (GalritecEventInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string? Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				// An abstract-method call dispatches virtually, so the Java subclass's own getName
				// runs and returns a local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString free the local reference after reading it; every
				// read of Name makes a fresh JNI call, and nothing is cached.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe IDictionary<string, global::Java.Lang.Object?>? Parameters {
			[Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler")]
			get {
				const string __id = "getParameters.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Wraps the returned java.util.Map and takes over its local reference; each read
				// of Parameters calls getParameters again.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
