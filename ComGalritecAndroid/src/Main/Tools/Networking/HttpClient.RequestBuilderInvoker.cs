/*
 * Gives the abstract RequestBuilder a concrete managed type, so any Java builder object can be
 * held and used through it. This type only wraps an existing handle. Send goes straight to the
 * Java object's own send() through a virtual JNI call.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace Com.Galritec.Android.Main.Tools.Networking {
	public partial class HttpClient {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/class[@name='HttpClient.RequestBuilder']"
		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$RequestBuilder", DoNotGenerateAcw=true)]
		internal class RequestBuilderInvoker : global::Com.Galritec.Android.Main.Tools.Networking.HttpClient.RequestBuilder {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/tools/networking/HttpClient$RequestBuilder", typeof (RequestBuilderInvoker));

			/// <summary>
			/// Only attaches to an existing Java reference; this type offers no way to create a new
			/// Java builder.
			/// </summary>
			public RequestBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::Android.Runtime.Register ("send", "()V", "GetSendHandler")]
			public override unsafe void Send ()
			{
				// The abstract Java method is dispatched virtually in every case, so whichever
				// Java subclass the object belongs to supplies send().
				_members.InstanceMethods.InvokeAbstractVoidMethod ("send.()V", this, null);
			}
		}
	}
}
