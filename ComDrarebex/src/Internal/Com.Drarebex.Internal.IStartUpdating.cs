/*
 * Binds a Java interface with one method that maps a workmanager Data object to a UUID.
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
	[global::Android.Runtime.RegisterAttribute ("com/drarebex/internal/startUpdating", "", "Com.Drarebex.Internal.IStartUpdatingInvoker")]
	public interface IStartUpdating : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The result is a Java UUID peer, not System.Guid, so callers that need a Guid must
		/// convert it themselves.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getCode", "(Lcom/drarebex/workmanager/datatypes/Data;)Ljava/util/UUID;", "GetGetCode_Lcom_drarebex_workmanager_datatypes_Data_Handler:Com.Drarebex.Internal.IStartUpdatingInvoker, IxtaNor")]
		global::Java.Util.UUID GetCode (global::Com.Drarebex.Workmanager.Datatypes.Data p0);
	}
}
