/*
 * Binds `com/drarebex/internal/WarmUpLocationProvidersWorker`, a Java `FilterInputStream`
 * subclass, so managed code can build one around a .NET `Stream` and read from it. The constructor
 * adapts the `Stream` into a Java `InputStream` and passes it, with five numeric arguments, to the
 * Java constructor. The stream overrides are sealed and call the Java methods nonvirtually, so
 * `available`, `markSupported`, `read` and `skip` run this Java class's own implementations. The
 * array form of `read` copies the filled Java buffer back into the caller's array.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal
{
    [Register("com/drarebex/internal/WarmUpLocationProvidersWorker", DoNotGenerateAcw = true)]
    public sealed class WarmUpLocationProvidersWorker : Java.IO.FilterInputStream
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/internal/WarmUpLocationProvidersWorker", typeof(WarmUpLocationProvidersWorker));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal WarmUpLocationProvidersWorker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/io/InputStream;IISII)V", "")]
        public unsafe WarmUpLocationProvidersWorker(System.IO.Stream p0, int p1, int p2, short p3, int p4, int p5)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Parameter order is `InputStream`, int, int, short, int, int, and the six `args`
            // slots must follow it exactly.
            const string signature = "(Ljava/io/InputStream;IISII)V";

            if (Handle != IntPtr.Zero)
                return;

            // The adapter gives Java an `InputStream` that reads from `p0`. The Java object reads
            // through it later, so `p0` has to stay usable for as long as this worker is read.
            IntPtr nativeP0 = InputStreamAdapter.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[6];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2);
                // `p3` is a C# `short`, matching the Java `S` (short) slot in the signature.
                args[3] = new JniArgumentValue(p3);
                args[4] = new JniArgumentValue(p4);
                args[5] = new JniArgumentValue(p5);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Only this local reference is dropped; the Java object keeps its own reference to
                // the adapted stream.
                JNIEnv.DeleteLocalRef(nativeP0);
                GC.KeepAlive(p0);
            }
        }

        [Register("available", "()I", "")]
        public sealed override unsafe int Available()
        {
            // Per the `InputStream` contract, the result is an estimate of the bytes readable
            // without blocking, not the total remaining.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("available.()I", this, null);
        }

        [Register("markSupported", "()Z", "")]
        public sealed override unsafe bool MarkSupported()
        {
            // Reports whether this Java stream supports mark and reset.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("markSupported.()Z", this, null);
        }

        [Register("read", "()I", "")]
        public sealed override unsafe int Read()
        {
            // Per the `InputStream` contract, returns the next byte as 0–255, or -1 at end of
            // stream.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("read.()I", this, null);
        }

        [Register("read", "([BII)I", "")]
        public sealed override unsafe int Read(byte[] p0, int p1, int p2)
        {
            // Java fills a copy of `p0`, which is copied back afterwards. For example, an 8-byte
            // `p0` with `p1` = 2 and `p2` = 4 lets up to four bytes land in `p0[2]`..`p0[5]`. The
            // return is the count read, or -1 at end of stream.
            IntPtr nativeP0 = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2);
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("read.([BII)I", this, args);
            }
            finally
            {
                // With a `null` `p0` there is nothing to copy back or delete.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeP0, p0);
                    JNIEnv.DeleteLocalRef(nativeP0);
                }
                // Keeps `p0` reachable until the copy back is done.
                GC.KeepAlive(p0);
            }
        }

        [Register("skip", "(J)J", "")]
        public sealed override unsafe long Skip(long p0)
        {
            // The result is the number of bytes actually skipped, which the `InputStream` contract
            // allows to be less than `p0`.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeNonvirtualInt64Method("skip.(J)J", this, args);
        }
    }
}
