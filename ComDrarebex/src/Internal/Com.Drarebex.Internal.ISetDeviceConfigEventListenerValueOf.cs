/*
 * Binds the nested Java interface setDeviceConfigEventListener$valueOf, which is the callback type
 * ISetDeviceConfigEventListener.GetCode takes as its second argument.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Java.Util;
using Java.Util.Concurrent;
using Com.Drarebex.Interfaces;
using Com.Drarebex.Workmanager.Datatypes;

namespace Com.Drarebex.Internal {
	[global::Android.Runtime.RegisterAttribute ("com/drarebex/internal/setDeviceConfigEventListener$valueOf", "", "Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOfInvoker")]
	public interface ISetDeviceConfigEventListenerValueOf : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// Java declares a HashMap and two ints with a void return. The binding surfaces the map as
		/// an IDictionary of strings, so it is marshaled between the two types at the boundary.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("CancelReason", "(Ljava/util/HashMap;II)V", "GetCancelReason_Ljava_util_HashMap_IIHandler:Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOfInvoker, IxtaNor")]
		void CancelReason (global::System.Collections.Generic.IDictionary<string, string> p0, int p1, int p2);
	}
}
