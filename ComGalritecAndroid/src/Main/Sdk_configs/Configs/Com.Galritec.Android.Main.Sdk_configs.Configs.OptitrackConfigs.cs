/*
 * Wraps a Java configuration object as OptitrackConfigs, with an int limit, a string endpoint and
 * an int site id, each readable and writable. .NET code reaches the Java accessors through each
 * property, which calls the JNI method named by its __id string via _members. Java code reaches
 * managed code through the n_ static callbacks, which the runtime gets from the handler methods
 * named in the Register attributes; each callback finds the managed peer and uses its virtual
 * property, so a managed subclass can override the Java behaviour. A new instance is made by the
 * public constructor, which creates and binds the Java object in three steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Sdk_configs.Configs
{
    /// <summary>
    /// Ties the class to this Java name; with DoNotGenerateAcw no Java wrapper class is produced,
    /// so the Java class must be present at run time.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/sdk_configs/configs/OptitrackConfigs", DoNotGenerateAcw=true)]
    public class OptitrackConfigs : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class lookup and a cache of method IDs keyed by the __id strings below;
        /// the class name here must match the Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/configs/OptitrackConfigs", typeof (OptitrackConfigs));

        /// <summary>
        /// Handle of the Java class from _members; new hides the base member with the same name.
        /// </summary>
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
        /// Reports OptitrackConfigs as the managed type for the base class, so it can tell this
        /// type apart from managed subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used to wrap a Java object that already exists; transfer decides whether the wrapper
        /// owns the reference it is given.
        /// </summary>
        protected OptitrackConfigs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Holds the getter callback delegate once the handler below has built it; it starts as
        /// null.
        /// </summary>
        static Delegate? cb_getMaxNumberOfParameters;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on the MaxNumberOfParameters getter; builds the delegate
        /// on its first call, and later calls reuse the cached one.
        /// </summary>
        static Delegate GetGetMaxNumberOfParametersHandler ()
        {
            if (cb_getMaxNumberOfParameters == null)
                cb_getMaxNumberOfParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxNumberOfParameters);
            return cb_getMaxNumberOfParameters;
        }

        static int n_GetMaxNumberOfParameters (IntPtr jnienv, IntPtr native__this)
        {
            // The caller owns native__this, so DoNotTransfer keeps it alive; the lookup returns
            // the managed peer for that Java object.
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MaxNumberOfParameters;
        }
#pragma warning restore 0169

        static Delegate? cb_setMaxNumberOfParameters_I;
#pragma warning disable 0169
        static Delegate GetSetMaxNumberOfParameters_IHandler ()
        {
            if (cb_setMaxNumberOfParameters_I == null)
                cb_setMaxNumberOfParameters_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxNumberOfParameters_I);
            return cb_setMaxNumberOfParameters_I;
        }

        static void n_SetMaxNumberOfParameters_I (IntPtr jnienv, IntPtr native__this, int maxNumberOfParameters)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.MaxNumberOfParameters = maxNumberOfParameters;
        }
#pragma warning restore 0169

        /// <summary>
        /// Both accessors pass the raw 32-bit value through, so the code here imposes no range: 0
        /// or a negative number reaches Java unchanged.
        /// </summary>
        public virtual unsafe int MaxNumberOfParameters {
            [global::Android.Runtime.Register ("getMaxNumberOfParameters", "()I", "GetGetMaxNumberOfParametersHandler")]
            get {
                const string __id = "getMaxNumberOfParameters.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setMaxNumberOfParameters", "(I)V", "GetSetMaxNumberOfParameters_IHandler")]
            set {
                // The __id joins the Java method name and its JNI signature; (I)V means one int
                // argument and no result.
                const string __id = "setMaxNumberOfParameters.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A one-element argument buffer on the stack, valid only for this call.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        static Delegate? cb_getOptitrackEndpoint;
#pragma warning disable 0169
        static Delegate GetGetOptitrackEndpointHandler ()
        {
            if (cb_getOptitrackEndpoint == null)
                cb_getOptitrackEndpoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOptitrackEndpoint);
            return cb_getOptitrackEndpoint;
        }

        /// <summary>
        /// Called from Java; the result is a new local reference to a Java string, or a null
        /// reference when the property is null.
        /// </summary>
        static IntPtr n_GetOptitrackEndpoint (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.OptitrackEndpoint);
        }
#pragma warning restore 0169

        static Delegate? cb_setOptitrackEndpoint_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetOptitrackEndpoint_Ljava_lang_String_Handler ()
        {
            if (cb_setOptitrackEndpoint_Ljava_lang_String_ == null)
                cb_setOptitrackEndpoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOptitrackEndpoint_Ljava_lang_String_);
            return cb_setOptitrackEndpoint_Ljava_lang_String_;
        }

        static void n_SetOptitrackEndpoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optitrackEndpoint)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument reference stays owned by the Java caller, so only its text is copied; a
            // null reference gives null.
            string? optitrackEndpoint = JNIEnv.GetString (native_optitrackEndpoint, JniHandleOwnership.DoNotTransfer);
            __this.OptitrackEndpoint = optitrackEndpoint;
        }
#pragma warning restore 0169

        public virtual unsafe string? OptitrackEndpoint {
            [global::Android.Runtime.Register ("getOptitrackEndpoint", "()Ljava/lang/String;", "GetGetOptitrackEndpointHandler")]
            get {
                const string __id = "getOptitrackEndpoint.()Ljava/lang/String;";
                // Returns a local reference to the Java string that the getter produced.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef frees that local reference after copying the text, so repeated
                // reads leave no references behind.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setOptitrackEndpoint", "(Ljava/lang/String;)V", "GetSetOptitrackEndpoint_Ljava_lang_String_Handler")]
            set {
                const string __id = "setOptitrackEndpoint.(Ljava/lang/String;)V";
                // A null value becomes a null reference; otherwise this is a new local reference
                // owned by this setter.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the local reference whether or not the Java setter throws, so repeated
                    // sets don't exhaust the local reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate? cb_getSiteId;
#pragma warning disable 0169
        static Delegate GetGetSiteIdHandler ()
        {
            if (cb_getSiteId == null)
                cb_getSiteId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSiteId);
            return cb_getSiteId;
        }

        static int n_GetSiteId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.SiteId;
        }
#pragma warning restore 0169

        static Delegate? cb_setSiteId_I;
#pragma warning disable 0169
        static Delegate GetSetSiteId_IHandler ()
        {
            if (cb_setSiteId_I == null)
                cb_setSiteId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSiteId_I);
            return cb_setSiteId_I;
        }

        static void n_SetSiteId_I (IntPtr jnienv, IntPtr native__this, int siteId)
        {
            global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.OptitrackConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SiteId = siteId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same int pattern as MaxNumberOfParameters: nothing to allocate or free, so the setter
        /// needs no try/finally.
        /// </summary>
        public virtual unsafe int SiteId {
            [global::Android.Runtime.Register ("getSiteId", "()I", "GetGetSiteIdHandler")]
            get {
                const string __id = "getSiteId.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setSiteId", "(I)V", "GetSetSiteId_IHandler")]
            set {
                const string __id = "setSiteId.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe OptitrackConfigs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object was attached before this body ran,
            // so this constructor leaves it as it is.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // Uses the runtime type so that a managed subclass gets its own Java type; otherwise
            // this creates OptitrackConfigs.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // TransferLocalRef gives the new reference to this object; binding it before the Java
            // constructor runs lets callbacks during construction find the peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor, the ()V in __id, on the object bound above.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
    }
}
