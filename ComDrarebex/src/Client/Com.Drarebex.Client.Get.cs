/*
 * Binds a sealed Java class that implements the activity lifecycle callback interface and exposes
 * two extra calls. Each lifecycle method packs its arguments on the stack, invokes the Java method
 * of exactly this class nonvirtually, and keeps the arguments alive until Java returns. The
 * Register attributes carry no handler name, so Java cannot route these calls into managed
 * overrides, which the sealed class does not allow anyway. CancelReason is a static call that
 * returns an instance of this class or null. ValueOf returns a FromCode object from the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client
{
    [global::Android.Runtime.RegisterAttribute("com/drarebex/client/get", DoNotGenerateAcw=true)]
    public sealed class Get : global::Java.Lang.Object, global::Android.App.Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Hides the inherited class_ref; yields the JNI class handle that _members resolved for
        /// this Java class.
        /// </summary>
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "Java.Interop's New* methods preserve the base type constructor")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares these values with an instance's actual type; because the class is
        /// sealed, they always describe this type itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal, so outside code cannot wrap raw handles with it; transfer states whether the
        /// wrapper takes over the reference.
        /// </summary>
        internal Get (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Static member table for the Java class name used in the Register attribute; every call
        /// below resolves its method through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/get", typeof (Get));

        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe Get () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already bound, so construction never allocates a
            // second one.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object, adopts its local reference and then runs the Java
            // no-argument constructor, in that order.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='CancelReason' and count(parameter)=0]"
        [Register ("CancelReason", "()Lcom/drarebex/client/get;", "")]
        public static unsafe global::Com.Drarebex.Client.Get? CancelReason ()
        {
            // The id joins the Java method name and its JNI signature with a dot, which is the key
            // the member table looks up.
            const string __id = "CancelReason.()Lcom/drarebex/client/get;";

            try {
                // A null Java result arrives as a zero handle, which GetObject maps to null;
                // otherwise the wrapper takes ownership of the local reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Get> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='onActivityCreated' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.os.Bundle']]"
        [Register ("onActivityCreated", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "")]
        public unsafe void OnActivityCreated (global::Android.App.Activity? activity, global::Android.OS.Bundle? savedInstanceState)
        {
            // Nonvirtual invocation runs the Java implementation declared by this class; since the
            // type is sealed, no managed override could intercept it.
            const string __id = "onActivityCreated.(Landroid/app/Activity;Landroid/os/Bundle;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (activity);
                __args [1] = new JniArgumentValue (savedInstanceState);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                // KeepAlive holds both arguments until the Java call returns, even when it throws.
                global::System.GC.KeepAlive (activity);
                global::System.GC.KeepAlive (savedInstanceState);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='onActivityDestroyed' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("onActivityDestroyed", "(Landroid/app/Activity;)V", "")]
        public unsafe void OnActivityDestroyed (global::Android.App.Activity? activity)
        {
            // Same pattern with a single argument: one stack slot, a nonvirtual call, then
            // KeepAlive on the activity.
            const string __id = "onActivityDestroyed.(Landroid/app/Activity;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (activity);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (activity);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='onActivityPaused' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("onActivityPaused", "(Landroid/app/Activity;)V", "")]
        public unsafe void OnActivityPaused (global::Android.App.Activity? activity)
        {
            // The single argument is placed in a one-element stack array that lives only for this
            // call.
            const string __id = "onActivityPaused.(Landroid/app/Activity;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (activity);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (activity);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='onActivityResumed' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("onActivityResumed", "(Landroid/app/Activity;)V", "")]
        public unsafe void OnActivityResumed (global::Android.App.Activity? activity)
        {
            // Forwards the resume notification to the Java implementation of this class.
            const string __id = "onActivityResumed.(Landroid/app/Activity;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (activity);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (activity);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='onActivitySaveInstanceState' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.os.Bundle']]"
        [Register ("onActivitySaveInstanceState", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "")]
        public unsafe void OnActivitySaveInstanceState (global::Android.App.Activity? activity, global::Android.OS.Bundle? outState)
        {
            // outState is the Bundle that saved state is written into, so it must stay reachable
            // until the call returns; the finally block ensures that.
            const string __id = "onActivitySaveInstanceState.(Landroid/app/Activity;Landroid/os/Bundle;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (activity);
                __args [1] = new JniArgumentValue (outState);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (activity);
                global::System.GC.KeepAlive (outState);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='onActivityStarted' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("onActivityStarted", "(Landroid/app/Activity;)V", "")]
        public unsafe void OnActivityStarted (global::Android.App.Activity? activity)
        {
            // Forwards the start notification to the Java implementation; the activity is kept
            // alive for the duration of the call.
            const string __id = "onActivityStarted.(Landroid/app/Activity;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (activity);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (activity);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='onActivityStopped' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("onActivityStopped", "(Landroid/app/Activity;)V", "")]
        public unsafe void OnActivityStopped (global::Android.App.Activity? activity)
        {
            // Forwards the stop notification the same way, with one argument and a nonvirtual
            // call.
            const string __id = "onActivityStopped.(Landroid/app/Activity;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (activity);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (activity);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.client']/class[@name='get']/method[@name='valueOf' and count(parameter)=0]"
        [Register ("valueOf", "()Lcom/drarebex/internal/fromCode;", "")]
        public unsafe global::Com.Drarebex.Internal.FromCode ValueOf ()
        {
            // Instance call on this object; through TransferLocalRef, the FromCode wrapper takes
            // ownership of the returned local reference.
            const string __id = "valueOf.()Lcom/drarebex/internal/fromCode;";

            try {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.FromCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

    }
}
