/*
 * Wraps a Java configuration object as RealtimeConfigs, which holds two nullable strings, a
 * gateway and a token, each readable and writable. Reads and writes from .NET call the matching
 * Java accessor through _members and convert strings across JNI, freeing each local reference they
 * create. Calls from Java go the other way, through the n_ callbacks that the runtime gets from
 * the handler methods named in the Register attributes. These callbacks find the managed peer and
 * use its virtual properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Sdk_configs.Configs
{
    /// <summary>
    /// Maps the class to this Java name; DoNotGenerateAcw means the Java class is expected to exist
    /// already rather than be produced.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/sdk_configs/configs/RealtimeConfigs", DoNotGenerateAcw=true)]
    public class RealtimeConfigs : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup for the Java class and the method IDs named by the __id strings; it must
        /// name the same class as the Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/configs/RealtimeConfigs", typeof (RealtimeConfigs));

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

        /// <summary>
        /// Together with ThresholdClass, identifies RealtimeConfigs itself to the base class as
        /// distinct from any managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper becomes the owner of
        /// the reference.
        /// </summary>
        protected RealtimeConfigs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Delegate cache for the gateway getter callback; it is null until first requested.
        /// </summary>
        static Delegate? cb_getRealtimeGateway;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by the name given in the Register attribute on the
        /// RealtimeGateway getter.
        /// </summary>
        static Delegate GetGetRealtimeGatewayHandler ()
        {
            if (cb_getRealtimeGateway == null)
                cb_getRealtimeGateway = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRealtimeGateway);
            return cb_getRealtimeGateway;
        }

        static IntPtr n_GetRealtimeGateway (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Goes through the virtual property so a managed override is used; null becomes a null
            // reference for Java.
            return JNIEnv.NewString (__this.RealtimeGateway);
        }
#pragma warning restore 0169

        static Delegate? cb_setRealtimeGateway_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetRealtimeGateway_Ljava_lang_String_Handler ()
        {
            if (cb_setRealtimeGateway_Ljava_lang_String_ == null)
                cb_setRealtimeGateway_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRealtimeGateway_Ljava_lang_String_);
            return cb_setRealtimeGateway_Ljava_lang_String_;
        }

        static void n_SetRealtimeGateway_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realtimeGateway)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The reference is owned by the caller, so its text is copied without releasing it;
            // null stays null.
            string? realtimeGateway = JNIEnv.GetString (native_realtimeGateway, JniHandleOwnership.DoNotTransfer);
            __this.RealtimeGateway = realtimeGateway;
        }
#pragma warning restore 0169

        /// <summary>
        /// Accepts and returns null, because both directions map a null reference to null and back.
        /// </summary>
        public virtual unsafe string? RealtimeGateway {
            [global::Android.Runtime.Register ("getRealtimeGateway", "()Ljava/lang/String;", "GetGetRealtimeGatewayHandler")]
            get {
                const string __id = "getRealtimeGateway.()Ljava/lang/String;";
                // Looks up the method ID by __id through _members and calls it on the Java object;
                // the result is a local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies the text, then releases that local reference because of TransferLocalRef.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setRealtimeGateway", "(Ljava/lang/String;)V", "GetSetRealtimeGateway_Ljava_lang_String_Handler")]
            set {
                const string __id = "setRealtimeGateway.(Ljava/lang/String;)V";
                // This local reference is owned here and must be freed below.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Runs even if the Java call throws, so no local reference is left behind.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate? cb_getRealtimeToken;
#pragma warning disable 0169
        static Delegate GetGetRealtimeTokenHandler ()
        {
            if (cb_getRealtimeToken == null)
                cb_getRealtimeToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRealtimeToken);
            return cb_getRealtimeToken;
        }

        static IntPtr n_GetRealtimeToken (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.RealtimeToken);
        }
#pragma warning restore 0169

        static Delegate? cb_setRealtimeToken_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetRealtimeToken_Ljava_lang_String_Handler ()
        {
            if (cb_setRealtimeToken_Ljava_lang_String_ == null)
                cb_setRealtimeToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRealtimeToken_Ljava_lang_String_);
            return cb_setRealtimeToken_Ljava_lang_String_;
        }

        static void n_SetRealtimeToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realtimeToken)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.RealtimeConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? realtimeToken = JNIEnv.GetString (native_realtimeToken, JniHandleOwnership.DoNotTransfer);
            __this.RealtimeToken = realtimeToken;
        }
#pragma warning restore 0169

        /// <summary>
        /// Uses the same conversion rules as RealtimeGateway, including null passing through in
        /// both directions.
        /// </summary>
        public virtual unsafe string? RealtimeToken {
            [global::Android.Runtime.Register ("getRealtimeToken", "()Ljava/lang/String;", "GetGetRealtimeTokenHandler")]
            get {
                const string __id = "getRealtimeToken.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setRealtimeToken", "(Ljava/lang/String;)V", "GetSetRealtimeToken_Ljava_lang_String_Handler")]
            set {
                const string __id = "setRealtimeToken.(Ljava/lang/String;)V";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe RealtimeConfigs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already bound to this instance, so only one
            // Java object ever backs it.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // Creates the Java type that matches the runtime type, so a managed subclass gets its
            // own Java type.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The handle is bound before FinishCreateInstance runs the Java constructor, so
            // callbacks made during construction can find this peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
    }
}
