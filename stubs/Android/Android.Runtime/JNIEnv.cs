// Stands for Android.Runtime.JNIEnv of Mono.Android (the Android runtime, which these machines
// lack). Handles are kept in a managed table (HandleTable): strings, arrays and peers get a handle
// and come back from it, which is the plain managed equivalent of JNI references. Calls of Java
// methods and fields have no JVM to run in and refuse with Java.Interop.NoJavaVMException.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// The table of live handles: each handle names one managed object. A peer's own handle holds
    /// it weakly (the peer lives as long as managed code keeps it, as with Java's global refs under
    /// the GC bridge); other handles (strings, arrays, collections) hold their value until deleted.
    /// </summary>
    internal static partial class HandleTable
    {
        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        static long last;

        public static IntPtr Add(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (objects)
            {
                var handle = new IntPtr(++last);
                objects[handle] = value;
                return handle;
            }
        }

        public static IntPtr AddPeer(object peer) => Add(new WeakReference(peer));

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            object value;
            lock (objects)
            {
                if (!objects.TryGetValue(handle, out value))
                    throw new ArgumentException("Unknown JNI handle 0x" + handle.ToString("x") + ".", nameof(handle));
            }
            return value is WeakReference peer ? peer.Target ?? throw new ObjectDisposedException("JNI handle 0x" + handle.ToString("x")) : value;
        }

        public static void Remove(IntPtr handle)
        {
            lock (objects)
                objects.Remove(handle);
        }
    }

    public static partial class JNIEnv
    {
        static T Take<T>(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = (T)HandleTable.Get(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef || transfer == JniHandleOwnership.TransferGlobalRef)
                HandleTable.Remove(handle);
            return value;
        }

        public static IntPtr NewString(string text) => HandleTable.Add(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => Take<string>(value, transfer);

        public static IntPtr NewGlobalRef(IntPtr jobject) => HandleTable.Add(HandleTable.Get(jobject));

        /// <summary>
        /// Local and global handles are the same kind of entry in this table, so either delete
        /// method removes either kind; JNI keeps the two kinds apart.
        /// </summary>
        public static void DeleteLocalRef(IntPtr jobject) => HandleTable.Remove(jobject);

        public static void DeleteGlobalRef(IntPtr jobject) => HandleTable.Remove(jobject);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : HandleTable.Add(value);

        /// <summary>The class of a peer: a handle to its managed type.</summary>
        public static IntPtr GetObjectClass(IntPtr jobject) => HandleTable.Add(HandleTable.Get(jobject).GetType());

        /// <summary>
        /// Mono.Android asks the JVM, but this stub tests the handle's value by managed rules. A
        /// Type, as GetObjectClass gives, is tested with IsInstanceOfType; a JniType is matched by
        /// comparing peer type names; any other class value gives false.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var value = HandleTable.Get(obj);
            switch (HandleTable.Get(clazz))
            {
                case Type type:
                    return type.IsInstanceOfType(value);
                case JniType jniType:
                    return value is Java.Lang.Object peer && peer.JniPeerMembers?.JniPeerTypeName == jniType.Name
                        || value is Java.Lang.Throwable error && error.JniPeerMembers?.JniPeerTypeName == jniType.Name;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Mono.Android gets this name from the Java class of the object, but here it comes from
        /// the managed type: its [Register] name, else its .NET full name, with slashes turned to
        /// dots; a null value gives null.
        /// </summary>
        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var value = HandleTable.Get(jobject);
            return value == null ? null : GetJniName(value.GetType()).Replace('/', '.');
        }

        /// <summary>The JNI name a managed type is registered under ([Register]), else its full name.</summary>
        public static string GetJniName(Type type)
        {
            foreach (RegisterAttribute register in type.GetCustomAttributes(typeof(RegisterAttribute), false))
                return register.Name;
            return type.FullName.Replace('.', '/');
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => throw NoJavaVM.Fail(name + signature);

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => throw NoJavaVM.Fail(name + ":" + sig);

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => throw NoJavaVM.Fail(GetJniName(type) + ".<init>" + jniCtorSignature);
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => throw NoJavaVM.Fail(jniClassName + ".<init>" + jniCtorSignature);
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) => throw NoJavaVM.Fail("<init>" + jniCtorSignature);

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => throw NoJavaVM.Fail("CallObjectMethod");
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoJavaVM.Fail("CallObjectMethod");
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJavaVM.Fail("CallObjectMethod");
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => throw NoJavaVM.Fail("CallVoidMethod");
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoJavaVM.Fail("CallVoidMethod");
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJavaVM.Fail("CallVoidMethod");
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => throw NoJavaVM.Fail("CallBooleanMethod");
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoJavaVM.Fail("CallBooleanMethod");
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJavaVM.Fail("CallBooleanMethod");
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => throw NoJavaVM.Fail("CallIntMethod");
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoJavaVM.Fail("CallIntMethod");
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => throw NoJavaVM.Fail("CallNonvirtualVoidMethod");
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoJavaVM.Fail("CallNonvirtualVoidMethod");
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => throw NoJavaVM.Fail("CallNonvirtualVoidMethod");
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => throw NoJavaVM.Fail("CallNonvirtualBooleanMethod");
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoJavaVM.Fail("CallNonvirtualBooleanMethod");
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => throw NoJavaVM.Fail("CallNonvirtualBooleanMethod");

        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) => throw NoJavaVM.Fail("GetStaticIntField");
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => throw NoJavaVM.Fail("GetStaticObjectField");
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) => throw NoJavaVM.Fail("SetStaticField");
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) => throw NoJavaVM.Fail("SetStaticField");
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, bool val) => throw NoJavaVM.Fail("SetStaticField");
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, long val) => throw NoJavaVM.Fail("SetStaticField");

        // Arrays: a handle names a managed array; copying is a plain element copy.
        public static IntPtr NewArray(Array value, Type elementType) => value == null ? IntPtr.Zero : HandleTable.Add(value.Clone());
        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : HandleTable.Add(array.Clone());
        public static IntPtr NewArray(string[] array) => NewArray<string>(array);
        public static IntPtr NewArray(byte[] array) => NewArray<byte>(array);
        public static IntPtr NewArray(short[] array) => NewArray<short>(array);
        public static IntPtr NewArray(int[] array) => NewArray<int>(array);
        public static IntPtr NewArray(long[] array) => NewArray<long>(array);

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var source = Take<Array>(array_ptr, transfer);
            if (source == null)
                return null;
            var result = Array.CreateInstance(element_type, source.Length);
            Array.Copy(source, result, source.Length);
            return result;
        }

        public static T[] GetArray<T>(IntPtr array_ptr) => (T[])GetArray(array_ptr, JniHandleOwnership.DoNotTransfer, typeof(T));

        public static void CopyArray(IntPtr src, Array dest, Type elementType)
        {
            var source = (Array)HandleTable.Get(src);
            Array.Copy(source, dest, Math.Min(source.Length, dest.Length));
        }

        public static void CopyArray<T>(IntPtr src, T[] dest) => CopyArray(src, dest, typeof(T));
        public static void CopyArray(IntPtr src, string[] dest) => CopyArray(src, dest, typeof(string));
        public static void CopyArray(IntPtr src, byte[] dest) => CopyArray(src, dest, typeof(byte));
        public static void CopyArray(IntPtr src, short[] dest) => CopyArray(src, dest, typeof(short));
        public static void CopyArray(IntPtr src, int[] dest) => CopyArray(src, dest, typeof(int));
        public static void CopyArray(IntPtr src, long[] dest) => CopyArray(src, dest, typeof(long));

        public static void CopyArray(Array src, Type elementType, IntPtr dest)
        {
            var target = (Array)HandleTable.Get(dest);
            Array.Copy(src, target, Math.Min(src.Length, target.Length));
        }

        public static void CopyArray<T>(T[] src, IntPtr dest) => CopyArray(src, typeof(T), dest);
        public static void CopyArray(string[] src, IntPtr dest) => CopyArray(src, typeof(string), dest);
        public static void CopyArray(byte[] src, IntPtr dest) => CopyArray(src, typeof(byte), dest);
        public static void CopyArray(short[] src, IntPtr dest) => CopyArray(src, typeof(short), dest);
        public static void CopyArray(int[] src, IntPtr dest) => CopyArray(src, typeof(int), dest);
        public static void CopyArray(long[] src, IntPtr dest) => CopyArray(src, typeof(long), dest);
    }
}
