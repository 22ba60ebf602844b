/*
 * Exposes the Java class com/drarebex/internal/NetworkConnectionException to C# as a
 * Java.Lang.Object peer, and every member resolves its Java counterpart through the single static
 * _members table by JNI name and signature. The properties read or write the Java instance fields
 * on every access, so nothing is cached on the managed side and each get or set is a JNI call. The
 * two public constructors create a new Java object in three steps: StartCreateInstance, then
 * SetHandle, then FinishCreateInstance. The protected constructor only wraps an existing
 * reference. CancelReason is virtual, and the handler and native callback pair let a Java call
 * reach a C# override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	[global::Android.Runtime.Register ("com/drarebex/internal/NetworkConnectionException", DoNotGenerateAcw=true)]
	public partial class NetworkConnectionException : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for com/drarebex/internal/NetworkConnectionException, looked up through
		/// _members. The new modifier hides the base class's class_ref, so code using this type
		/// gets this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Gives the same handle as ThresholdClass below, because both come from the
				// JniPeerType held in _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's own _members makes lookups done by the base class resolve
			// against NetworkConnectionException and not against java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this marks the class boundary the runtime uses to tell
			// a plain instance of this binding from one of a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(NetworkConnectionException) passed to XAPeerMembers
			// below.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// There is one table per bound class, built in the static initializer. It holds the Java
		/// class and the field and method IDs it resolves, keyed by strings such as "BuildConfig.I"
		/// used in the members below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/NetworkConnectionException", typeof (NetworkConnectionException));

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. No Java constructor runs,
		/// and transfer decides whether this peer takes over the reference it is given.
		/// </summary>
		protected NetworkConnectionException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// BuildConfig
		/// </java-name>
		[global::Android.Runtime.Register ("BuildConfig")]
		public unsafe int BuildConfig {
			get {
				const string __id = "BuildConfig.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "BuildConfig.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='ClientDeviceConfigListenerNotFoundException']"
		[global::Android.Runtime.Register ("ClientDeviceConfigListenerNotFoundException")]
		public unsafe double ClientDeviceConfigListenerNotFoundException {
			get {
				// D is the JNI code for a Java double, which matches the C# double and
				// GetDoubleValue.
				const string __id = "ClientDeviceConfigListenerNotFoundException.D";

				var __v = _members.InstanceFields.GetDoubleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "ClientDeviceConfigListenerNotFoundException.D";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='CustomFields']"
		[global::Android.Runtime.Register ("CustomFields")]
		public unsafe double CustomFields {
			get {
				const string __id = "CustomFields.D";

				var __v = _members.InstanceFields.GetDoubleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "CustomFields.D";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='fromCode']"
		[global::Android.Runtime.Register ("fromCode")]
		public unsafe global::Java.Lang.Object FromCode {
			get {
				// L...; marks an object type. The getter receives a local reference, and GetObject
				// with TransferLocalRef takes ownership of it, so the getter has no separate
				// delete.
				const string __id = "fromCode.Ljava/lang/Object;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// If the Java field is null the handle is zero, and GetObject returns null for it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "fromCode.Ljava/lang/Object;";

				// The value becomes a new local reference that only lives for the SetValue call.
				// The field keeps its own reference to the object, so the finally can delete the
				// local one even when SetValue throws.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='getCode']"
		[global::Android.Runtime.Register ("getCode")]
		public unsafe int GetCode {
			get {
				const string __id = "getCode.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "getCode.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='getMessage']"
		[global::Android.Runtime.Register ("getMessage")]
		public unsafe global::Java.Lang.Object GetMessage {
			get {
				const string __id = "getMessage.Ljava/lang/Object;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Works the same way as FromCode: the local reference is handed to GetObject, and
				// a null field gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "getMessage.Ljava/lang/Object;";

				// The managed value becomes a temporary local reference, which is released in the
				// finally once the field holds the object.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='put']"
		[global::Android.Runtime.Register ("put")]
		public unsafe float Put {
			get {
				// F is the JNI code for float, so the C# float is read through GetSingleValue.
				const string __id = "put.F";

				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "put.F";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='valueOf']"
		[global::Android.Runtime.Register ("valueOf")]
		public unsafe long ValueOf {
			get {
				// J is the JNI code for a 64-bit Java long, so the value is read with
				// GetInt64Value into a C# long.
				const string __id = "valueOf.J";

				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "valueOf.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/field[@name='values']"
		[global::Android.Runtime.Register ("values")]
		public unsafe float Values {
			get {
				const string __id = "values.F";

				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "values.F";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/constructor[@name='NetworkConnectionException' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The type is preserved using DynamicallyAccessedMembers on the constructor")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe NetworkConnectionException (global::Java.Lang.Object p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side creates a managed subclass, its handle is already set by the time
			// this body runs. Returning here stops the Java constructor from running a second time
			// on the same object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack only for this call. A null p0 is passed as
				// a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance uses GetType(), so a managed subclass gets its own Java
				// class. SetHandle must come before FinishCreateInstance so that this peer owns
				// the new reference before the Java constructor can call back into managed code.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI calls are done, because __args holds only its
				// raw handle and the garbage collector does not track that.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/constructor[@name='NetworkConnectionException' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The type is preserved using DynamicallyAccessedMembers on the constructor")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
		public unsafe NetworkConnectionException (global::Java.Lang.Object p0, global::Java.Lang.Object p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same three-step creation as the one-argument constructor, using two object
				// slots. Either argument may be null and is then passed as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Ljava/lang/Object;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the native callback delegate. It is created on the first request and reused on
		/// every later request.
		/// </summary>
		static global::System.Delegate? cb_CancelReason_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CancelReason names this method as the connector the runtime
		/// uses when it binds a managed override of CancelReason to Java.
		/// </summary>
		static global::System.Delegate GetCancelReason_IHandler ()
		{
			if (cb_CancelReason_I is null)
				cb_CancelReason_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_CancelReason_I);
			return cb_CancelReason_I;
		}

		/// <summary>
		/// Entry point for calls coming from Java. It finds the managed peer for native__this with
		/// DoNotTransfer, because the JNI frame still owns that reference, then calls the virtual
		/// CancelReason so that any C# override runs.
		/// </summary>
		static int n_CancelReason_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.NetworkConnectionException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __rm = __this.CancelReason (p0);
			return __rm;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='NetworkConnectionException']/method[@name='CancelReason' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("CancelReason", "(I)I", "GetCancelReason_IHandler")]
		public virtual unsafe int CancelReason (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("CancelReason.(I)I", this, __args);
			return __rm;
		}

	}
}
