/*
 * Wraps a Java event-builder class so managed code can create it and call its single conversion
 * method through JNI, and so that Java calls to that method reach a managed override. The
 * constructor builds the Java object from a tenant id and a user-info object. The conversion
 * method passes an event and a realtime flag to Java and wraps the Java event it returns. Every
 * call finds the Java class and its methods through the shared static _members table, and the
 * nested Constants class does the same for the Java nested class of that name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Common
{
    /// <summary>
    /// DoNotGenerateAcw=true binds this type to an existing Java class instead of producing a Java
    /// wrapper for it, so the class name here must match the Java class exactly.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/common/OptistreamEventBuilder", DoNotGenerateAcw=true)]
    public class OptistreamEventBuilder : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached delegate for Java-to-managed calls of the conversion method; it stays null until
        /// the handler below is first asked for it and is reused after that.
        /// </summary>
        static Delegate? cb_convertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_Z;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the connector string on ConvertGalritecToOptistreamEvent, so
        /// renaming it stops Java calls from reaching managed overrides.
        /// </summary>
        static Delegate GetConvertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_ZHandler()
        {
            // Built lazily, so the delegate is created only if Java ever has to reach a managed
            // override.
            if (cb_convertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_Z == null)
                cb_convertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZ_L)n_ConvertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_Z);
            return cb_convertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_Z;
        }

        /// <summary>
        /// Runs when Java calls the conversion method on an object whose managed peer overrides it:
        /// it finds the managed peers of the Java object and the event, calls the managed virtual
        /// method, and turns the managed result back into a JNI handle for Java.
        /// </summary>
        static global::System.IntPtr n_ConvertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_Z(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_galritecEvent, bool isRealtime)
        {
            // DoNotTransfer because Java still owns the references it passed in, so the wrappers
            // must not release them.
            global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The ! applied below adds no null check, so a null event from Java reaches the
            // override as null.
            global::Com.Galritec.Android.Main.Events.GalritecEvent? galritecEvent = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.GalritecEvent>(native_galritecEvent, JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a local reference that serves as the
            // method's return value.
            return JNIEnv.ToLocalJniHandle(__this.ConvertGalritecToOptistreamEvent(galritecEvent!, isRealtime));
        }
#pragma warning restore 0169

        /// <summary>
        /// Keyed on the JNI class name; every constructor, method and handle property of this class
        /// goes through it, so that string must stay in step with the Java class name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galritec/android/main/common/OptistreamEventBuilder", typeof(global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder));

        /// <summary>
        /// Raw handle of the Java class, for code in this assembly that needs the class reference
        /// itself.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether the
        /// wrapper takes over the given reference.
        /// </summary>
        protected OptistreamEventBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.RegisterAttribute(".ctor", "(ILcom/galritec/android/main/common/UserInfo;)V", "")]
        public unsafe OptistreamEventBuilder(int tenantId, global::Com.Galritec.Android.Main.Common.UserInfo userInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already attached, for instance when Java
            // built it and the runtime is activating its managed peer, so a second Java instance
            // must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Two slots, in the order of the Java constructor signature: the int, then the
                // user-info reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue(tenantId);
                // A null userInfo is passed as a null Java reference rather than rejected here.
                __args [1] = new JniArgumentValue((userInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userInfo).Handle);
                // Passing the runtime type lets a managed subclass be created through its own Java
                // class instead of the base one.
                var __r = _members.InstanceMethods.StartCreateInstance("(ILcom/galritec/android/main/common/UserInfo;)V", ((object) this).GetType(), __args);
                // The wrapper keeps its own reference to the new Java object and frees the local
                // one, so the handle must be set before FinishCreateInstance runs.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(ILcom/galritec/android/main/common/UserInfo;)V", this, __args);
            } finally {
                // Keeps userInfo's managed peer alive until the Java call has returned, so the
                // handle copied into __args is not released by the collector mid-call.
                global::System.GC.KeepAlive (userInfo);
            }
        }

        /// <summary>
        /// The third argument names the handler method above, which the runtime finds by that
        /// string; the name and signature must match the Java method for calls in both directions.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("convertGalritecToOptistreamEvent", "(Lcom/galritec/android/main/events/GalritecEvent;Z)Lcom/galritec/android/optistream/OptistreamEvent;", "GetConvertGalritecToOptistreamEvent_Lcom_galritec_android_main_events_GalritecEvent_ZHandler")]
        public virtual unsafe global::Com.Galritec.Android.Optistream.OptistreamEvent? ConvertGalritecToOptistreamEvent(global::Com.Galritec.Android.Main.Events.GalritecEvent galritecEvent, bool isRealtime)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null event becomes a null Java reference; no check happens on the managed
                // side.
                __args [0] = new JniArgumentValue((galritecEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) galritecEvent).Handle);
                __args [1] = new JniArgumentValue(isRealtime);
                // For an instance of a managed subclass this calls the Java method non-virtually,
                // so an override that calls base does not loop back into itself through the
                // handler.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertGalritecToOptistreamEvent.(Lcom/galritec/android/main/events/GalritecEvent;Z)Lcom/galritec/android/optistream/OptistreamEvent;", this, __args);
                // The wrapper takes over the returned local reference; a null Java result comes
                // back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the event's peer alive until the Java call returns so its handle stays
                // valid during the call.
                global::System.GC.KeepAlive (galritecEvent);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.common']/class[@name='OptistreamEventBuilder.Constants']"
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/common/OptistreamEventBuilder$Constants", DoNotGenerateAcw=true)]
        public sealed class Constants : global::Java.Lang.Object
        {

            /// <summary>
            /// Separate member table for the nested Java class, whose JNI name joins outer and
            /// inner class names with $.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/common/OptistreamEventBuilder$Constants", typeof (global::Com.Galritec.Android.Main.Common.OptistreamEventBuilder.Constants));

            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java object; internal, so only this assembly can build wrappers
            /// from raw handles.
            /// </summary>
            internal Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
            public unsafe Constants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same guard as the outer constructor: creation is skipped when a Java object is
                // already attached.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // The Java constructor takes no arguments, so null is passed for the argument
                    // array and the finally block has nothing to release.
                    var __r = _members.InstanceMethods.StartCreateInstance("()V", ((object) this).GetType (), null);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
                } finally {
                }
            }

        }

    }
}
