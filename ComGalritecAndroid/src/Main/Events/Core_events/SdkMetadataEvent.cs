/*
 * Wraps a Java event class for .NET through JNI and exposes its parameter-key constants, its Name
 * and Parameters getters, and a staged builder that produces new events. Each With* call sends one
 * string and returns the next stage interface, so the compiler enforces this order: SDK platform,
 * SDK version, app namespace, location, longitude, latitude, IP, language, config file URL, then
 * Build. Builder wraps a Java object that implements every stage, while each I*Invoker wraps a
 * Java object known only through one stage interface and calls it by a method ID looked up on that
 * object's runtime class. Every type keeps a static JniPeerMembers bound to its Java class name,
 * and all JNI calls pass through it. Each string passed into a With* method becomes a JNI local
 * reference, and that reference is deleted after the Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Events.Core_events
{
    // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent</java-name>
    [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent", DoNotGenerateAcw=true)]
    public class SdkMetadataEvent : global::Com.Galritec.Android.Main.Events.GalritecEvent
    {
        /// <summary>
        /// Key for the app namespace value. The Register name ties this constant to the Java static
        /// field of that name. Because this is a C# const, its value is copied into calling
        /// assemblies at compile time, so a changed value only reaches callers that are rebuilt.
        /// </summary>
        [Register ("APP_NS_PARAM_KEY")]
        public const string AppNsParamKey = "app_ns";

        /// <summary>
        /// Key for the configuration file URL, set through WithConfigFileUrl, the last
        /// value-setting stage before Build.
        /// </summary>
        [Register ("CONFIG_FILE_URL_PARAM_KEY")]
        public const string ConfigFileUrlParamKey = "config_file_url";

        /// <summary>
        /// Event name constant that mirrors the Java EVENT_NAME field. Like the keys, it is
        /// compiled into callers rather than read from Java at runtime.
        /// </summary>
        [Register ("EVENT_NAME")]
        public const string EventName = "garvonia_metadata";

        /// <summary>
        /// Key for the IP value, set through WithIp, which comes right after the latitude stage.
        /// </summary>
        [Register ("IP_PARAM_KEY")]
        public const string IpParamKey = "ip";

        /// <summary>
        /// Key for the language value, set through WithLanguage, the stage between IP and config
        /// file URL.
        /// </summary>
        [Register ("LANGUAGE_PARAM_KEY")]
        public const string LanguageParamKey = "language";

        /// <summary>
        /// Key for the latitude value. The builder sets latitude after longitude, even though this
        /// constant is declared first.
        /// </summary>
        [Register ("LOCATION_LATITUDE_PARAM_KEY")]
        public const string LocationLatitudeParamKey = "location_latitude";

        /// <summary>
        /// Key for the longitude value, set through WithLocationLongitude right after WithLocation.
        /// </summary>
        [Register ("LOCATION_LONGITUDE_PARAM_KEY")]
        public const string LocationLongitudeParamKey = "location_longitude";

        /// <summary>
        /// Key for the single location string, which the builder takes separately from the
        /// longitude and latitude keys below and above it.
        /// </summary>
        [Register ("LOCATION_PARAM_KEY")]
        public const string LocationParamKey = "location";

        /// <summary>
        /// Key for the SDK platform value, which is the first value the staged builder accepts.
        /// </summary>
        [Register ("SDK_PLATFORM_PARAM_KEY")]
        public const string SdkPlatformParamKey = "sdk_platform";

        /// <summary>
        /// Key for the SDK version value, set right after the platform.
        /// </summary>
        [Register ("SDK_VERSION_PARAM_KEY")]
        public const string SdkVersionParamKey = "sdk_version";

        /// <summary>
        /// Delegate for n_GetName, created on first request by GetGetNameHandler and then reused.
        /// It stays null until the runtime asks for it.
        /// </summary>
        static Delegate? cb_getName;
        /// <summary>
        /// Delegate for n_GetParameters. It is created lazily and cached in the same way as
        /// cb_getName.
        /// </summary>
        static Delegate? cb_getParameters;
        /// <summary>
        /// JNI class handle of the wrapped Java class, read from _members. The new modifier hides
        /// the inherited member of the same name, so code in this type gets this class and not the
        /// base event class.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this type's member table, so inherited helpers look up
        /// methods and fields on this Java class instead of the base event's.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // The same static table is returned for every instance, so all instances share its
            // cached method IDs.
            get { return _members; }
        }

        /// <summary>
        /// Java class the runtime compares against when it decides how to dispatch a call. For this
        /// type it is the fixed class from _members, not the object's runtime class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            // Same handle as class_ref, so both lead to the one class reference held by _members.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type that pairs with ThresholdClass. It lets the runtime tell whether the
        /// instance is exactly this binding type or a managed subclass of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // ManagedPeerType is the typeof argument given to _members below, which is
            // SdkMetadataEvent.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; no Java object is created here. The
        /// transfer value says who owns javaReference: TransferLocalRef makes the wrapper take over
        /// and release the local reference, while DoNotTransfer leaves it with the caller.
        /// </summary>
        protected SdkMetadataEvent (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : 
                base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Named as the connector in the Register attribute on Name. The runtime calls it when a
        /// managed subclass overrides Name, to get the delegate it binds to Java's getName.
        /// </summary>
        static Delegate GetGetNameHandler ()
        {
            // Lazy creation. JNINativeWrapper wraps n_GetName in the runtime's exception handling
            // for calls that come from Java, and later calls return the cached delegate.
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint>) n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// Runs when Java calls getName on an object whose managed peer overrides Name. It finds
        /// the existing peer for native__this without taking ownership, because that handle belongs
        /// to the calling JNI frame.
        /// </summary>
        static nint n_GetName (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Turns the managed result into a new Java string local reference for Java to use. A
            // null Name gives a null reference.
            return global::Android.Runtime.JNIEnv.NewString (__this.Name);
        }

        /// <summary>
        /// Reads the name from Java. A managed subclass can override this property, and Java then
        /// reaches the override through n_GetName.
        /// </summary>
        public override unsafe string Name {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent']/method[@name='getName' and count(parameter)=0]"
            [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                // The lookup key is the method name, a dot, then the JNI signature. _members
                // resolves and caches the method ID under this key, so both parts must match the
                // Java method exactly or the lookup fails at runtime.
                const string __id = "getName.()Ljava/lang/String;";
        		// Virtual invocation with no arguments, so a Java subclass's getName override
        		// runs. The result is a raw local reference.
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            	// TransferLocalRef lets GetString release the local reference after copying the
            	// characters. The null-forgiving operator only silences the compiler warning; a
            	// null Java string still comes back as null.
            	return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Connector for Parameters, built lazily the same way as GetGetNameHandler.
        /// </summary>
        static Delegate GetGetParametersHandler ()
        {
            if (cb_getParameters == null)
                cb_getParameters = JNINativeWrapper.CreateDelegate ((Func<nint, nint, nint>) n_GetParameters);
            return cb_getParameters;
        }

        /// <summary>
        /// Java-to-managed entry for getParameters. It looks up the managed peer without owning
        /// native__this and converts the managed dictionary it returns into a Java Map.
        /// </summary>
        static nint n_GetParameters (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle produces a local reference that Java takes over as the method's
            // return value.
            return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Parameters);
        }

        /// <summary>
        /// Returns the event's parameters as a string-keyed dictionary. Each value is a
        /// Java.Lang.Object, so callers must convert the values themselves.
        /// </summary>
        public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Parameters {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent']/method[@name='getParameters' and count(parameter)=0]"
            [Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler")]
            get {
                // Key for getParameters, which takes no arguments and returns a java.util.Map.
                const string __id = "getParameters.()Ljava/util/Map;";
        		// Virtual call with no arguments. The Map comes back as a local reference.
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            	// JavaDictionary.FromJniHandle takes over the local reference and wraps the Java
            	// Map. Lookups on the result then go through JNI to that Java map instead of to a
            	// managed copy.
            	return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent']/method[@name='builder' and count(parameter)=0]"
        [Register ("builder", "()Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkPlatform;", "")]
        public static unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform? InvokeBuilder ()
        {
            // Calls Java's static builder(), the only entry into the staged chain shown here. Its
            // result type allows only WithSdkPlatform as the next call. Example:
            // InvokeBuilder().WithSdkPlatform("p").WithSdkVersion("v").WithAppNs("ns").WithLocation("loc").WithLocationLongitude("lon").WithLocationLatitude("lat").WithIp("ip").WithLanguage("en").WithConfigFileUrl("url").Build()
            // goes through the nine stages in order and ends with an SdkMetadataEvent.
            const string __id = "builder.()Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkPlatform;";
            // Static call, so there is no instance argument, and null means the method takes no
            // arguments.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // The runtime picks the wrapper type from the returned object's Java class. If no
            // managed type maps to that class, it falls back to the invoker named in the
            // ISdkPlatform RegisterAttribute. A null Java result gives null here, so a chained
            // call on it would throw NullReferenceException.
            return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Member table tying SdkMetadataEvent to its Java class by slash-separated name. Every
        /// property and method above goes through it, so the class path must match the Java class
        /// exactly or the first call fails.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent", typeof (global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent));
        /// <summary>
        /// Managed face of the Java builder class. It implements all ten stage interfaces, so one
        /// wrapper can stand for any point in the chain. Each With* method forwards one string to
        /// the Java method of the same name and wraps whatever Java returns, which need not be this
        /// same wrapper. The class is sealed and its constructor is internal, so code outside this
        /// assembly gets instances only from the runtime.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$Builder", DoNotGenerateAcw=true)]
        public sealed class Builder : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion
        {
            /// <summary>
            /// JNI class handle of the Java builder class, taken from the builder's own _members
            /// rather than the outer one.
            /// </summary>
            internal static new nint class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points inherited helpers at the builder's member table, so IDs cached for builder
            /// methods stay apart from those of the outer event class.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The builder's fixed Java class, used as the dispatch threshold in the same way as in
            /// the outer class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed counterpart of ThresholdClass, which is Builder itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java builder. The transfer value decides whether this wrapper
            /// releases javaReference.
            /// </summary>
            internal Builder (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : 
                    base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lcom/galritec/android/main/events/core_events/SdkMetadataEvent;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent Build ()
            {
                // Calls build() and wraps the result as SdkMetadataEvent. No arguments means no
                // local references are created here, so there is no try/finally as the With*
                // methods have.
                const string __id = "build.()Lcom/galritec/android/main/events/core_events/SdkMetadataEvent;";
                // InvokeAbstractObjectMethod always dispatches virtually on the Java object, so
                // the implementation in the object's runtime class runs.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // The null-forgiving operator asserts a result but does not check one. If Java
                // returns null, callers still receive null.
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withAppNs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withAppNs", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation? WithAppNs (string? val)
            {
                // Makes a Java string local reference from val; a null val becomes a null
                // reference. The finally below deletes it whether the call returns or throws, so a
                // failed call does not use up a local reference slot.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The signature returns the ILocation stage. It must match the Java method
                    // exactly, or the cached lookup in _members fails.
                    const string __id = "withAppNs.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation;";
                    // One argument slot on the stack. It only has to live until the synchronous
                    // JNI call returns, which happens before this method exits.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Wraps the string handle as a JNI object argument. The handle stays owned by
                    // this method.
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Calls withAppNs through Java's virtual lookup. The result is a local
                    // reference to the next stage.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the next stage as ILocation and takes over its local reference. The
                    // wrapper may be this Builder again or an ILocationInvoker, depending on the
                    // returned object's class.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Runs after GetObject has already taken over the result, so only the argument
                    // string is released here.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withConfigFileUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withConfigFileUrl", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild? WithConfigFileUrl (string? val)
            {
                // Converts the config file URL to a Java string local reference. This is the last
                // value set before Build, because the result type IBuild offers nothing but Build.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The key encodes the IBuild return type, which closes the chain of value
                    // setters.
                    const string __id = "withConfigFileUrl.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild;";
                    // Stack buffer for the single string argument. It is valid only inside this
                    // method.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Virtual call on the Java builder. Any exception that comes back from Java
                    // passes through the finally before it reaches the caller.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the returned IBuild stage. A null Java result gives null, and calling
                    // Build on it would then throw NullReferenceException.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the argument's local reference. Without this, repeated calls inside
                    // one long native frame would pile up local references.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withIp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withIp", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage? WithIp (string? val)
            {
                // Converts the IP value to a Java string local reference. The IP stage comes after
                // latitude and leads to the language stage.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The signature's return type ILanguage is what moves the chain forward by one
                    // stage.
                    const string __id = "withIp.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage;";
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The JNI argument holds the handle only. The string data stays in the Java
                    // object created by NewString.
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Invokes withIp on the Java builder with virtual dispatch.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the ILanguage stage and takes over its local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Deleted in finally, so the reference is released even if withIp throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLanguage", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl? WithLanguage (string? val)
            {
                // Converts the language value to a Java string local reference. The next stage
                // takes the config file URL.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The key returns IConfigFileUrl, the second-to-last stage before Build.
                    const string __id = "withLanguage.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl;";
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Virtual call with the one-element argument buffer set up just above.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the IConfigFileUrl stage returned by Java.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the language string's local reference, on success and on failure
                    // alike.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLocation", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude? WithLocation (string? val)
            {
                // Converts the location string. The next stage is longitude, then latitude, so a
                // full location takes three separate With* calls.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The return type ILocationLongitude in the signature sets which stage
                    // follows.
                    const string __id = "withLocation.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude;";
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Calls withLocation through the builder's member table and its cached method
                    // ID.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Takes over the returned local reference as an ILocationLongitude wrapper.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the argument reference once the call has finished.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withLocationLatitude' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLocationLatitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IIp;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp? WithLocationLatitude (string? val)
            {
                // Converts the latitude string. Coordinates are passed as text, and these bindings
                // do no numeric parsing.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // Latitude leads to the IP stage, as the IIp return type in this key shows.
                    const string __id = "withLocationLatitude.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IIp;";
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Virtual call of withLocationLatitude on the Java builder.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the IIp stage. The runtime may reuse an existing managed peer if one
                    // is already registered for the returned object.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the latitude string's local reference.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withLocationLongitude' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLocationLongitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude? WithLocationLongitude (string? val)
            {
                // Converts the longitude string. Longitude comes before latitude in this chain,
                // the opposite of the order of the constants above.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The ILocationLatitude return type makes latitude the only stage that can
                    // follow.
                    const string __id = "withLocationLongitude.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude;";
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Virtual call of withLocationLongitude.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the ILocationLatitude stage and owns its local reference from here on.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Argument cleanup that mirrors the other With* methods.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withSdkPlatform' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withSdkPlatform", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion? WithSdkPlatform (string? val)
            {
                // Converts the SDK platform value. This method is what the ISdkPlatform stage
                // returned by InvokeBuilder leads to.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The return type ISdkVersion in the key makes the version the next required
                    // value.
                    const string __id = "withSdkPlatform.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion;";
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Virtual call of withSdkPlatform on the Java builder.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the ISdkVersion stage returned by Java.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the platform string's local reference.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.Builder']/method[@name='withSdkVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withSdkVersion", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs;", "")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs? WithSdkVersion (string? val)
            {
                // Converts the SDK version value. The next stage is the app namespace.
                nint native_val = global::Android.Runtime.JNIEnv.NewString (val);
                try {
                    // The IAppNs return type here joins up with WithAppNs above, closing the loop
                    // of stages in this class.
                    const string __id = "withSdkVersion.(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs;";
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_val);
                    // Virtual call of withSdkVersion.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the IAppNs stage and takes over the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Final argument cleanup for this stage.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_val);
                }
            }

            /// <summary>
            /// Member table for the nested Java class, whose name uses a dollar sign. All builder
            /// calls resolve method IDs here, separately from the outer class's table.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$Builder", typeof (global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.Builder));
        }
        /// <summary>
        /// Wraps a Java object known only as an IAppNs stage, for example one returned by
        /// WithSdkVersion whose Java class has no managed binding of its own. Calls go through a
        /// method ID resolved on the object's own runtime class and cached per instance.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs", DoNotGenerateAcw=true)]
        internal class IAppNsInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs {
            /// <summary>
            /// Global reference to the wrapped object's runtime class, owned by this instance. It
            /// is created in the constructor and deleted in Dispose. Because it is the concrete
            /// class rather than the interface, GetMethodID finds the implementing method.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Class handle of the Java interface itself. Validate uses it only for the instance-of
            /// check.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Exposes the interface's member table to inherited helpers.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Unlike Builder, the threshold here is the object's concrete class held in class_ref,
            /// not a fixed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Managed type paired with the threshold, which is this invoker.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Static factory that shadows the inherited GetObject. It returns an existing or new
            /// wrapper typed as IAppNs, or null for a null handle.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs> (handle, transfer);
            }

            /// <summary>
            /// Runs as an argument to the base constructor, so an object that does not implement
            /// the Java interface is rejected before any reference is taken over. The exception
            /// message names the object's actual Java class and the expected interface.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.IAppNs"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference before the base releases the object reference.
            /// Setting it to zero makes a repeated Dispose skip the delete. This runs for disposing
            /// true and false alike, since a JNI global reference is an unmanaged resource.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference that is valid only in the current JNI
            /// frame. Promoting it to a global reference lets later calls from other frames or
            /// threads use it, and the local reference is deleted at once to free its slot.
            /// </summary>
            public IAppNsInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java-to-managed calls of withAppNs. It is created on first use by the
            /// handler below.
            /// </summary>
            static Delegate? cb_withAppNs_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the IAppNs RegisterAttribute. The runtime calls it when a managed
            /// class implements IAppNs, to bind Java's withAppNs to n_WithAppNs_Ljava_lang_String_.
            /// </summary>
            static Delegate GetWithAppNs_Ljava_lang_String_Handler ()
            {
                if (cb_withAppNs_Ljava_lang_String_ == null)
                    cb_withAppNs_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAppNs_Ljava_lang_String_);
                return cb_withAppNs_Ljava_lang_String_;
            }

            /// <summary>
            /// Receives Java's call on a managed IAppNs implementation. It finds the managed peer,
            /// copies the argument string without taking ownership of either handle, calls
            /// WithAppNs, and returns the next stage as a new local reference.
            /// </summary>
            static IntPtr n_WithAppNs_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // DoNotTransfer, because the argument reference belongs to the Java caller's frame
                // and is freed when that frame ends.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithAppNs (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// Method ID cached per instance, where zero means not yet looked up. It is kept per
            /// instance because it is resolved against this object's class_ref, and different
            /// implementing classes can have different IDs.
            /// </summary>
            IntPtr id_withAppNs_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.IAppNs']/method[@name='withAppNs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withAppNs", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation;", "GetWithAppNs_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IAppNsInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation? WithAppNs (string? p0)
            {
                // Looked up on first use only. Later calls on the same wrapper reuse the stored
                // ID.
                if (id_withAppNs_Ljava_lang_String_ == IntPtr.Zero)
                    id_withAppNs_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withAppNs", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation;");
                // Converts the namespace string. A null p0 gives a null Java reference.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                // One stack slot holding the JValue form of the argument.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // CallObjectMethod dispatches on the object's class. The returned local reference
                // is taken over by GetObject, which wraps it as the ILocation stage.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation> (JNIEnv.CallObjectMethod (Handle, id_withAppNs_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Frees the argument after the call. Unlike Builder, this is not in a finally
                // block.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table for the IAppNs Java interface. java_class_ref and JniPeerMembers both
            /// read from it.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs", typeof (IAppNsInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the final IBuild stage, for example the result of
        /// WithConfigFileUrl. Build is its single operation, and it produces the finished event.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild", DoNotGenerateAcw=true)]
        internal class IBuildInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild {
            /// <summary>
            /// Per-instance global reference to the wrapped object's concrete class. Build's method
            /// ID is resolved on it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Handle of the IBuild interface class, used only for Validate's instance-of check.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for inherited helpers, bound to the IBuild interface.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Dispatch threshold is this object's own class, so it varies per instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Managed side of the threshold pair, which is IBuildInvoker.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Shadowing factory that gets or makes a wrapper typed as IBuild.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild> (handle, transfer);
            }

            /// <summary>
            /// Checks instance-of against IBuild before the base constructor takes over the handle.
            /// A mismatch throws InvalidCastException.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.IBuild"));
                return handle;
            }

            /// <summary>
            /// Global reference cleanup first, then base disposal. The zero check keeps a second
            /// Dispose from deleting the reference again.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// After Validate passes and the base has the handle, the constructor caches the
            /// concrete class as a global reference for the method lookups.
            /// </summary>
            public IBuildInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java calling build() on a managed IBuild implementation.
            /// </summary>
            static Delegate? cb_build;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the IBuild RegisterAttribute. It builds the exception-wrapped
            /// delegate once.
            /// </summary>
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Java-to-managed bridge for build(). The resulting event is returned to Java as a
            /// local reference.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // ToLocalJniHandle gives Java a fresh local reference to the event's Java object.
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
            }
            #pragma warning restore 0169

            /// <summary>
            /// Per-instance cache of the build() method ID, where zero means not yet resolved.
            /// </summary>
            IntPtr id_build;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.IBuild']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lcom/galritec/android/main/events/core_events/SdkMetadataEvent;", "GetBuildHandler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IBuildInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent Build ()
            {
                // Lazy lookup on this object's class_ref. No argument conversion follows, because
                // build() takes no arguments.
                if (id_build == IntPtr.Zero)
                    id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/galritec/android/main/events/core_events/SdkMetadataEvent;");
                // Calls build() with no argument array and wraps the result as SdkMetadataEvent,
                // taking over the local reference. The null-forgiving operator adds no null check.
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Member table bound to the IBuild Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild", typeof (IBuildInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the IConfigFileUrl stage, which comes after
        /// WithLanguage and leads to IBuild.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl", DoNotGenerateAcw=true)]
        internal class IConfigFileUrlInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl {
            /// <summary>
            /// Global reference to the concrete class, released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Interface class handle for Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points inherited helpers at this invoker's member table.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Per-instance class used as the dispatch threshold.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// IConfigFileUrlInvoker as the managed threshold type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory typed as IConfigFileUrl. It gives null for a zero handle.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl> (handle, transfer);
            }

            /// <summary>
            /// Pre-construction type check. It names the actual Java class in the exception if the
            /// object does not implement the interface.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.IConfigFileUrl"));
                return handle;
            }

            /// <summary>
            /// Releases the class reference once and clears the field before base disposal.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Caches the concrete class as a global reference and drops the temporary local
            /// reference at once.
            /// </summary>
            public IConfigFileUrlInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java calls of withConfigFileUrl on managed implementations.
            /// </summary>
            static Delegate? cb_withConfigFileUrl_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the IConfigFileUrl RegisterAttribute. It creates the delegate
            /// once.
            /// </summary>
            static Delegate GetWithConfigFileUrl_Ljava_lang_String_Handler ()
            {
                if (cb_withConfigFileUrl_Ljava_lang_String_ == null)
                    cb_withConfigFileUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithConfigFileUrl_Ljava_lang_String_);
                return cb_withConfigFileUrl_Ljava_lang_String_;
            }

            /// <summary>
            /// Bridges Java's withConfigFileUrl to the managed implementation and returns the
            /// IBuild stage to Java.
            /// </summary>
            static IntPtr n_WithConfigFileUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Copies the URL string from Java without taking over its reference.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithConfigFileUrl (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// Method ID cache for withConfigFileUrl, resolved per wrapped object.
            /// </summary>
            IntPtr id_withConfigFileUrl_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.IConfigFileUrl']/method[@name='withConfigFileUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withConfigFileUrl", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild;", "GetWithConfigFileUrl_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IConfigFileUrlInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild? WithConfigFileUrl (string? p0)
            {
                // First call resolves the ID against class_ref. If the class has no such method,
                // the lookup fails and no call is made.
                if (id_withConfigFileUrl_Ljava_lang_String_ == IntPtr.Zero)
                    id_withConfigFileUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withConfigFileUrl", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild;");
                // Local reference for the URL argument, deleted after the call.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Calls Java and wraps the IBuild stage, taking over the returned reference.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild> (JNIEnv.CallObjectMethod (Handle, id_withConfigFileUrl_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Argument cleanup. It runs only when the call has returned normally.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the IConfigFileUrl Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl", typeof (IConfigFileUrlInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the IIp stage, which comes after latitude and leads to
        /// ILanguage.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IIp", DoNotGenerateAcw=true)]
        internal class IIpInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp {
            /// <summary>
            /// Concrete-class global reference, owned and freed by this wrapper.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// IIp interface handle, read by Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for the IIp invoker.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Threshold class taken from the wrapped object's own class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Managed threshold type, which is IIpInvoker.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory that returns the wrapper typed as IIp.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp> (handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose Java object does not implement IIp, before any ownership
            /// changes.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.IIp"));
                return handle;
            }

            /// <summary>
            /// Frees the class reference and guards against a second delete by zeroing the field.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Caches the runtime class for GetMethodID calls made later.
            /// </summary>
            public IIpInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java-to-managed withIp calls.
            /// </summary>
            static Delegate? cb_withIp_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector from the IIp RegisterAttribute. It creates the delegate lazily and then
            /// reuses it.
            /// </summary>
            static Delegate GetWithIp_Ljava_lang_String_Handler ()
            {
                if (cb_withIp_Ljava_lang_String_ == null)
                    cb_withIp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithIp_Ljava_lang_String_);
                return cb_withIp_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards Java's withIp to the managed implementation and returns the ILanguage stage
            /// as a local reference.
            /// </summary>
            static IntPtr n_WithIp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Borrows the Java string without owning it and copies it into a managed string.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIp (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// Per-instance withIp method ID, where zero means not yet resolved.
            /// </summary>
            IntPtr id_withIp_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.IIp']/method[@name='withIp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withIp", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage;", "GetWithIp_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IIpInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage? WithIp (string? p0)
            {
                // Resolves withIp on this object's class the first time only.
                if (id_withIp_Ljava_lang_String_ == IntPtr.Zero)
                    id_withIp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withIp", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage;");
                // Argument reference for the IP string.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Invokes withIp and wraps the returned ILanguage stage.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage> (JNIEnv.CallObjectMethod (Handle, id_withIp_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Releases the IP string reference after the call returns.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the IIp Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$IIp", typeof (IIpInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the ILanguage stage, which comes after IP and leads to
        /// the config file URL.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage", DoNotGenerateAcw=true)]
        internal class ILanguageInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage {
            /// <summary>
            /// Global reference to the wrapped object's class, cleared in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// ILanguage interface handle used in the instance-of check.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for the ILanguage invoker.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The object's own class serves as the dispatch threshold.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// ILanguageInvoker as the managed threshold type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory typed as ILanguage over the generic runtime lookup.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage> (handle, transfer);
            }

            /// <summary>
            /// Type check made before the base constructor runs. Failure throws
            /// InvalidCastException naming both types.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.ILanguage"));
                return handle;
            }

            /// <summary>
            /// One-time release of the class reference, then base disposal of the object reference.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Stores the runtime class as a global reference and discards the temporary local one.
            /// </summary>
            public ILanguageInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java calling withLanguage on managed code.
            /// </summary>
            static Delegate? cb_withLanguage_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the ILanguage RegisterAttribute. It builds the wrapped delegate
            /// once.
            /// </summary>
            static Delegate GetWithLanguage_Ljava_lang_String_Handler ()
            {
                if (cb_withLanguage_Ljava_lang_String_ == null)
                    cb_withLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithLanguage_Ljava_lang_String_);
                return cb_withLanguage_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards Java's withLanguage and returns the IConfigFileUrl stage to Java.
            /// </summary>
            static IntPtr n_WithLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // The language argument is copied from Java without taking its reference.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithLanguage (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// Cached withLanguage method ID for this wrapped object.
            /// </summary>
            IntPtr id_withLanguage_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.ILanguage']/method[@name='withLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLanguage", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl;", "GetWithLanguage_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILanguageInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl? WithLanguage (string? p0)
            {
                // Resolves the ID on first use against the concrete class.
                if (id_withLanguage_Ljava_lang_String_ == IntPtr.Zero)
                    id_withLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withLanguage", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl;");
                // Local reference for the language string.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Calls Java and wraps the IConfigFileUrl result, taking over its reference.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl> (JNIEnv.CallObjectMethod (Handle, id_withLanguage_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Frees the language argument reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the ILanguage Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage", typeof (ILanguageInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the ILocation stage, reached from WithAppNs and
        /// leading to longitude.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation", DoNotGenerateAcw=true)]
        internal class ILocationInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation {
            /// <summary>
            /// Per-instance class global reference used for method lookups.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// ILocation interface handle for Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for the ILocation invoker.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Dispatch threshold set to this object's concrete class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// ILocationInvoker as the managed threshold type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory returning the ILocation-typed wrapper, or null for a zero handle.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation> (handle, transfer);
            }

            /// <summary>
            /// Instance-of check made before construction continues.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.ILocation"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference once, then lets the base dispose the object.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Global class reference taken from a short-lived local reference, which is freed
            /// straight after.
            /// </summary>
            public ILocationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java calling withLocation on a managed implementation.
            /// </summary>
            static Delegate? cb_withLocation_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the ILocation RegisterAttribute. It creates the delegate on the
            /// first request.
            /// </summary>
            static Delegate GetWithLocation_Ljava_lang_String_Handler ()
            {
                if (cb_withLocation_Ljava_lang_String_ == null)
                    cb_withLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithLocation_Ljava_lang_String_);
                return cb_withLocation_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards Java's withLocation and hands back the ILocationLongitude stage as a local
            /// reference.
            /// </summary>
            static IntPtr n_WithLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Copies the location string from the borrowed Java reference.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithLocation (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// withLocation method ID cached per wrapper.
            /// </summary>
            IntPtr id_withLocation_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.ILocation']/method[@name='withLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLocation", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude;", "GetWithLocation_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude? WithLocation (string? p0)
            {
                // First-use lookup on class_ref.
                if (id_withLocation_Ljava_lang_String_ == IntPtr.Zero)
                    id_withLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withLocation", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude;");
                // Local reference for the location argument.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Invokes withLocation and wraps the ILocationLongitude stage returned by Java.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude> (JNIEnv.CallObjectMethod (Handle, id_withLocation_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Argument reference released after the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the ILocation Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation", typeof (ILocationInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the ILocationLatitude stage, which comes after
        /// longitude and leads to IIp.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude", DoNotGenerateAcw=true)]
        internal class ILocationLatitudeInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude {
            /// <summary>
            /// Wrapped object's class as a global reference, deleted in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// ILocationLatitude interface handle for the instance-of check.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for the latitude invoker.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Per-instance threshold class from class_ref.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// ILocationLatitudeInvoker as the managed threshold type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory typed as ILocationLatitude.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude> (handle, transfer);
            }

            /// <summary>
            /// Rejects objects that do not implement the latitude interface before the base
            /// constructor takes the handle.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.ILocationLatitude"));
                return handle;
            }

            /// <summary>
            /// Class reference release with a zero guard, followed by base disposal.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Caches the wrapped object's class as a global reference for later lookups.
            /// </summary>
            public ILocationLatitudeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java-to-managed withLocationLatitude calls.
            /// </summary>
            static Delegate? cb_withLocationLatitude_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the ILocationLatitude RegisterAttribute. It builds the delegate
            /// once.
            /// </summary>
            static Delegate GetWithLocationLatitude_Ljava_lang_String_Handler ()
            {
                if (cb_withLocationLatitude_Ljava_lang_String_ == null)
                    cb_withLocationLatitude_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithLocationLatitude_Ljava_lang_String_);
                return cb_withLocationLatitude_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards Java's withLocationLatitude and returns the IIp stage as a local reference.
            /// </summary>
            static IntPtr n_WithLocationLatitude_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Latitude arrives as a Java string and stays a string, since the managed
                // implementation receives text.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithLocationLatitude (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// Per-instance cache for the withLocationLatitude method ID.
            /// </summary>
            IntPtr id_withLocationLatitude_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.ILocationLatitude']/method[@name='withLocationLatitude' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLocationLatitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IIp;", "GetWithLocationLatitude_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationLatitudeInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp? WithLocationLatitude (string? p0)
            {
                // Resolved on the first call against the concrete class.
                if (id_withLocationLatitude_Ljava_lang_String_ == IntPtr.Zero)
                    id_withLocationLatitude_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withLocationLatitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IIp;");
                // Local reference for the latitude text.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Calls Java and wraps the IIp stage, taking over the returned reference.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp> (JNIEnv.CallObjectMethod (Handle, id_withLocationLatitude_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Frees the latitude argument reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the ILocationLatitude Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude", typeof (ILocationLatitudeInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the ILocationLongitude stage, which comes after
        /// WithLocation and leads to latitude.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude", DoNotGenerateAcw=true)]
        internal class ILocationLongitudeInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude {
            /// <summary>
            /// Per-instance class global reference, released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Interface handle used by Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for the longitude invoker.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Threshold class taken from the wrapped object.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// ILocationLongitudeInvoker as the managed threshold type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory typed as ILocationLongitude.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude> (handle, transfer);
            }

            /// <summary>
            /// Instance-of guard. A mismatch throws before any reference is taken over.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.ILocationLongitude"));
                return handle;
            }

            /// <summary>
            /// Single release of the class global reference, then base cleanup.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Stores the runtime class globally and frees the temporary local reference.
            /// </summary>
            public ILocationLongitudeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java calling withLocationLongitude on managed code.
            /// </summary>
            static Delegate? cb_withLocationLongitude_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the ILocationLongitude RegisterAttribute. It creates the delegate
            /// lazily.
            /// </summary>
            static Delegate GetWithLocationLongitude_Ljava_lang_String_Handler ()
            {
                if (cb_withLocationLongitude_Ljava_lang_String_ == null)
                    cb_withLocationLongitude_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithLocationLongitude_Ljava_lang_String_);
                return cb_withLocationLongitude_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards Java's withLocationLongitude and returns the ILocationLatitude stage as a
            /// local reference.
            /// </summary>
            static IntPtr n_WithLocationLongitude_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Longitude text copied from the borrowed Java string.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithLocationLongitude (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// withLocationLongitude method ID, cached per instance.
            /// </summary>
            IntPtr id_withLocationLongitude_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.ILocationLongitude']/method[@name='withLocationLongitude' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withLocationLongitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude;", "GetWithLocationLongitude_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationLongitudeInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude? WithLocationLongitude (string? p0)
            {
                // Looked up on this object's class the first time only.
                if (id_withLocationLongitude_Ljava_lang_String_ == IntPtr.Zero)
                    id_withLocationLongitude_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withLocationLongitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude;");
                // Local reference for the longitude text.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Invokes withLocationLongitude and wraps the ILocationLatitude stage.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude> (JNIEnv.CallObjectMethod (Handle, id_withLocationLongitude_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Releases the longitude argument reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the ILocationLongitude Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude", typeof (ILocationLongitudeInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the ISdkPlatform stage, which is the type
        /// InvokeBuilder returns when the builder's Java class has no closer managed mapping.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkPlatform", DoNotGenerateAcw=true)]
        internal class ISdkPlatformInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform {
            /// <summary>
            /// Concrete-class global reference for this wrapper.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// ISdkPlatform interface handle for the instance-of check.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for the platform invoker.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Threshold class taken from the wrapped object's class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// ISdkPlatformInvoker as the managed threshold type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory typed as ISdkPlatform.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform> (handle, transfer);
            }

            /// <summary>
            /// Checks that the object implements ISdkPlatform before the base constructor takes
            /// over the handle.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.ISdkPlatform"));
                return handle;
            }

            /// <summary>
            /// Frees the class reference once and clears the field before base disposal.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Caches the runtime class as a global reference and frees the temporary local
            /// reference.
            /// </summary>
            public ISdkPlatformInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java-to-managed withSdkPlatform calls.
            /// </summary>
            static Delegate? cb_withSdkPlatform_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the ISdkPlatform RegisterAttribute. It builds the delegate once.
            /// </summary>
            static Delegate GetWithSdkPlatform_Ljava_lang_String_Handler ()
            {
                if (cb_withSdkPlatform_Ljava_lang_String_ == null)
                    cb_withSdkPlatform_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithSdkPlatform_Ljava_lang_String_);
                return cb_withSdkPlatform_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards Java's withSdkPlatform and returns the ISdkVersion stage to Java.
            /// </summary>
            static IntPtr n_WithSdkPlatform_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkPlatform> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Copies the platform string without owning the Java reference.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithSdkPlatform (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// Per-instance withSdkPlatform method ID.
            /// </summary>
            IntPtr id_withSdkPlatform_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.ISdkPlatform']/method[@name='withSdkPlatform' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withSdkPlatform", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion;", "GetWithSdkPlatform_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ISdkPlatformInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion? WithSdkPlatform (string? p0)
            {
                // First-use lookup against class_ref.
                if (id_withSdkPlatform_Ljava_lang_String_ == IntPtr.Zero)
                    id_withSdkPlatform_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withSdkPlatform", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion;");
                // Local reference for the platform argument.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Calls Java and wraps the ISdkVersion stage, taking over the returned reference.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion> (JNIEnv.CallObjectMethod (Handle, id_withSdkPlatform_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Releases the platform argument reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the ISdkPlatform Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkPlatform", typeof (ISdkPlatformInvoker));
        }

        /// <summary>
        /// Wraps a Java object known only as the ISdkVersion stage, reached from WithSdkPlatform
        /// and leading to IAppNs.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion", DoNotGenerateAcw=true)]
        internal class ISdkVersionInvoker : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion {
            /// <summary>
            /// Class global reference owned by this wrapper and deleted in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// ISdkVersion interface handle for Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table exposure for the version invoker.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "Trimmer doesn't allow overriding virtual requirements from unannotated code.")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The wrapped object's own class serves as the threshold.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// ISdkVersionInvoker as the managed threshold type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Factory typed as ISdkVersion.
            /// </summary>
            public static new global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion> (handle, transfer);
            }

            /// <summary>
            /// Instance-of guard against ISdkVersion, made before base construction.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.events.core_events.SdkMetadataEvent.ISdkVersion"));
                return handle;
            }

            /// <summary>
            /// One-time release of the class reference, then base disposal.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Keeps the runtime class as a global reference for later GetMethodID calls.
            /// </summary>
            public ISdkVersionInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java calling withSdkVersion on managed code.
            /// </summary>
            static Delegate? cb_withSdkVersion_Ljava_lang_String_;
            #pragma warning disable 0169
            /// <summary>
            /// Connector named in the ISdkVersion RegisterAttribute. It creates the delegate once.
            /// </summary>
            static Delegate GetWithSdkVersion_Ljava_lang_String_Handler ()
            {
                if (cb_withSdkVersion_Ljava_lang_String_ == null)
                    cb_withSdkVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithSdkVersion_Ljava_lang_String_);
                return cb_withSdkVersion_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards Java's withSdkVersion and returns the IAppNs stage as a local reference.
            /// </summary>
            static IntPtr n_WithSdkVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                // Version text copied from the borrowed Java string.
                string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithSdkVersion (p0));
            }
            #pragma warning restore 0169

            /// <summary>
            /// Per-instance withSdkVersion method ID cache.
            /// </summary>
            IntPtr id_withSdkVersion_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SdkMetadataEvent.ISdkVersion']/method[@name='withSdkVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withSdkVersion", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs;", "GetWithSdkVersion_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ISdkVersionInvoker, GarvoNia.Android.Wrapper")]
            public unsafe global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs? WithSdkVersion (string? p0)
            {
                // Resolved on the first call against the concrete class.
                if (id_withSdkVersion_Ljava_lang_String_ == IntPtr.Zero)
                    id_withSdkVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withSdkVersion", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs;");
                // Local reference for the version argument.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (native_p0);
                // Invokes withSdkVersion and wraps the IAppNs stage, taking over the reference.
                global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs> (JNIEnv.CallObjectMethod (Handle, id_withSdkVersion_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                // Releases the version argument reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Member table bound to the ISdkVersion Java interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion", typeof (ISdkVersionInvoker));
        }

        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.IAppNs</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IAppNsInvoker")]
        public interface IAppNs : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Third value stage, reached from WithSdkVersion; it takes the app namespace and leads
            /// to location. If a managed class implements this interface, the connector here makes
            /// Java's withAppNs run that class's method through IAppNsInvoker's handler.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withAppNs", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation;", "GetWithAppNs_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IAppNsInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocation WithAppNs(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.IBuild</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IBuildInvoker")]
        public interface IBuild : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Final stage, reached from WithConfigFileUrl. Build takes no value and returns the
            /// finished event, and Java's build() on a managed implementation reaches this method
            /// through IBuildInvoker's connector.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("build", "()Lcom/galritec/android/main/events/core_events/SdkMetadataEvent;", "GetBuildHandler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IBuildInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent Build();
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.IConfigFileUrl</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IConfigFileUrlInvoker")]
        public interface IConfigFileUrl : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Ninth value stage, reached from WithLanguage. Its result allows only Build, so every
            /// other value must already be set by the time this is called.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withConfigFileUrl", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IBuild;", "GetWithConfigFileUrl_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IConfigFileUrlInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IBuild WithConfigFileUrl(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.IIp</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$IIp", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IIpInvoker")]
        public interface IIp : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Seventh value stage, reached from WithLocationLatitude. It takes the IP string and
            /// leads to language.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withIp", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage;", "GetWithIp_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/IIpInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILanguage WithIp(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.ILanguage</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILanguage", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILanguageInvoker")]
        public interface ILanguage : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Eighth value stage, reached from WithIp. It takes the language and leads to the
            /// config file URL.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withLanguage", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IConfigFileUrl;", "GetWithLanguage_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILanguageInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IConfigFileUrl WithLanguage(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.ILocation</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocation", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationInvoker")]
        public interface ILocation : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Fourth value stage, reached from WithAppNs. It takes the location string and leads
            /// to longitude.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withLocation", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude;", "GetWithLocation_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLongitude WithLocation(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.ILocationLatitude</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationLatitudeInvoker")]
        public interface ILocationLatitude : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Sixth value stage, reached from WithLocationLongitude. It takes latitude as text and
            /// leads to IP.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withLocationLatitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IIp;", "GetWithLocationLatitude_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationLatitudeInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IIp WithLocationLatitude(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.ILocationLongitude</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLongitude", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationLongitudeInvoker")]
        public interface ILocationLongitude : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Fifth value stage, reached from WithLocation. It takes longitude as text and leads
            /// to latitude.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withLocationLongitude", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ILocationLatitude;", "GetWithLocationLongitude_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ILocationLongitudeInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ILocationLatitude WithLocationLongitude(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.ISdkPlatform</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkPlatform", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ISdkPlatformInvoker")]
        public interface ISdkPlatform : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// First value stage, the type InvokeBuilder returns. It takes the SDK platform and
            /// leads to the version.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withSdkPlatform", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion;", "GetWithSdkPlatform_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ISdkPlatformInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.ISdkVersion WithSdkPlatform(string p0);
        }
        // <java-name>com.galritec.android.main.events.core_events.SdkMetadataEvent.ISdkVersion</java-name>
        [global::Android.Runtime.RegisterAttribute("com/galritec/android/main/events/core_events/SdkMetadataEvent$ISdkVersion", "", "Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ISdkVersionInvoker")]
        public interface ISdkVersion : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Second value stage, reached from WithSdkPlatform. It takes the SDK version and leads
            /// to the app namespace. The parameter here is not nullable, unlike in Builder and the
            /// invokers.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("withSdkVersion", "(Ljava/lang/String;)Lcom/galritec/android/main/events/core_events/SdkMetadataEvent$IAppNs;", "GetWithSdkVersion_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent/ISdkVersionInvoker, GarvoNia.Android.Wrapper")]
            global::Com.Galritec.Android.Main.Events.Core_events.SdkMetadataEvent.IAppNs WithSdkVersion(string p0);
        }
    }
}
