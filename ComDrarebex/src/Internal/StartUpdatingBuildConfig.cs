/*
 * Managed peer for a Java enum nested in startUpdating, giving static access to its valueOf and
 * values methods and to its getCode constant. Each member goes through JNI on every call. The
 * local references returned are passed to GetObject or GetArray with TransferLocalRef, so the
 * managed side owns and frees them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='startUpdating']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/drarebex/internal/startUpdating$BuildConfig", DoNotGenerateAcw=true)]
	public sealed class StartUpdatingBuildConfig : global::Java.Lang.Enum {

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/drarebex/internal/startUpdating$BuildConfig", typeof (global::Com.Drarebex.Internal.StartUpdatingBuildConfig));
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

		internal StartUpdatingBuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/drarebex/internal/startUpdating$BuildConfig;", "")]
		public static unsafe global::Com.Drarebex.Internal.StartUpdatingBuildConfig ValueOf (string? name)
		{
			// The name is passed as a Java string and deleted in the finally block. Java's
			// Enum.valueOf throws IllegalArgumentException for a name with no matching constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/drarebex/internal/startUpdating$BuildConfig;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.StartUpdatingBuildConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("getCode")]
		public static global::Com.Drarebex.Internal.StartUpdatingBuildConfig? GetCode {
			get {
				const string __id = "getCode.Lcom/drarebex/internal/startUpdating$BuildConfig;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The static field is fetched again on every read, so nothing is cached on the
				// managed side.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.StartUpdatingBuildConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("values", "()[Lcom/drarebex/internal/startUpdating$BuildConfig;", "")]
		public static unsafe global::Com.Drarebex.Internal.StartUpdatingBuildConfig[] Values ()
		{
			const string __id = "values.()[Lcom/drarebex/internal/startUpdating$BuildConfig;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the Java array into a managed array of enum peers and takes ownership
			// of the array reference.
			return (global::Com.Drarebex.Internal.StartUpdatingBuildConfig[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Drarebex.Internal.StartUpdatingBuildConfig));
		}
	}
}
