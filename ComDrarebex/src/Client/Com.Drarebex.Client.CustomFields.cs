/*
 * Wraps a Java object that holds string keys and values. The constructor is internal, so in the
 * code shown instances come from DrareBexClient.CustomFields. Put and Get turn C# strings into
 * Java local references, call the Java method with them and delete those references in finally.
 * Get also turns the Java result back into a .NET string. Clear and KeySet take no arguments, and
 * KeySet returns the Java set wrapped as an ICollection<string>.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	/// <summary>
	/// Key/value pairs the client sends with each geolocation request.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.client']/class[@name='CustomFields']"
	[global::Android.Runtime.Register ("com/drarebex/client/CustomFields", DoNotGenerateAcw=true)]
	public sealed partial class CustomFields : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class named here; the peer members below hand that
		/// binding to the runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/CustomFields", typeof (CustomFields));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java object by its handle. transfer decides whether the wrapper owns
		/// that reference.
		/// </summary>
		internal CustomFields (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='CustomFields']/method[@name='put' and count(parameter)=2]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void Put (string key, string value)
		{
			const string __id = "put.(Ljava/lang/String;Ljava/lang/String;)V";
			// Each string argument gets its own Java local reference; both are created before the
			// try block.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// Two arguments in a stack array that lives only for this call. Key comes first,
				// then value, matching the order in the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				// A nonvirtual call runs the Java method declared on this class directly, without
				// looking up an override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Both local references are freed even when the Java call throws, so repeated Put
				// calls do not pile up references.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='CustomFields']/method[@name='get' and count(parameter)=1]"
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string Get (string key)
		{
			const string __id = "get.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetString turns the returned Java string into a .NET string and, with
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='CustomFields']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "")]
		public unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// There are no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='CustomFields']/method[@name='keySet' and count(parameter)=0]"
		[Register ("keySet", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string> KeySet ()
		{
			const string __id = "keySet.()Ljava/util/Set;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// FromJniHandle wraps the returned Java set and takes over its local reference.
			return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
