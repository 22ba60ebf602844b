/*
 * Declares an internal SupportedOSPlatformAttribute that does nothing, and binds the Java class
 * com/galritec/android/BuildConfig to a managed BuildConfig type. The binding exposes the Java
 * build fields as C# constants. The class reference, peer members and threshold class and type all
 * come from one static JniPeerMembers instance. A new managed BuildConfig creates its Java
 * instance through that same instance.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace System.Runtime.Versioning {
	/// <summary>
	/// Because the attribute class is marked conditional on NEVER, the compiler drops uses of the
	/// attribute unless that symbol is defined.
	/// </summary>
	[System.Diagnostics.ConditionalAttribute("NEVER")]
	[System.AttributeUsageAttribute ((System.AttributeTargets)2047, AllowMultiple=true, Inherited=false)]
	internal sealed class SupportedOSPlatformAttribute : Attribute
	{
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
namespace Com.Galritec.Android {
	[global::Android.Runtime.Register ("com/galritec/android/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : Java.Lang.Object {

        /// <summary>
        /// Register ties each constant to the Java field of that name. These are C# consts, so
        /// callers compile the value in, and a change here only reaches them once they are rebuilt.
        /// </summary>
        [global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

        [global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

        [global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.galritec.android";

        [global::Android.Runtime.Register ("GARVONIA_RUNTIME_ENV")]
		public const string GarvoNiaRuntimeEnv = (string) "prod";

        [global::Android.Runtime.Register ("GALRITEC_VERSION_NAME")]
		public const string GalritecVersionName = (string) "7.4.1";
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// The new modifier hides the base class_ref, so code that goes through BuildConfig gets
		/// this class's own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Wraps an existing Java reference; transfer decides whether this object takes ownership
		/// of the handle.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so a handle that is already set means a Java
			// peer exists and no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object with the no-argument signature "()V". The handle must be set
			// before FinishCreateInstance, because that call receives this wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this,  null);

		}
	}
}
