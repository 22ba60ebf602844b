/*
 * Binds a Java interface with three executor accessors: a getCode getter surfaced as the Code
 * property, plus the ValueOf and Values methods.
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
	[global::Android.Runtime.RegisterAttribute ("com/drarebex/internal/WarmingUpLocationProvidersService", "", "Com.Drarebex.Internal.IWarmingUpLocationProvidersServiceInvoker")]
	public interface IWarmingUpLocationProvidersService : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Java's parameterless getCode maps to a read-only property, and the registration sits on
		/// the getter rather than on the property.
		/// </summary>
		global::Java.Util.Concurrent.IExecutorService Code {
			[global::Android.Runtime.RegisterAttribute ("getCode", "()Ljava/util/concurrent/ExecutorService;", "GetGetCodeHandler:Com.Drarebex.Internal.IWarmingUpLocationProvidersServiceInvoker, IxtaNor")]
			get;
		}

		[global::Android.Runtime.RegisterAttribute ("valueOf", "()Ljava/util/concurrent/ExecutorService;", "GetValueOfHandler:Com.Drarebex.Internal.IWarmingUpLocationProvidersServiceInvoker, IxtaNor")]
		global::Java.Util.Concurrent.IExecutorService ValueOf ();

		/// <summary>
		/// This returns the narrower Executor type, so callers get only execute, without
		/// ExecutorService's submit or shutdown.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("values", "()Ljava/util/concurrent/Executor;", "GetValuesHandler:Com.Drarebex.Internal.IWarmingUpLocationProvidersServiceInvoker, IxtaNor")]
		global::Java.Util.Concurrent.IExecutor Values ();
	}
}
