/*
 * Exposes a Java configuration object to .NET as LogsConfigs, with a string endpoint, a boolean
 * flag and an int id, each readable and writable. Each property accessor calls the matching Java
 * getter or setter through the shared _members table and converts strings to and from JNI
 * references. Calls also run the other way: when Java calls an accessor, the runtime takes a
 * delegate from the handler method named in the Register attribute, and the n_ method finds the
 * managed peer and uses its virtual property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Sdk_configs.Configs
{
    /// <summary>
    /// Binds this class to the Java class named here; DoNotGenerateAcw means no Java wrapper is
    /// produced, so that Java class must already exist.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/sdk_configs/configs/LogsConfigs", DoNotGenerateAcw=true)]
    public class LogsConfigs : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-class table that resolves the Java class and caches method IDs by the
        /// "name.signature" strings used below; every accessor and the constructor go through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/configs/LogsConfigs", typeof (LogsConfigs));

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

        /// <summary>
        /// ThresholdClass and ThresholdType both report this exact class, so the base can tell an
        /// instance of LogsConfigs from one of a managed subclass.
        /// </summary>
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
        /// Wraps an existing Java object instead of creating one; transfer tells the base whether
        /// this wrapper takes over the reference or leaves it to its owner.
        /// </summary>
        protected LogsConfigs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Delegate cache for the Java-to-managed getter callback; it stays null until the handler
        /// below first builds it, and is reused after that.
        /// </summary>
        static Delegate? cb_getLogsServiceEndpoint;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third Register argument on the LogsServiceEndpoint getter; the runtime
        /// calls it when linking the Java method to managed code.
        /// </summary>
        static Delegate GetGetLogsServiceEndpointHandler ()
        {
            if (cb_getLogsServiceEndpoint == null)
                cb_getLogsServiceEndpoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogsServiceEndpoint);
            return cb_getLogsServiceEndpoint;
        }

        static IntPtr n_GetLogsServiceEndpoint (IntPtr jnienv, IntPtr native__this)
        {
            // native__this belongs to the JNI caller, so DoNotTransfer leaves it unreleased; the !
            // asserts the lookup found a peer.
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads through the virtual property so a managed override supplies the value;
            // NewString hands Java a new local reference, and a null string becomes a null
            // reference.
            return JNIEnv.NewString (__this.LogsServiceEndpoint);
        }
#pragma warning restore 0169

        static Delegate? cb_setLogsServiceEndpoint_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetLogsServiceEndpoint_Ljava_lang_String_Handler ()
        {
            if (cb_setLogsServiceEndpoint_Ljava_lang_String_ == null)
                cb_setLogsServiceEndpoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogsServiceEndpoint_Ljava_lang_String_);
            return cb_setLogsServiceEndpoint_Ljava_lang_String_;
        }

        static void n_SetLogsServiceEndpoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logsServiceEndpoint)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming reference belongs to the Java caller, so its text is copied without
            // releasing it; a null Java string yields null.
            string? logsServiceEndpoint = JNIEnv.GetString (native_logsServiceEndpoint, JniHandleOwnership.DoNotTransfer);
            __this.LogsServiceEndpoint = logsServiceEndpoint;
        }
#pragma warning restore 0169

        /// <summary>
        /// Null passes both ways: a null Java result reads as null, and setting null sends a null
        /// reference to setLogsServiceEndpoint.
        /// </summary>
        public virtual unsafe string? LogsServiceEndpoint {
            [global::Android.Runtime.Register ("getLogsServiceEndpoint", "()Ljava/lang/String;", "GetGetLogsServiceEndpointHandler")]
            get {
                const string __id = "getLogsServiceEndpoint.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setLogsServiceEndpoint", "(Ljava/lang/String;)V", "GetSetLogsServiceEndpoint_Ljava_lang_String_Handler")]
            set {
                const string __id = "setLogsServiceEndpoint.(Ljava/lang/String;)V";
                // Creates a Java string as a local reference that this setter owns until the
                // finally block.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Runs even if the Java setter throws, so each call frees its local reference
                    // instead of filling the JNI local reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate? cb_isProdLogsEnabled;
#pragma warning disable 0169
        static Delegate GetIsProdLogsEnabledHandler ()
        {
            if (cb_isProdLogsEnabled == null)
                cb_isProdLogsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsProdLogsEnabled);
            return cb_isProdLogsEnabled;
        }

        static bool n_IsProdLogsEnabled (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ProdLogsEnabled;
        }
#pragma warning restore 0169

        static Delegate? cb_setProdLogsEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetProdLogsEnabled_ZHandler ()
        {
            if (cb_setProdLogsEnabled_Z == null)
                cb_setProdLogsEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetProdLogsEnabled_Z);
            return cb_setProdLogsEnabled_Z;
        }

        static void n_SetProdLogsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool prodLogsEnabled)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ProdLogsEnabled = prodLogsEnabled;
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to isProdLogsEnabled and setProdLogsEnabled; a boolean crosses JNI by value, so no
        /// reference is created or freed.
        /// </summary>
        public virtual unsafe bool ProdLogsEnabled {
            [global::Android.Runtime.Register ("isProdLogsEnabled", "()Z", "GetIsProdLogsEnabledHandler")]
            get {
                const string __id = "isProdLogsEnabled.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setProdLogsEnabled", "(Z)V", "GetSetProdLogsEnabled_ZHandler")]
            set {
                const string __id = "setProdLogsEnabled.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        static Delegate? cb_getTenantId;
#pragma warning disable 0169
        static Delegate GetGetTenantIdHandler ()
        {
            if (cb_getTenantId == null)
                cb_getTenantId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTenantId);
            return cb_getTenantId;
        }

        static int n_GetTenantId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.TenantId;
        }
#pragma warning restore 0169

        static Delegate? cb_setTenantId_I;
#pragma warning disable 0169
        static Delegate GetSetTenantId_IHandler ()
        {
            if (cb_setTenantId_I == null)
                cb_setTenantId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTenantId_I);
            return cb_setTenantId_I;
        }

        static void n_SetTenantId_I (IntPtr jnienv, IntPtr native__this, int tenantId)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.LogsConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TenantId = tenantId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java int and C# int are both 32-bit signed, so any value such as -1 passes unchanged in
        /// both directions.
        /// </summary>
        public virtual unsafe int TenantId {
            [global::Android.Runtime.Register ("getTenantId", "()I", "GetGetTenantIdHandler")]
            get {
                const string __id = "getTenantId.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setTenantId", "(I)V", "GetSetTenantId_IHandler")]
            set {
                const string __id = "setTenantId.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe LogsConfigs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means a Java instance is bound to this object, so returning
            // here avoids creating a second one.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // Passing the runtime type lets StartCreateInstance create the Java type of a managed
            // subclass if there is one, otherwise of LogsConfigs.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // Binding the handle before FinishCreateInstance runs the Java ()V constructor lets
            // calls made during construction find this peer; TransferLocalRef hands the local
            // reference to the object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
    }
}
