// Stands for Android.Runtime of Mono.Android (the Android runtime, which these machines lack): the
// attributes, handle types and collection marshalers that bindings use. Collections cross as
// handles of the HandleTable; there is no JVM behind them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface | AttributeTargets.Field, AllowMultiple = false)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
            : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; set; }

        public string Connector { get; set; }

        public bool DoNotGenerateAcw { get; set; }

        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AnnotationAttribute : Attribute
    {
        public AnnotationAttribute(string javaAnnotation)
        {
            JavaAnnotation = javaAnnotation;
        }

        public string JavaAnnotation { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public partial class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>One argument of an old-style JNI call: a primitive value or a handle.</summary>
    public partial struct JValue
    {
        long value;
        double real;

        public JValue(bool value) : this() { this.value = value ? 1 : 0; }
        public JValue(sbyte value) : this() { this.value = value; }
        public JValue(char value) : this() { this.value = value; }
        public JValue(short value) : this() { this.value = value; }
        public JValue(int value) : this() { this.value = value; }
        public JValue(long value) : this() { this.value = value; }
        public JValue(float value) : this() { real = value; }
        public JValue(double value) : this() { real = value; }
        public JValue(IntPtr value) : this() { this.value = (long)value; }
        public JValue(IJavaObject value) : this() { this.value = (long)(value == null ? IntPtr.Zero : value.Handle); }
    }

    /// <summary>The peer members of a Mono.Android binding type.</summary>
    public partial class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }

        /// <summary>
        /// isInterface is dropped here, while Mono.Android's XAPeerMembers passes it on to
        /// JniPeerMembers.
        /// </summary>
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static partial class JNINativeWrapper
    {
        /// <summary>Wraps a marshal method; without a JVM nothing calls it from Java, so it is the delegate itself.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg ?? throw new ArgumentNullException(nameof(dlg));
    }

    public static partial class ResourceIdManager
    {
        static bool idsUpdated;

        /// <summary>Resource ids of an app's libraries are set once per process; aapt's values stand here.</summary>
        public static void UpdateIdValues()
        {
            // Only the flag is set here, whereas Mono.Android updates the id values of the app's
            // resource classes.
            idsUpdated = true;
        }
    }

    static partial class Collections
    {
        internal static TCollection From<TCollection, T>(IntPtr handle, JniHandleOwnership transfer, Func<IEnumerable<T>, TCollection> copy)
            where TCollection : class
        {
            var value = HandleTable.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                HandleTable.Remove(handle);
            return value == null ? null : value as TCollection ?? copy(((IEnumerable)value).Cast<T>());
        }
    }

    public partial class JavaList : List<object>
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.From<IList, object>(handle, transfer, items => items.ToList());

        public static IntPtr ToLocalJniHandle(IList items) => HandleTable.Add(items);
    }

    public partial class JavaList<T> : List<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.From<IList<T>, T>(handle, transfer, items => items.ToList());

        public static IntPtr ToLocalJniHandle(IList<T> items) => HandleTable.Add(items);
    }

    public partial class JavaSet<T> : HashSet<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.From<ICollection<T>, T>(handle, transfer, items => new HashSet<T>(items));

        public static IntPtr ToLocalJniHandle(ICollection<T> items) => HandleTable.Add(items);
    }

    public partial class JavaArray<T> : List<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.From<IList<T>, T>(handle, transfer, items => items.ToArray());

        public static IntPtr ToLocalJniHandle(IList<T> value) => HandleTable.Add(value);
    }

    public partial class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.From<IDictionary<K, V>, KeyValuePair<K, V>>(handle, transfer, items => items.ToDictionary(e => e.Key, e => e.Value));

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => HandleTable.Add(dictionary);
    }

    public partial class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(System.IO.Stream value) => HandleTable.Add(value);
    }
}
