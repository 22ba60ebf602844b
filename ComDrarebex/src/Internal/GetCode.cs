/*
 * Wraps the Java class com/drarebex/internal/getCode, exposing long, boolean, string and
 * JSONObject results plus void calls that take one primitive argument. Primitives cross JNI as
 * long (J), int (I) and boolean (Z), while object results are wrapped on return. Instances come
 * from the public constructor or from the static BuildConfig, which takes a JSONObject. Java names
 * such as BuildConfig, CancelReason and values have two overloads, so each call is picked by its
 * full name-plus-signature string. The Java getCode(long) is exposed as InvokeGetCode because the
 * Code property already carries the getCode getter.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;

namespace Com.Drarebex.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']"
	[global::Android.Runtime.Register("com/drarebex/internal/getCode", DoNotGenerateAcw=true)]
	public sealed unsafe class GetCode : global::Java.Lang.Object
	{
		/// <summary>
		/// Lookup table for every member below, keyed by JNI name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/getCode", typeof (GetCode));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, as GetObject does for the static BuildConfig result.
		/// </summary>
		internal GetCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/constructor[@name='getCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public GetCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an already bound handle in place instead of allocating another Java object.
			if (Handle != IntPtr.Zero)
				return;
			// The handle is set before FinishCreateInstance so the wrapper is bound while the Java
			// constructor runs.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Read-only: each read calls getCode()J on Java, with no managed caching.
		/// </summary>
		public long Code
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='getCode' and count(parameter)=0]"
			[Register("getCode", "()J", "")]
			get { return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getCode.()J", this, null); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='BuildConfig' and count(parameter)=0]"
		[Register ("BuildConfig", "()J", "")]
		public long BuildConfig ()
		{
			// Returns a long like Code, but from a separate Java method, BuildConfig()J.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("BuildConfig.()J", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='BuildConfig' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("BuildConfig", "(Lorg/json/JSONObject;)Lcom/drarebex/internal/getCode;", "")]
		public static unsafe GetCode BuildConfig (global::Org.Json.JSONObject p0)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// JSONObject is cast to Java.Lang.Object to reach its Handle; a null p0 becomes a
				// null Java reference.
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("BuildConfig.(Lorg/json/JSONObject;)Lcom/drarebex/internal/getCode;", args);
				// TransferLocalRef hands the returned local reference to the wrapper GetObject
				// produces or reuses.
				return global::Java.Lang.Object.GetObject<GetCode> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until the static call has returned, since args holds only its raw
				// handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='CancelReason' and count(parameter)=0]"
		[Register ("CancelReason", "()Z", "")]
		public bool CancelReason ()
		{
			// The JNI boolean (Z) result comes back as a C# bool.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("CancelReason.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='CancelReason' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("CancelReason", "(I)V", "")]
		public unsafe void CancelReason (int p0)
		{
			// The int is passed by value inside the argument, so unlike the object overloads no
			// KeepAlive is needed.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("CancelReason.(I)V", this, args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='CustomFields' and count(parameter)=0]"
		[Register ("CustomFields", "()Lorg/json/JSONObject;", "")]
		public global::Org.Json.JSONObject CustomFields ()
		{
			// Wraps the returned org.json.JSONObject; the wrapper takes over the call's local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("CustomFields.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='getCode' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getCode", "(J)V", "")]
		public unsafe void InvokeGetCode (long p0)
		{
			// The long is copied into the argument block, so nothing managed needs to stay alive
			// for the call.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getCode.(J)V", this, args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='valueOf' and count(parameter)=0]"
		[Register ("valueOf", "()J", "")]
		public long ValueOf ()
		{
			// Same ()J shape as Code and BuildConfig(), but a distinct Java method.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("valueOf.()J", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()Ljava/lang/String;", "")]
		public string Values ()
		{
			// JNIEnv.GetString copies the Java string into a managed string and frees the local
			// reference.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("values.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='getCode']/method[@name='values' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("values", "(J)V", "")]
		public unsafe void Values (long p0)
		{
			// Overload of Values told apart from the string getter only by its (J)V signature.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("values.(J)V", this, args);
		}
	}
}
