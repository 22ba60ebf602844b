/*
 * Binds a generic Java interface whose single method, Values, takes one object.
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

namespace Com.Drarebex.Provider.Base {
	[global::Android.Runtime.RegisterAttribute ("com/drarebex/provider/base/CancelReason", "", "Com.Drarebex.Provider.Base.ICancelReasonInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"DataOutput"})]
	public interface ICancelReason : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		[global::Android.Runtime.RegisterAttribute ("values", "(Ljava/lang/Object;)V", "GetValues_Ljava_lang_Object_Handler:Com.Drarebex.Provider.Base.ICancelReasonInvoker, IxtaNor")]
		void Values (global::Java.Lang.Object p0);
	}
}
