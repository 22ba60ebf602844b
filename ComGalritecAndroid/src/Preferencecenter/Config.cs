/*
 * Wraps a Java Config object that carries a region string, an int tenant id and a brand-group id
 * string. The public constructor creates the Java object through JNI, and the three virtual
 * getters read the values back by calling Java's getters. Each getter is registered with a handler
 * method, so a managed subclass can override it. When Java then calls that getter, the matching n_
 * callback finds the managed peer and returns its property value. Both directions resolve through
 * the shared static _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galritec.Android.Preferencecenter {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Config']"
	[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/Config", DoNotGenerateAcw=true)]
	public class Config : global::Java.Lang.Object {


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
		/// The runtime uses this constructor to wrap an existing Java reference. It is protected so
		/// that managed subclasses can chain to it.
		/// </summary>
		protected Config (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Config']/constructor[@name='Config' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']"
		[Register (".ctor", "(Ljava/lang/String;ILjava/lang/String;)V", "")]
		public unsafe Config (string region, int tenantId, string brandGroupId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this managed object is being bound to a Java object that
			// exists. In that case a second Java instance must not be created, so the constructor
			// returns early.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings are converted to JNI local references before the try block. The finally
			// block releases both of them whether construction succeeds or throws.
			IntPtr native_region = JNIEnv.NewString (region);
			IntPtr native_brandGroupId = JNIEnv.NewString (brandGroupId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_region);
				__args [1] = new JniArgumentValue (tenantId);
				__args [2] = new JniArgumentValue (native_brandGroupId);
				// Passing this.GetType() lets a managed subclass get its matching Java type rather
				// than plain Config. SetHandle binds this wrapper to the new Java reference before
				// FinishCreateInstance completes construction, so the peer is registered by the
				// time the Java constructor finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILjava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_region);
				JNIEnv.DeleteLocalRef (native_brandGroupId);
			}
		}

		/// <summary>
		/// Caches the native callback delegate. It is created on the first request and reused on
		/// every later one.
		/// </summary>
		static Delegate? cb_getBrandGroupId;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the Register attribute on BrandGroupId. The runtime asks it for
		/// the callback when a managed subclass overrides that getter.
		/// </summary>
		static Delegate GetGetBrandGroupIdHandler ()
		{
			if (cb_getBrandGroupId == null)
				cb_getBrandGroupId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBrandGroupId);
			return cb_getBrandGroupId;
		}

		static IntPtr n_GetBrandGroupId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller and must not
			// be released here. The null-forgiving operator assumes a managed peer exists for that
			// object.
			global::Com.Galritec.Android.Preferencecenter.Config __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the managed value. A null BrandGroupId becomes
			// IntPtr.Zero, which Java sees as null.
			return JNIEnv.NewString (__this.BrandGroupId);
		}
#pragma warning restore 0169

		static Delegate? cb_getRegion;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy-cache pattern as the brand-group handler, but for getRegion.
		/// </summary>
		static Delegate GetGetRegionHandler ()
		{
			if (cb_getRegion == null)
				cb_getRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRegion);
			return cb_getRegion;
		}

		static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Preferencecenter.Config __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Region);
		}
#pragma warning restore 0169

		static Delegate? cb_getTenantId;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy-cache pattern, but for getTenantId; the callback returns a plain int.
		/// </summary>
		static Delegate GetGetTenantIdHandler ()
		{
			if (cb_getTenantId == null)
				cb_getTenantId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTenantId);
			return cb_getTenantId;
		}

		static int n_GetTenantId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Preferencecenter.Config __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int goes back to Java directly, so there is no JNI reference to create or free.
			return __this.TenantId;
		}
#pragma warning restore 0169

		public virtual unsafe string? BrandGroupId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Config']/method[@name='getBrandGroupId' and count(parameter)=0]"
			[Register ("getBrandGroupId", "()Ljava/lang/String;", "GetGetBrandGroupIdHandler")]
			get {
				const string __id = "getBrandGroupId.()Ljava/lang/String;";
				try {
					// InvokeVirtualObjectMethod calls the Java getter. When this object is a
					// managed subclass, a base.BrandGroupId call from an override reaches the Java
					// implementation instead of re-entering the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString builds a managed string and releases the local reference. A Java
					// null comes back as null, which is why the property is typed string?.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe string? Region {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Config']/method[@name='getRegion' and count(parameter)=0]"
			[Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler")]
			get {
				const string __id = "getRegion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe int TenantId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Config']/method[@name='getTenantId' and count(parameter)=0]"
			[Register ("getTenantId", "()I", "GetGetTenantIdHandler")]
			get {
				const string __id = "getTenantId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// This static table ties the JNI class name to typeof(Config). The constructor, the
		/// getters and the callbacks all depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/Config", typeof (Config));
	}
}
