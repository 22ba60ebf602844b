/*
 * Declares a delegate with the signature of ISetDeviceConfigEventListener.Values: a
 * ShowAppUsageSettings and a long in, a UUID out.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Java.Util;
using Java.Util.Concurrent;
using Com.Drarebex.Interfaces;
using Com.Drarebex.Workmanager.Datatypes;

namespace Com.Drarebex.Internal {
	public delegate global::Java.Util.UUID SetDeviceConfigEventValuesHandler (global::Com.Drarebex.Internal.ShowAppUsageSettings p0, long p1);
}
