/*
 * Presents a Java class to managed code as a WorkContinuation subclass. Each property and method
 * turns its arguments into JNI values, calls the Java method with the same registered name and
 * signature through the shared _members table, and wraps the returned reference in a managed peer.
 * Instances are built only from existing Java references, through the internal handle constructor.
 * Any argument turned into a local reference is deleted after the call. Managed arguments are kept
 * alive until the call returns, so their handles stay valid.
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
using static Com.Drarebex.Workmanager.Datatypes.ExistingWorkPolicy;

/// <summary>
/// DoNotGenerateAcw means no Java callable wrapper is generated, so this type binds to the existing
/// Java class named here instead of defining a new one.
/// </summary>
[Register("com/drarebex/internal/CollectDataFinalStageWorker", DoNotGenerateAcw = true)]
public sealed unsafe class CollectDataFinalStageWorker : WorkContinuation
{
    /// <summary>
    /// Resolves the Java class once for this type. Each call below passes a "name.signature" key
    /// that must match a Java method exactly; a mismatch only shows up when that call runs.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/internal/CollectDataFinalStageWorker", typeof(CollectDataFinalStageWorker));

    /// <summary>
    /// Raw JNI class handle, taken from the same cached peer type as ThresholdClass.
    /// </summary>
    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Returning this type's _members makes inherited binding members resolve against this Java
    /// class rather than the base class.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// ThresholdClass and ThresholdType report this binding's Java and managed types to the
    /// runtime's dispatch checks; both come from _members.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps a Java object that already exists. transfer tells the peer whether to take over the
    /// given handle or to make its own reference.
    /// </summary>
    internal CollectDataFinalStageWorker(IntPtr javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    public ExistingWorkPolicy Code
    {
        [Register("getCode", "()Lcom/drarebex/workmanager/datatypes/ExistingWorkPolicy;", "")]
        get
        {
            // The non-virtual call runs this Java class's own getCode. TransferLocalRef gives the
            // returned local reference to the peer, which releases it instead of leaving it in the
            // local table.
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getCode.()Lcom/drarebex/workmanager/datatypes/ExistingWorkPolicy;", this, null);
            return Java.Lang.Object.GetObject<ExistingWorkPolicy>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    public bool Message
    {
        // A boolean result needs no reference handling.
        [Register("getMessage", "()Z", "")]
        get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getMessage.()Z", this, null);
    }

    public override CollectAppinfoDataWorker.Values WorkInfosLiveData
    {
        [Register("getWorkInfosLiveData", "()Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", "")]
        get
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getWorkInfosLiveData.()Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", this, null);
            return Java.Lang.Object.GetObject<CollectAppinfoDataWorker.Values>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    [Register("BuildConfig", "()Ljava/util/List;", "")]
    public IList<string> BuildConfig()
    {
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("BuildConfig.()Ljava/util/List;", this, null);
        // The returned java.util.List is wrapped so its String elements read as an IList<string>.
        return JavaList<string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register("BuildConfig", "(Lcom/drarebex/internal/CollectDataFinalStageWorker;)Ljava/util/Set;", "")]
    public static ICollection<string> BuildConfig(CollectDataFinalStageWorker worker)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null worker is sent as a null Java reference instead of failing on worker.Handle.
            args[0] = new JniArgumentValue(worker is null ? IntPtr.Zero : worker.Handle);
            // This is a static Java method, so no instance is passed, only args.
            var result = _members.StaticMethods.InvokeObjectMethod("BuildConfig.(Lcom/drarebex/internal/CollectDataFinalStageWorker;)Ljava/util/Set;", args);
            return JavaSet<string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the managed peer reachable until the JNI call has finished, so it cannot be
            // collected and its handle released while args[0] still points to it.
            GC.KeepAlive(worker);
        }
    }

    /// <summary>
    /// Sealed override of the protected base hook. The managed list is turned into a new Java list
    /// local reference before the call.
    /// </summary>
    [Register("BuildConfig", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "")]
    protected sealed override WorkContinuation BuildConfig(IList<WorkContinuation> continuations)
    {
        IntPtr listHandle = JavaList<WorkContinuation>.ToLocalJniHandle(continuations);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listHandle);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("BuildConfig.(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", this, args);
            return Java.Lang.Object.GetObject<WorkContinuation>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // listHandle is a local reference created by this method, so it is deleted in finally
            // even if the call throws. Without this, repeated calls would fill the limited local
            // reference table.
            JNIEnv.DeleteLocalRef(listHandle);
            GC.KeepAlive(continuations);
        }
    }

    [Register("CancelReason", "()Ljava/lang/String;", "")]
    public string CancelReason()
    {
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("CancelReason.()Ljava/lang/String;", this, null);
        // GetString reads the Java string into a managed string and, through TransferLocalRef,
        // releases the returned reference.
        return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register("ClientDeviceConfigListenerNotFoundException", "()Z", "")]
    public bool ClientDeviceConfigListenerNotFoundException()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("ClientDeviceConfigListenerNotFoundException.()Z", this, null);
    }

    [Register("CustomFields", "()Ljava/util/List;", "")]
    public IList<CollectDataFinalStageWorker> CustomFields()
    {
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("CustomFields.()Ljava/util/List;", this, null);
        // Each element of the returned list is wrapped as a CollectDataFinalStageWorker peer.
        return JavaList<CollectDataFinalStageWorker>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Sealed override: the base WorkContinuation call reaches the Java method directly, with no
    /// arguments.
    /// </summary>
    [Register("cancelWorkContinuation", "()Z", "")]
    public sealed override bool CancelWorkContinuation()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("cancelWorkContinuation.()Z", this, null);
    }

    [Register("enqueue", "()V", "")]
    public sealed override void Enqueue()
    {
        _members.InstanceMethods.InvokeNonvirtualVoidMethod("enqueue.()V", this, null);
    }

    [Register("fromCode", "()V", "")]
    public void FromCode()
    {
        _members.InstanceMethods.InvokeNonvirtualVoidMethod("fromCode.()V", this, null);
    }

    [Register("startWorkContinuation", "()Z", "")]
    public sealed override bool StartWorkContinuation()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("startWorkContinuation.()Z", this, null);
    }

    [Register("stopWorkContinuation", "()Z", "")]
    public sealed override bool StopWorkContinuation()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("stopWorkContinuation.()Z", this, null);
    }

    /// <summary>
    /// Same pattern as the protected list overload above: build the list, call, then delete the
    /// list handle and keep work alive.
    /// </summary>
    [Register("then", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "")]
    public sealed override WorkContinuation Then(IList<OneTimeWorkRequest> work)
    {
        IntPtr listHandle = JavaList<OneTimeWorkRequest>.ToLocalJniHandle(work);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listHandle);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("then.(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", this, args);
            return Java.Lang.Object.GetObject<WorkContinuation>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(listHandle);
            GC.KeepAlive(work);
        }
    }

    [Register("valueOf", "()Lcom/drarebex/internal/CollectRootDataWorker;", "")]
    public CollectRootDataWorker ValueOf()
    {
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("valueOf.()Lcom/drarebex/internal/CollectRootDataWorker;", this, null);
        // The result is wrapped as a CollectRootDataWorker peer, the WorkManager binding in this
        // namespace.
        return Java.Lang.Object.GetObject<CollectRootDataWorker>(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register("values", "()Ljava/util/List;", "")]
    public IList<WorkRequest> Values()
    {
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("values.()Ljava/util/List;", this, null);
        // Elements come back as WorkRequest peers.
        return JavaList<WorkRequest>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
    }
}
