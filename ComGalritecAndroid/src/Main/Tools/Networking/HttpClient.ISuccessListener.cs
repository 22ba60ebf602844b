/*
 * Gives managed code a view of the generic Java HttpClient$SuccessListener callback, whose one
 * method receives the response. The Java type parameter T has no managed counterpart here, so the
 * response arrives as a plain Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Galritec.Android.Main.Tools.Networking {
	public partial class HttpClient {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/interface[@name='HttpClient.SuccessListener']"
		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$SuccessListener", "", "Com.Galritec.Android.Main.Tools.Networking.HttpClient/ISuccessListenerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public interface ISuccessListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Java calls of sendResponse reach this method through the delegate factory on
			// ISuccessListenerInvoker named here.
			[global::Android.Runtime.Register ("sendResponse", "(Ljava/lang/Object;)V", "GetSendResponse_Ljava_lang_Object_Handler:Com.Galritec.Android.Main.Tools.Networking.HttpClient/ISuccessListenerInvoker, GarvoNia.Android.Wrapper")]
			void SendResponse (global::Java.Lang.Object p0);
		}
	}
}
