/*
 * Managed peers for a Java class that exposes one static boolean field, plus a nested Thread
 * subclass. The ValueOf property reads or writes the Java static field through JNI on every access
 * and keeps no managed copy. The nested GetCode thread is created from a Context and a String, and
 * its Run calls the Java run method non-virtually.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='isMyIpServiceRunning']"
	[global::Android.Runtime.Register ("com/drarebex/internal/isMyIpServiceRunning", DoNotGenerateAcw=true)]
	public sealed class IsMyIpServiceRunning : global::Java.Lang.Object {
		/// <summary>
		/// The field is registered as valueOf of Java type Z (boolean), so managed and Java code
		/// share one value.
		/// </summary>
		[Register ("valueOf")]
		public static bool ValueOf {
			get {
				return _members.StaticFields.GetBooleanValue ("valueOf.Z");
			}
			set {
				_members.StaticFields.SetValue ("valueOf.Z", value);
			}
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/drarebex/internal/isMyIpServiceRunning", typeof (global::Com.Drarebex.Internal.IsMyIpServiceRunning));
		internal static new IntPtr class_ref {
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

		internal IsMyIpServiceRunning (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='isMyIpServiceRunning']/constructor[@name='isMyIpServiceRunning' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IsMyIpServiceRunning () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached, construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor needs no argument buffer. StartCreateInstance allocates
			// the Java object, SetHandle takes ownership of it, and FinishCreateInstance runs the
			// Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='isMyIpServiceRunning']/class[@name='getCode']"
		[global::Android.Runtime.Register ("com/drarebex/internal/isMyIpServiceRunning$getCode", DoNotGenerateAcw=true)]
		public sealed class GetCode : global::Java.Lang.Thread {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='isMyIpServiceRunning']/class[@name='getCode']/constructor[@name='isMyIpServiceRunning.getCode' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
			[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
			public unsafe GetCode (global::Android.Content.Context? p0, string? p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// The name string becomes a Java local reference, deleted in the finally block
				// even if construction throws.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
					// Keeps the Context peer from being collected until the JNI calls that used
					// its handle have returned.
					global::System.GC.KeepAlive (p0);
				}
			}

			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/drarebex/internal/isMyIpServiceRunning$getCode", typeof (global::Com.Drarebex.Internal.IsMyIpServiceRunning.GetCode));
			internal static new IntPtr class_ref {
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

			internal GetCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='isMyIpServiceRunning']/class[@name='getCode']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "")]
			public override sealed unsafe void Run ()
			{
				// The non-virtual call always runs this Java class's own run method. Run is sealed
				// here, so a managed subclass cannot replace it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("run.()V", this, null);
			}
		}
	}
}
