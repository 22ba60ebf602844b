/*
 * Exposes a Java listener interface to .NET through the Android binding layer, so managed code can
 * call it or implement it. Each member's registration pairs a Java name and JNI signature with the
 * handler the runtime uses to route calls. GetCode takes the nested callback interface from the
 * companion file.
 */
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
	[global::Android.Runtime.RegisterAttribute ("com/drarebex/internal/setDeviceConfigEventListener", "", "Com.Drarebex.Internal.ISetDeviceConfigEventListenerInvoker")]
	public interface ISetDeviceConfigEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The descriptor reads as a UUID and the nested valueOf interface in, and a Java boolean
		/// out, which surfaces as bool.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getCode", "(Ljava/util/UUID;Lcom/drarebex/internal/setDeviceConfigEventListener$valueOf;)Z", "GetGetCode_Ljava_util_UUID_Lcom_drarebex_internal_setDeviceConfigEventListener_valueOf_Handler:Com.Drarebex.Internal.ISetDeviceConfigEventListenerInvoker, IxtaNor")]
		bool GetCode (global::Java.Util.UUID p0, global::Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf p1);

		[global::Android.Runtime.RegisterAttribute ("valueOf", "()Z", "GetValueOfHandler:Com.Drarebex.Internal.ISetDeviceConfigEventListenerInvoker, IxtaNor")]
		bool ValueOf ();

		/// <summary>
		/// The J in the descriptor is a Java long, matching p1 as a 64-bit long; the
		/// SetDeviceConfigEventValuesHandler delegate has this same shape.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("values", "(Lcom/drarebex/internal/showAppUsageSettings;J)Ljava/util/UUID;", "GetValues_Lcom_drarebex_internal_showAppUsageSettings_JHandler:Com.Drarebex.Internal.ISetDeviceConfigEventListenerInvoker, IxtaNor")]
		global::Java.Util.UUID Values (global::Com.Drarebex.Internal.ShowAppUsageSettings p0, long p1);
	}
}
