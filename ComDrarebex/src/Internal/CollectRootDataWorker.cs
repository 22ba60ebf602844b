/*
 * Binds a Java class to managed code as a sealed WorkManager subclass. The base WorkManager
 * operations (begin, enqueue and cancel work) are overridden so they reach the Java
 * implementations directly. The class also adds its own string, list and static calls. A static
 * BuildConfig() returns an instance. Others hand out related peers:
 * CollectAppinfoDataWorker.Values, CollectAppinfoDataWorker and CollectOtherDataWorker. Every call
 * marshals its arguments, invokes the Java method by its exact name and signature, and then
 * releases the local references it created.
 */
namespace Com.Drarebex.Internal;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Drarebex.Workmanager;
using Com.Drarebex.Workmanager.Datatypes;
using Java.Interop;

[Register("com/drarebex/internal/CollectRootDataWorker", DoNotGenerateAcw = true)]
public sealed unsafe class CollectRootDataWorker : WorkManager
{
    /// <summary>
    /// Cached JNI member lookups for this class. Instance and static calls below both use it.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/internal/CollectRootDataWorker", typeof(CollectRootDataWorker));

    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Only reachable inside the assembly. Managed peers come from GetObject wrapping a Java
    /// handle, as BuildConfig() does.
    /// </summary>
    internal CollectRootDataWorker(IntPtr javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    [Register("BuildConfig", "()Lcom/drarebex/internal/CollectRootDataWorker;", "")]
    public static CollectRootDataWorker BuildConfig()
    {
        // A static call with no arguments, so null is passed for args. The returned instance is
        // wrapped as a peer of this type.
        var result = _members.StaticMethods.InvokeObjectMethod("BuildConfig.()Lcom/drarebex/internal/CollectRootDataWorker;", null);
        return Java.Lang.Object.GetObject<CollectRootDataWorker>(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register("BuildConfig", "(Landroid/content/Context;Lcom/drarebex/internal/WarmingUpLocationProvidersService;)V", "")]
    public static void BuildConfig(Android.Content.Context context, IWarmingUpLocationProvidersService service)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // A null context or service becomes a null Java reference. The service goes through
            // Java.Lang.Object to get its handle, which throws if the implementation does not
            // derive from it.
            args[0] = new JniArgumentValue(context is null ? IntPtr.Zero : context.Handle);
            args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((Java.Lang.Object)service).Handle);
            _members.StaticMethods.InvokeVoidMethod("BuildConfig.(Landroid/content/Context;Lcom/drarebex/internal/WarmingUpLocationProvidersService;)V", args);
        }
        finally
        {
            // Both peers stay reachable until the static call returns, so neither handle can be
            // released during it.
            GC.KeepAlive(context);
            GC.KeepAlive(service);
        }
    }

    [Register("BuildConfig", "(Ljava/lang/String;)Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", "")]
    public CollectAppinfoDataWorker.Values BuildConfig(string value)
    {
        // The Java string created here is deleted in finally after the call.
        IntPtr valueHandle = JNIEnv.NewString(value);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(valueHandle);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("BuildConfig.(Ljava/lang/String;)Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", this, args);
            return Java.Lang.Object.GetObject<CollectAppinfoDataWorker.Values>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(valueHandle);
        }
    }

    [Register("CancelReason", "(Ljava/lang/String;)Z", "")]
    public bool CancelReason(string value)
    {
        // Same string pattern as above; the boolean result needs no reference handling.
        IntPtr valueHandle = JNIEnv.NewString(value);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(valueHandle);
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("CancelReason.(Ljava/lang/String;)Z", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(valueHandle);
        }
    }

    [Register("beginUniqueWork", "(Ljava/lang/String;Lcom/drarebex/workmanager/datatypes/ExistingWorkPolicy;Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "")]
    public sealed override WorkContinuation BeginUniqueWork(string uniqueWorkName, ExistingWorkPolicy existingWorkPolicy, IList<OneTimeWorkRequest> work)
    {
        // Creates two local references before the call. Both are deleted in finally, whichever way
        // the call ends.
        IntPtr nameHandle = JNIEnv.NewString(uniqueWorkName);
        IntPtr listHandle = JavaList<OneTimeWorkRequest>.ToLocalJniHandle(work);
        try
        {
            // The argument slots follow the signature order: [0] is the String name, [1] is the
            // ExistingWorkPolicy (null becomes a null reference), and [2] is the List of
            // OneTimeWorkRequest.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(nameHandle);
            args[1] = new JniArgumentValue(existingWorkPolicy is null ? IntPtr.Zero : existingWorkPolicy.Handle);
            args[2] = new JniArgumentValue(listHandle);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("beginUniqueWork.(Ljava/lang/String;Lcom/drarebex/workmanager/datatypes/ExistingWorkPolicy;Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", this, args);
            return Java.Lang.Object.GetObject<WorkContinuation>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nameHandle);
            JNIEnv.DeleteLocalRef(listHandle);
            // existingWorkPolicy and work are managed peers, not handles made here, so they are
            // kept alive instead of deleted.
            GC.KeepAlive(existingWorkPolicy);
            GC.KeepAlive(work);
        }
    }

    [Register("beginWith", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "")]
    public sealed override WorkContinuation BeginWith(IList<OneTimeWorkRequest> work)
    {
        // The work list becomes a Java list local reference, which is deleted after the call.
        IntPtr listHandle = JavaList<OneTimeWorkRequest>.ToLocalJniHandle(work);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listHandle);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("beginWith.(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", this, args);
            return Java.Lang.Object.GetObject<WorkContinuation>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(listHandle);
            GC.KeepAlive(work);
        }
    }

    /// <summary>
    /// Sealed override with no arguments; it forwards straight to the Java method.
    /// </summary>
    [Register("cancelAllWork", "()V", "")]
    public sealed override void CancelAllWork()
    {
        _members.InstanceMethods.InvokeNonvirtualVoidMethod("cancelAllWork.()V", this, null);
    }

    [Register("cancelAllWorkByTag", "(Ljava/lang/String;)V", "")]
    public sealed override void CancelAllWorkByTag(string tag)
    {
        // The tag is copied into a Java string for this one call.
        IntPtr tagHandle = JNIEnv.NewString(tag);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(tagHandle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("cancelAllWorkByTag.(Ljava/lang/String;)V", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(tagHandle);
        }
    }

    [Register("cancelUniqueWork", "(Ljava/lang/String;)V", "")]
    public sealed override void CancelUniqueWork(string uniqueWorkName)
    {
        // Same string pattern: the unique work name is passed and then deleted.
        IntPtr nameHandle = JNIEnv.NewString(uniqueWorkName);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nameHandle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("cancelUniqueWork.(Ljava/lang/String;)V", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nameHandle);
        }
    }

    [Register("cancelWorkById", "(Ljava/util/UUID;)V", "")]
    public sealed override void CancelWorkById(Java.Util.UUID id)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null id becomes a null Java reference. The id peer is kept alive until the call
            // returns.
            args[0] = new JniArgumentValue(id is null ? IntPtr.Zero : id.Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("cancelWorkById.(Ljava/util/UUID;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(id);
        }
    }

    [Register("enqueue", "(Ljava/util/List;)V", "")]
    public sealed override void Enqueue(IList<WorkRequest> workRequests)
    {
        // The requests are copied into a Java list; its local reference is deleted and the managed
        // list kept alive in finally.
        IntPtr listHandle = JavaList<WorkRequest>.ToLocalJniHandle(workRequests);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listHandle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("enqueue.(Ljava/util/List;)V", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(listHandle);
            GC.KeepAlive(workRequests);
        }
    }

    [Register("getCode", "(Ljava/util/List;Lcom/drarebex/workmanager/datatypes/ObserversOnOpt;)Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", "")]
    public CollectAppinfoDataWorker.Values GetCode(IList<string> items, ObserversOnOpt option)
    {
        // The items list becomes a Java List of String in args[0]. option goes in args[1], or a
        // null reference when it is null.
        IntPtr listHandle = JavaList<string>.ToLocalJniHandle(items);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(listHandle);
            args[1] = new JniArgumentValue(option is null ? IntPtr.Zero : option.Handle);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getCode.(Ljava/util/List;Lcom/drarebex/workmanager/datatypes/ObserversOnOpt;)Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", this, args);
            return Java.Lang.Object.GetObject<CollectAppinfoDataWorker.Values>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Only listHandle was created here, so it is the only handle deleted. The two managed
            // arguments are just kept alive.
            JNIEnv.DeleteLocalRef(listHandle);
            GC.KeepAlive(items);
            GC.KeepAlive(option);
        }
    }

    [Register("valueOf", "()Lcom/drarebex/internal/CollectAppinfoDataWorker;", "")]
    public CollectAppinfoDataWorker ValueOf()
    {
        // Wraps the result as a CollectAppinfoDataWorker peer.
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("valueOf.()Lcom/drarebex/internal/CollectAppinfoDataWorker;", this, null);
        return Java.Lang.Object.GetObject<CollectAppinfoDataWorker>(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register("valueOf", "(Ljava/lang/String;)Z", "")]
    public bool ValueOf(string value)
    {
        // Same string pattern, bound to the Java valueOf(String) overload.
        IntPtr valueHandle = JNIEnv.NewString(value);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(valueHandle);
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("valueOf.(Ljava/lang/String;)Z", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(valueHandle);
        }
    }

    [Register("values", "()Lcom/drarebex/internal/CollectOtherDataWorker;", "")]
    public CollectOtherDataWorker Values()
    {
        // Wraps the result as a CollectOtherDataWorker peer, the class bound in the file above.
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("values.()Lcom/drarebex/internal/CollectOtherDataWorker;", this, null);
        return Java.Lang.Object.GetObject<CollectOtherDataWorker>(result.Handle, JniHandleOwnership.TransferLocalRef);
    }
}
