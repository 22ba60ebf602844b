/*
 * Wraps the Java class com/drarebex/internal/get as a subclass of the Remove binding. It offers a
 * static BuildConfig that returns a Get, a sealed Start override and two valueOf overloads. Every
 * call goes through _members and is made non-virtually. There is no public constructor, so managed
 * code gets instances from Java results such as BuildConfig, wrapped through the internal handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='get']"
	[global::Android.Runtime.Register("com/drarebex/internal/get", DoNotGenerateAcw=true)]
	public sealed unsafe class Get : global::Com.Drarebex.Internal.Remove
	{
		/// <summary>
		/// Overloads in this class are told apart only by their JNI signature strings, such as
		/// "valueOf.()V" and "valueOf.(Lcom/drarebex/internal/keySet;)V".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/get", typeof (Get));

		/// <summary>
		/// Raw jclass handle of the get class, from the same peer type _members uses.
		/// </summary>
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
		/// Used when wrapping Java references handed back to managed code; transfer sets who owns
		/// the handle.
		/// </summary>
		internal Get (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='get']/method[@name='BuildConfig' and count(parameter)=0]"
		[Register ("BuildConfig", "()Lcom/drarebex/internal/get;", "")]
		public static Get BuildConfig ()
		{
			// A static call, so there is no receiver and no arguments. GetObject reuses a managed
			// wrapper already registered for that Java object, or else builds one through the
			// internal constructor.
			return global::Java.Lang.Object.GetObject<Get> (_members.StaticMethods.InvokeObjectMethod ("BuildConfig.()Lcom/drarebex/internal/get;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='get']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "")]
		public sealed override void Start ()
		{
			// Overrides Start from Remove and is sealed here; the non-virtual invoke targets get's
			// own start()V.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("start.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='get']/method[@name='valueOf' and count(parameter)=0]"
		[Register ("valueOf", "()V", "")]
		public void ValueOf ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("valueOf.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='get']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='com.drarebex.internal.keySet']]"
		[Register ("valueOf", "(Lcom/drarebex/internal/keySet;)V", "")]
		public unsafe void ValueOf (KeySet p0)
		{
			// A null p0 is sent to Java as a null reference.
			try {
				// The single JNI argument lives on the stack only for this call.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("valueOf.(Lcom/drarebex/internal/keySet;)V", this, args);
			} finally {
				// Only p0's raw handle is in args, so p0 is kept reachable until Java returns;
				// otherwise the collector could finalize the wrapper mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
