/*
 * Gives managed code a view of the Java HttpClient$ErrorListener callback interface, whose one
 * method receives a Java exception. The Register attribute names IErrorListenerInvoker as the
 * managed type that wraps Java objects implementing it.
 */
using System;
using Android.Runtime;

namespace Com.Galritec.Android.Main.Tools.Networking {
	public partial class HttpClient {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/interface[@name='HttpClient.ErrorListener']"
		[global::Android.Runtime.Register ("com/galritec/android/main/tools/networking/HttpClient$ErrorListener", "", "Com.Galritec.Android.Main.Tools.Networking.HttpClient/IErrorListenerInvoker")]
		public interface IErrorListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The handler string points the runtime at the Invoker's static delegate factory,
			/// which routes Java calls of sendError into this method.
			/// </summary>
			[global::Android.Runtime.Register ("sendError", "(Ljava/lang/Exception;)V", "GetSendError_Ljava_lang_Exception_Handler:Com.Galritec.Android.Main.Tools.Networking.HttpClient/IErrorListenerInvoker, GarvoNia.Android.Wrapper")]
			void SendError (global::Java.Lang.Exception p0);
		}
	}
}
