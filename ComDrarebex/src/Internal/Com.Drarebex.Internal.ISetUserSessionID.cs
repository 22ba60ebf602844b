using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Java.Util;
using Java.Util.Concurrent;
using Com.Drarebex.Interfaces;
using Com.Drarebex.Workmanager.Datatypes;

namespace Com.Drarebex.Internal {
	[global::Android.Runtime.RegisterAttribute ("com/drarebex/internal/setUserSessionID", "", "Com.Drarebex.Internal.ISetUserSessionIDInvoker")]
	public interface ISetUserSessionID : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The connector after the handler name points at the invoker type in the IxtaNor
		/// assembly; renaming either breaks handler lookup at runtime.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("BuildConfig", "(Ljava/net/HttpURLConnection;Lcom/drarebex/interfaces/ILogger;)V", "GetBuildConfig_Ljava_net_HttpURLConnection_Lcom_drarebex_interfaces_ILogger_Handler:Com.Drarebex.Internal.ISetUserSessionIDInvoker, IxtaNor")]
		void BuildConfig (global::Java.Net.HttpURLConnection p0, global::Com.Drarebex.Interfaces.ILogger p1);
	}
}
