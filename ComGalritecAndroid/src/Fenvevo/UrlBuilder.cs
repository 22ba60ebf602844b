/*
 * Exposes a Java class and its nested enum to managed code through JNI. DefaultMapping hands a
 * region string to a static Java method and wraps the returned map, keyed by the enum, as a
 * managed dictionary. Each of the two types keeps a static JniPeerMembers table that resolves its
 * Java class and caches method and field IDs by their name-and-signature strings, and every call
 * goes through that table. Strings passed in become Java local references that are released after
 * the call, while returned references are handed to the wrapper that takes ownership of them.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galritec.Android.Fenvevo
{
    /// <summary>
    /// A generated Java class
    /// </summary>
    [global::Android.Runtime.Register("com/galritec/android/fenvevo/UrlBuilder", DoNotGenerateAcw = true)]
    public class UrlBuilder : global::Java.Lang.Object
    {

        /// <summary>
        /// Built once per type. The class path and the managed type must match the Java
        /// registration above, or the class and every member ID below cannot be resolved.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/galritec/android/fenvevo/UrlBuilder", typeof(UrlBuilder));

        /// <summary>
        /// Raw handle of the resolved Java class, for code in this assembly that needs the jclass
        /// directly.
        /// </summary>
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

        /// <summary>
        /// Java.Lang.Object checks this class and ThresholdType to tell whether the instance is
        /// exactly this type or a managed subclass.
        /// </summary>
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
        /// Used by the runtime to wrap an existing Java instance. transfer says whether the wrapper
        /// takes over the passed reference or only borrows it (DoNotTransfer).
        /// </summary>
        protected UrlBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Passes region to the Java static method and returns its Map as a managed IDictionary
        /// keyed by Service. The dictionary wraps the Java map rather than copying it, so reads and
        /// writes go through JNI to that map.
        /// </summary>
        [global::Android.Runtime.Register("defaultMapping", "(Ljava/lang/String;)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<Service, string> DefaultMapping(string region)
        {
            // Creates a Java string as a local reference. The finally block frees it, so repeated
            // calls do not pile up entries in the JNI local reference table.
            var java_region = JNIEnv.NewString(region);
            // Key into the cached member table: the method name, a dot, then the JNI signature
            // taking a String and returning a Map.
            const string __id = "defaultMapping.(Ljava/lang/String;)Ljava/util/Map;";
            try
            {
                // One argument slot on the stack, so no heap allocation happens per call. The slot
                // lives only until this method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(java_region);
                // A static call, so no instance is needed. A Java exception thrown by the method
                // surfaces here as a managed exception, and the finally block still runs.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod(__id, __args);

                // TransferLocalRef lets the dictionary take over the returned local reference, so
                // this method does not delete that reference itself.
                return global::Android.Runtime.JavaDictionary<Service, string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the argument string whether the call returned or threw. The result
                // reference is left alone, because ownership has moved to the dictionary.
                JNIEnv.DeleteLocalRef(java_region);
            }
        }



        /// <summary>
        /// A generated nested type
        /// </summary>
        [global::Android.Runtime.Register("com/galritec/android/fenvevo/UrlBuilder$Service", DoNotGenerateAcw = true)]
        public sealed class Service : global::Java.Lang.Enum
        {

            /// <summary>
            /// A separate table for the enum class, resolved by its nested JNI name with the dollar
            /// sign.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/galritec/android/fenvevo/UrlBuilder$Service", typeof(Service));


            /// <summary>
            /// Each constant getter reads the Java static field on every access and wraps the
            /// returned reference. The five getters below follow the same steps with their own
            /// field names.
            /// </summary>
            [global::Android.Runtime.Register("CRM")]
            public static Service Crm
            {
                get
                {
                    const string __id = "CRM.Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                    // The __id pairs the field name with its JNI type descriptor, which is the
                    // enum class itself.
                    var __rm = _members.StaticFields.GetObjectValue(__id);
                    // TransferLocalRef hands the field's local reference to GetObject. The wrapper
                    // then refers to the same Java enum constant on every read.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.UrlBuilder.Service>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            [global::Android.Runtime.Register("DDL")]
            public static Service Ddl
            {
                get
                {
                    const string __id = "DDL.Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                    var __rm = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.UrlBuilder.Service>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            [global::Android.Runtime.Register("EVENTS")]
            public static Service Events
            {
                get
                {
                    const string __id = "EVENTS.Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                    var __rm = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.UrlBuilder.Service>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            [global::Android.Runtime.Register("IAR")]
            public static Service Iar
            {
                get
                {
                    const string __id = "IAR.Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                    var __rm = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.UrlBuilder.Service>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            [global::Android.Runtime.Register("MEDIA")]
            public static Service Media
            {
                get
                {
                    const string __id = "MEDIA.Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                    var __rm = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.UrlBuilder.Service>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            [global::Android.Runtime.Register("PUSH")]
            public static Service Push
            {
                get
                {
                    const string __id = "PUSH.Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                    var __rm = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.UrlBuilder.Service>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// Handle of the resolved enum class, shared by every constant wrapper.
            /// </summary>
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
            /// Maps a constant name to its wrapper through the Java enum's valueOf. The match is by
            /// exact name, so "CRM" works while "Crm" does not. An unknown name makes Java throw
            /// IllegalArgumentException, which reaches the caller as a managed exception.
            /// </summary>
            [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/galritec/android/fenvevo/UrlBuilder$Service;", "")]
            public static unsafe Service ValueOf(string name)
            {
                // The name becomes a Java local reference, which the finally block deletes after
                // the call.
                var native_name = JNIEnv.NewString(name);
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_name);
                    JniObjectReference result = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    // The returned constant's local reference is handed to GetObject to own.
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.UrlBuilder.Service>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }



            /// <summary>
            /// Returns the enum constants in Java declaration order. Java builds a new array per
            /// call, and JNIEnv.GetArray converts it into a managed Service array, so changing the
            /// result affects nothing else.
            /// </summary>
            [global::Android.Runtime.Register("values", "()[Lcom/galritec/android/fenvevo/UrlBuilder$Service;", "")]
            public static unsafe Service[] Values()
            {
                const string __id = "values.()[Lcom/galritec/android/fenvevo/UrlBuilder$Service;";
                try
                {
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                    // TransferLocalRef lets GetArray release the Java array reference once the
                    // elements are converted.
                    return (Service[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Service))!;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Used when GetObject wraps a constant reference returned from Java.
            /// </summary>
            internal Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

        }

    }
}
