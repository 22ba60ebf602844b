/*
 * Adapts a .NET event handler to the Java SuccessListener. The constructor creates the Java object
 * of the registered class and stores the sender. Each sendResponse call from Java is then raised
 * as SuccessEventArgs with that sender.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace Com.Galritec.Android.Main.Tools.Networking {
	public partial class HttpClient {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/interface[@name='HttpClient.SuccessListener']"
		[global::Android.Runtime.Register ("mono/com/galritec/android/main/tools/networking/HttpClient_SuccessListenerImplementor")]
		internal sealed class ISuccessListenerImplementor : global::Java.Lang.Object, ISuccessListener {

			object sender;

			public ISuccessListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galritec/android/main/tools/networking/HttpClient_SuccessListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public EventHandler<HttpClient.SuccessEventArgs> Handler;
			public void SendResponse (global::Java.Lang.Object p0)
			{
				// Handler is read once, so clearing it after the check cannot cause a null call;
				// with no handler the response is dropped.
				var __h = Handler;
				if (__h != null)
					__h (sender, new HttpClient.SuccessEventArgs (p0));
			}

			/// <summary>
			/// Reports whether no handler remains attached.
			/// </summary>
			internal static bool __IsEmpty (ISuccessListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
