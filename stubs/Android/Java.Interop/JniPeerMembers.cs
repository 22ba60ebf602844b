// Stands for Java.Interop (part of the Android runtime, which these machines lack): the JNI peer
// tables a binding reaches Java through. There is no JVM behind them, so a member that would run
// Java code refuses with NoJavaVM; what is only bookkeeping (handles, names, types) is kept here.
using System;

namespace Java.Interop
{
    public partial interface IJavaPeerable : IDisposable
    {
    }

    /// <summary>What a call into Java raises here: no Java VM is present on this machine.</summary>
    public partial class NoJavaVMException : PlatformNotSupportedException
    {
        public NoJavaVMException(string what)
            : base("No Java VM on this machine; '" + what + "' runs only on an Android device.")
        {
        }
    }

    internal static partial class NoJavaVM
    {
        public static Exception Fail(string what) => new NoJavaVMException(what);
    }

    public partial struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>One argument of a JNI call: a primitive value or a handle.</summary>
    public partial struct JniArgumentValue
    {
        /// <summary>
        /// Each value is widened into one of two separate fields, not laid out at one shared offset
        /// as in Java.Interop's jvalue-shaped struct, so a pointer to this struct does not match
        /// what JNI reads.
        /// </summary>
        long value;
        double real;

        public JniArgumentValue(bool value) : this() { this.value = value ? 1 : 0; }
        public JniArgumentValue(sbyte value) : this() { this.value = value; }
        public JniArgumentValue(char value) : this() { this.value = value; }
        public JniArgumentValue(short value) : this() { this.value = value; }
        public JniArgumentValue(int value) : this() { this.value = value; }
        public JniArgumentValue(long value) : this() { this.value = value; }
        public JniArgumentValue(float value) : this() { real = value; }
        public JniArgumentValue(double value) : this() { real = value; }
        public JniArgumentValue(IntPtr value) : this() { this.value = (long)value; }
        public JniArgumentValue(JniObjectReference value) : this() { this.value = (long)value.Handle; }
        /// <summary>
        /// The handle comes from Android.Runtime.IJavaObject.Handle, so null or a peer that is not
        /// an IJavaObject gives zero, where Java.Interop reads the peer's PeerReference.
        /// </summary>
        public JniArgumentValue(IJavaPeerable value) : this()
        {
            this.value = (long)(value is Android.Runtime.IJavaObject o ? o.Handle : IntPtr.Zero);
        }
    }

    /// <summary>A Java class by its JNI name; its reference is a handle to this object.</summary>
    public partial class JniType
    {
        /// <summary>
        /// No class is looked up: any name is accepted, and the reference is a HandleTable handle
        /// for this object, where Java.Interop finds the class through JNI and throws when it is
        /// missing.
        /// </summary>
        public JniType(string classname)
        {
            Name = classname;
            PeerReference = new JniObjectReference(Android.Runtime.HandleTable.Add(this));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }

    public partial class JniPeerMembers
    {
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => jniPeerType ?? (jniPeerType = new JniType(JniPeerTypeName));

        public JniInstanceMethods InstanceMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        string Member(string encodedMember) => JniPeerTypeName + "." + encodedMember;

        public sealed partial class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>
            /// Creating a Java instance throws NoJavaVMException naming the type, &lt;init&gt; and
            /// signature, for example "java/lang/Object.&lt;init&gt;()V", where Java.Interop calls
            /// the constructor through JNI.
            /// </summary>
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
                => throw NoJavaVM.Fail(members.Member("<init>" + constructorSignature));

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
                => throw NoJavaVM.Fail(members.Member("<init>" + constructorSignature));

            /// <summary>
            /// Every invoke here, like every field get and set below, throws NoJavaVMException
            /// naming the type and encoded member, for example
            /// "java/lang/Object.toString.()Ljava/lang/String;", instead of calling the member
            /// through JNI.
            /// </summary>
            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));

            public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
        }

        public sealed partial class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => throw NoJavaVM.Fail(members.Member(encodedMember));
        }

        public sealed partial class JniInstanceFields
        {
            readonly JniPeerMembers members;

            internal JniInstanceFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public long GetInt64Value(string encodedMember, IJavaPeerable self) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public float GetSingleValue(string encodedMember, IJavaPeerable self) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public double GetDoubleValue(string encodedMember, IJavaPeerable self) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, IJavaPeerable self, int value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, IJavaPeerable self, long value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, IJavaPeerable self, float value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, IJavaPeerable self, double value) => throw NoJavaVM.Fail(members.Member(encodedMember));
        }

        public sealed partial class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public bool GetBooleanValue(string encodedMember) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public char GetCharValue(string encodedMember) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public int GetInt32Value(string encodedMember) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public long GetInt64Value(string encodedMember) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, JniObjectReference value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, bool value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, char value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, int value) => throw NoJavaVM.Fail(members.Member(encodedMember));
            public void SetValue(string encodedMember, long value) => throw NoJavaVM.Fail(members.Member(encodedMember));
        }
    }

    /// <summary>Registrations of Java packages to managed types, kept as a plain lookup.</summary>
    public static partial class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            // The lookups resolve a Java class name of their package to the managed type; they
            // are kept per package for the runtime that resolves Java classes (absent here).
            for (int i = 0; i < packages.Length; i++)
                packageLookups[packages[i]] = lookups[i];
        }

        static readonly System.Collections.Generic.Dictionary<string, Converter<string, Type>> packageLookups =
            new System.Collections.Generic.Dictionary<string, Converter<string, Type>>();

        /// <summary>Finds "javaType:ManagedName" in a package's mappings and returns the managed name.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var entry in mappings)
            {
                if (entry.StartsWith(javaType + ":", StringComparison.Ordinal))
                    return entry.Substring(javaType.Length + 1);
            }
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public partial class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public partial class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }
}
