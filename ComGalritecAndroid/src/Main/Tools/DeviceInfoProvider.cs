/*
 * Wraps a Java helper object that reports device details (language, user agent, IP, location, city
 * name) and lets managed subclasses override those Java methods. Each public member calls into
 * Java through the cached JniPeerMembers table. Each Get...Handler method is named in a Register
 * attribute and supplies the callback the runtime installs. When Java calls an overridden method,
 * the call then lands in the matching n_ method, which finds the managed peer and calls the
 * virtual member. Handler delegates are created lazily and cached in static fields, and strings
 * cross the boundary as Java local references converted with JNIEnv.GetString and NewString.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galritec.Android.Main.Tools
{
    /// <summary>
    /// A generated Java class
    /// </summary>
    [global::Android.Runtime.Register("com/galritec/android/main/tools/DeviceInfoProvider", DoNotGenerateAcw = true)]
    public class DeviceInfoProvider : global::Java.Lang.Object
    {

        /// <summary>
        /// Resolves the Java class and caches method IDs keyed by the name-and-signature strings
        /// used below.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/galritec/android/main/tools/DeviceInfoProvider", typeof(DeviceInfoProvider));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Read-only. Calls Java getDeviceLanguage with no arguments and converts the returned Java
        /// string to a managed string.
        /// </summary>
        public virtual unsafe string DeviceLanguage
        {
            [global::Android.Runtime.Register("getDeviceLanguage", "()Ljava/lang/String;", "GetGetDeviceLanguageHandler")]
            get
            {
                const string __id = "getDeviceLanguage.()Ljava/lang/String;";
                try
                {
                    // When the object is exactly this class, InvokeVirtualObjectMethod makes a
                    // normal virtual call. For a managed subclass it calls the Java method
                    // non-virtually, so an override that reads base.DeviceLanguage reaches the
                    // Java code instead of looping back through n_GetDeviceLanguage.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetString copies the characters and, because of TransferLocalRef, releases
                    // the returned local reference.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }
        /// <summary>
        /// Stays null until the runtime first asks for this handler, then holds the same delegate
        /// for later requests.
        /// </summary>
        static Delegate? cb_getDeviceLanguage;

        /// <summary>
        /// Named in the Register attribute above. It wraps n_GetDeviceLanguage with
        /// JNINativeWrapper, so managed exceptions thrown inside it are passed on to Java instead
        /// of escaping into native code.
        /// </summary>
        static Delegate GetGetDeviceLanguageHandler()
        {
            // Two threads that both see null each build a delegate for the same method, and either
            // result serves.
            if (cb_getDeviceLanguage == null)
                cb_getDeviceLanguage = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDeviceLanguage);
            return cb_getDeviceLanguage;
        }

        /// <summary>
        /// Entry point for Java. It finds the managed peer for native__this without taking
        /// ownership of that reference, reads the property, and returns a new Java string local
        /// reference for JNI to hand to the Java caller.
        /// </summary>
        static IntPtr n_GetDeviceLanguage(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer, because the reference belongs to the JNI call frame and is freed when
            // the call returns.
            global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.DeviceLanguage);
        }

        /// <summary>
        /// Same path as DeviceLanguage, for Java getUserAgent, including the non-virtual call for
        /// managed subclasses.
        /// </summary>
        public virtual unsafe string UserAgent
        {
            [global::Android.Runtime.Register("getUserAgent", "()Ljava/lang/String;", "GetGetUserAgentHandler")]
            get
            {
                const string __id = "getUserAgent.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }
        static Delegate? cb_getUserAgent;

        static Delegate GetGetUserAgentHandler()
        {
            if (cb_getUserAgent == null)
                cb_getUserAgent = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetUserAgent);
            return cb_getUserAgent;
        }

        /// <summary>
        /// Java-side entry for getUserAgent overrides, built the same way as n_GetDeviceLanguage.
        /// </summary>
        static IntPtr n_GetUserAgent(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.UserAgent);
        }

        /// <summary>
        /// Creates a new Java object by calling its one-argument constructor. A null context is
        /// passed to Java as a null reference.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe DeviceInfoProvider(global::Android.Content.Context? context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java side already created the object and the
            // runtime is only attaching this managed peer, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // StartCreateInstance makes the Java object and returns a local reference to it.
                // For a managed subclass the object is only allocated, and its constructor has not
                // run yet.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
                // The handle must be set before FinishCreateInstance. That way, if the Java
                // constructor calls an overridden method, the callback can find this managed peer.
                // TransferLocalRef lets SetHandle replace the local reference with one the object
                // owns.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);

                // Runs the Java constructor on the object when StartCreateInstance only allocated
                // it.
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                // Keeps context reachable until Java has finished using its handle, so its
                // finalizer cannot release the Java object mid-call.
                global::System.GC.KeepAlive(context);
            }
        }

        static Delegate? cb_getCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_;

        static Delegate GetGetCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_Handler()
        {
            if (cb_getCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_ == null)
                cb_getCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_GetCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_);
            return cb_getCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_;
        }

        /// <summary>
        /// Callback for Java calls to getCityNameFromLocation on an overriding subclass. Both
        /// arguments are wrapped without taking ownership, and the override's string result goes
        /// back as a new Java local reference.
        /// </summary>
        static IntPtr n_GetCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_location)
        {
            global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetObject returns null for a zero handle, so context and location can be null here
            // when Java passed null.
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Locations.Location? location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location>(native_location, JniHandleOwnership.DoNotTransfer)!;
            string __ret = __this.GetCityNameFromLocation(context, location);
            return JNIEnv.NewString(__ret);
        }

        /// <summary>
        /// Passes both objects to Java getCityNameFromLocation and returns its string. Either
        /// argument may be null, in which case it is sent as a Java null.
        /// </summary>
        [global::Android.Runtime.Register("getCityNameFromLocation", "(Landroid/content/Context;Landroid/location/Location;)Ljava/lang/String;", "GetGetCityNameFromLocation_Landroid_content_Context_Landroid_location_Location_Handler")]
        public virtual unsafe string GetCityNameFromLocation(global::Android.Content.Context? context, global::Android.Locations.Location? location)
        {
            const string __id = "getCityNameFromLocation.(Landroid/content/Context;Landroid/location/Location;)Ljava/lang/String;";
            try
            {
                // Two argument slots, context first and then location, in the order of the JNI
                // signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(location == null ? IntPtr.Zero : location.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Both wrappers stay reachable until the call has finished with their handles.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(location);
            }
        }

        static Delegate? cb_getDeviceLocation_Landroid_content_Context_;

        static Delegate GetGetDeviceLocation_Landroid_content_Context_Handler()
        {
            if (cb_getDeviceLocation_Landroid_content_Context_ == null)
                cb_getDeviceLocation_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetDeviceLocation_Landroid_content_Context_);
            return cb_getDeviceLocation_Landroid_content_Context_;
        }

        /// <summary>
        /// Callback for an overridden getDeviceLocation. It wraps context, calls the managed
        /// override and returns its Location to the Java caller.
        /// </summary>
        static IntPtr n_GetDeviceLocation_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Locations.Location __ret = __this.GetDeviceLocation(context);
            // ToLocalJniHandle makes a new local reference that JNI releases with the call frame,
            // so the managed Location keeps its own reference.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
        }

        /// <summary>
        /// Asks Java for a location using context and wraps the returned Location object.
        /// </summary>
        [global::Android.Runtime.Register("getDeviceLocation", "(Landroid/content/Context;)Landroid/location/Location;", "GetGetDeviceLocation_Landroid_content_Context_Handler")]
        public virtual unsafe global::Android.Locations.Location GetDeviceLocation(global::Android.Content.Context? context)
        {
            const string __id = "getDeviceLocation.(Landroid/content/Context;)Landroid/location/Location;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // GetObject takes over the returned local reference and gives back a managed
                // Location tied to that Java object.
                return global::Java.Lang.Object.GetObject<global::Android.Locations.Location>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        static Delegate? cb_getIP_Landroid_content_Context_;

        static Delegate GetGetIP_Landroid_content_Context_Handler()
        {
            if (cb_getIP_Landroid_content_Context_ == null)
                cb_getIP_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetIP_Landroid_content_Context_);
            return cb_getIP_Landroid_content_Context_;
        }

        /// <summary>
        /// Callback for an overridden getIP, built like the other callbacks: wrap the arguments,
        /// call the managed GetIP, and return a new Java string.
        /// </summary>
        static IntPtr n_GetIP_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.DeviceInfoProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            string __ret = __this.GetIP(context);
            return JNIEnv.NewString(__ret);
        }

        /// <summary>
        /// Calls Java getIP with context and converts the resulting Java string. context is kept
        /// alive until the call ends.
        /// </summary>
        [global::Android.Runtime.Register("getIP", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetIP_Landroid_content_Context_Handler")]
        public virtual unsafe string GetIP(global::Android.Content.Context? context)
        {
            const string __id = "getIP.(Landroid/content/Context;)Ljava/lang/String;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. transfer says whether the
        /// wrapper takes over the reference.
        /// </summary>
        protected DeviceInfoProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

    }
}
