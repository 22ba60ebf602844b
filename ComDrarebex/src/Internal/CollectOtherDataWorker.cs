/*
 * Binds a plain Java class (derived from Java.Lang.Object) whose methods take a string or a
 * Runnable and return a boolean, nothing, or a WarmingUpLocationProvidersService. String arguments
 * are copied into new Java strings for each call and deleted afterwards. The Runnable argument is
 * kept alive for the length of the call.
 */
namespace Com.Drarebex.Internal;

using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Values = Com.Drarebex.Internal.CollectAppinfoDataWorker.Values;


[Register("com/drarebex/internal/CollectOtherDataWorker", DoNotGenerateAcw = true)]
public sealed unsafe class CollectOtherDataWorker : Java.Lang.Object
{
    /// <summary>
    /// Cached JNI member lookups for this class. Every "name.signature" key below depends on it.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/internal/CollectOtherDataWorker", typeof(CollectOtherDataWorker));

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
    /// Internal, so peers are created from existing Java handles rather than by callers.
    /// </summary>
    internal CollectOtherDataWorker(IntPtr javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    [Register("BuildConfig", "(Ljava/lang/String;)Z", "")]
    public bool BuildConfig(string value)
    {
        // NewString makes a Java copy of value as a local reference. The try/finally below deletes
        // it whether the call returns or throws.
        IntPtr valueHandle = JNIEnv.NewString(value);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(valueHandle);
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("BuildConfig.(Ljava/lang/String;)Z", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(valueHandle);
        }
    }

    [Register("valueOf", "(Ljava/lang/Runnable;)V", "")]
    public void ValueOf(Java.Lang.IRunnable runnable)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The cast to Java.Lang.Object is needed to reach Handle; an IRunnable implementation
            // that does not derive from Java.Lang.Object throws InvalidCastException here.
            args[0] = new JniArgumentValue(runnable == null ? IntPtr.Zero : ((Java.Lang.Object)runnable).Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("valueOf.(Ljava/lang/Runnable;)V", this, args);
        }
        finally
        {
            // Holds runnable until the JNI call has returned, so its handle in args[0] stays
            // valid.
            GC.KeepAlive(runnable);
        }
    }

    [Register("valueOf", "(Ljava/lang/String;)Z", "")]
    public bool ValueOf(string value)
    {
        // Same string pattern as BuildConfig(string), but bound to the Java valueOf(String)
        // overload.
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

    [Register("values", "()Lcom/drarebex/internal/WarmingUpLocationProvidersService;", "")]
    public IWarmingUpLocationProvidersService Values()
    {
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("values.()Lcom/drarebex/internal/WarmingUpLocationProvidersService;", this, null);
        // The returned object is wrapped through the IWarmingUpLocationProvidersService interface
        // binding.
        return Java.Lang.Object.GetObject<IWarmingUpLocationProvidersService>(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register("values", "(Ljava/lang/String;)Z", "")]
    public bool Values(string value)
    {
        // Same string pattern, bound to the values(String) overload.
        IntPtr valueHandle = JNIEnv.NewString(value);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(valueHandle);
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("values.(Ljava/lang/String;)Z", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(valueHandle);
        }
    }
}
