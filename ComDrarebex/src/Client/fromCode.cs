/*
 * Exposes a Java enum class to .NET through JNI. Each static property reads one enum constant from
 * a static field of the Java class and wraps the returned reference in a managed peer. All field
 * and method lookups go through the single shared _members table, keyed by strings of the form
 * name.descriptor. String arguments become Java local references that are deleted in a finally
 * block after the call. Returned references are passed to GetObject, JNIEnv.GetString or
 * JNIEnv.GetArray with TransferLocalRef, so the wrapper takes ownership of them.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Drarebex.Client
{
	/// <summary>
	/// Maps this managed type to the existing Java class. DoNotGenerateAcw = true tells the build
	/// not to generate a Java callable wrapper for it, because the Java side already defines the
	/// class.
	/// </summary>
	[Register("com/drarebex/client/fromCode", DoNotGenerateAcw = true)]
	public sealed class FromCode : Java.Lang.Enum
	{
		[Register("clear")]
		public static FromCode Clear
		{
			get
			{
				// The id is the field name, a dot, then the JNI type descriptor of the field. The
				// descriptor must match the Java field's declared type exactly, or the field
				// lookup fails at runtime.
				const string __id = "clear.Lcom/drarebex/client/fromCode;";
				// GetObjectValue returns a local reference to the constant. Nothing is cached
				// here, so every read of the property crosses JNI again.
				var __v = _members.StaticFields.GetObjectValue(__id);
				// TransferLocalRef hands the local reference to GetObject, which becomes
				// responsible for releasing it. Without it, repeated reads would fill the thread's
				// local reference table.
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("ClientDeviceConfigListenerNotFoundException")]
		public static FromCode ClientDeviceConfigListenerNotFoundException
		{
			get
			{
				// Same pattern as Clear. Only the field name in the id differs.
				const string __id = "ClientDeviceConfigListenerNotFoundException.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("CustomFields")]
		public static FromCode CustomFields
		{
			get
			{
				const string __id = "CustomFields.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("DependenciesNotFoundException")]
		public static FromCode DependenciesNotFoundException
		{
			get
			{
				const string __id = "DependenciesNotFoundException.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("DisabledBluetoothException")]
		public static FromCode DisabledBluetoothException
		{
			get
			{
				const string __id = "DisabledBluetoothException.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("DisabledIndoorGeolocationException")]
		public static FromCode DisabledIndoorGeolocationException
		{
			get
			{
				const string __id = "DisabledIndoorGeolocationException.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("EncryptRequestException")]
		public static FromCode EncryptRequestException
		{
			get
			{
				const string __id = "EncryptRequestException.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("Error")]
		public static FromCode Error
		{
			get
			{
				const string __id = "Error.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("fromCode")]
		public static FromCode fromCodeField
		{
			get
			{
				const string __id = "fromCode.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("DrareBexClient")]
		public static FromCode DrareBexClient
		{
			get
			{
				const string __id = "DrareBexClient.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("get")]
		public static FromCode Get
		{
			get
			{
				const string __id = "get.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This static field shares its name with the instance method behind Code below. Field ids
		/// and method ids carry different descriptors ("L...;" versus "()I") and are resolved
		/// separately, so the two do not collide.
		/// </summary>
		[Register("getCode")]
		public static FromCode GetCode
		{
			get
			{
				const string __id = "getCode.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getCustomFields")]
		public static FromCode GetCustomFields
		{
			get
			{
				const string __id = "getCustomFields.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getInstance")]
		public static FromCode GetInstance
		{
			get
			{
				const string __id = "getInstance.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getMessage")]
		public static FromCode GetMessage
		{
			get
			{
				const string __id = "getMessage.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getUserId")]
		public static FromCode GetUserId
		{
			get
			{
				const string __id = "getUserId.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getUserPhoneNumber")]
		public static FromCode GetUserPhoneNumber
		{
			get
			{
				const string __id = "getUserPhoneNumber.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("init")]
		public static FromCode Init
		{
			get
			{
				const string __id = "init.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("isNeedRetry")]
		public static FromCode IsNeedRetry
		{
			get
			{
				const string __id = "isNeedRetry.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("keySet")]
		public static FromCode KeySet
		{
			get
			{
				const string __id = "keySet.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("put")]
		public static FromCode Put
		{
			get
			{
				const string __id = "put.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("remove")]
		public static FromCode Remove
		{
			get
			{
				const string __id = "remove.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("setData")]
		public static FromCode SetData
		{
			get
			{
				const string __id = "setData.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("setUserId")]
		public static FromCode SetUserId
		{
			get
			{
				const string __id = "setUserId.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("setUserPhoneNumber")]
		public static FromCode SetUserPhoneNumber
		{
			get
			{
				const string __id = "setUserPhoneNumber.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The property is named ToString, so `new` is needed to hide the inherited ToString
		/// member. It returns an enum constant, not a string.
		/// </summary>
		[Register("toString")]
		public static new FromCode ToString
		{
			get
			{
				const string __id = "toString.Lcom/drarebex/client/fromCode;";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return GetObject<FromCode>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls the Java enum's static valueOf. In Java, valueOf throws IllegalArgumentException
		/// when no constant has the given name, and that exception surfaces through the JNI call.
		/// </summary>
		[Register("valueOf", "(Ljava/lang/String;)Lcom/drarebex/client/fromCode;", "")]
		public static unsafe FromCode ValueOf(string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/drarebex/client/fromCode;";
			// Creates a Java string from the managed one as a local reference. That reference must
			// be freed by hand, which is why the call sits in try/finally.
			IntPtr ptr_name = JNIEnv.NewString(name);
			try
			{
				// One stack-allocated argument slot. The pointer is only valid inside this method,
				// so the invocation must happen in the same frame.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(ptr_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
				// The `!` only silences the nullable warning. It adds no check at runtime.
				return GetObject<FromCode>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			finally
			{
				// Runs even if the Java call throws, so the string reference is released on every
				// path.
				JNIEnv.DeleteLocalRef(ptr_name);
			}
		}

		[Register("values", "()[Lcom/drarebex/client/fromCode;", "")]
		public static unsafe FromCode[] Values()
		{
			const string __id = "values.()[Lcom/drarebex/client/fromCode;";
			// No arguments, so the argument pointer is null. GetArray copies the Java array into a
			// managed FromCode[] and takes ownership of the array reference. Java's values()
			// returns the constants in declaration order.
			return (FromCode[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(FromCode));
		}

		[Register("BuildConfig", "()Ljava/lang/String;", "")]
		public unsafe string BuildConfig()
		{
			const string __id = "BuildConfig.()Ljava/lang/String;";
			// Invoked nonvirtually, so the method declared on this exact Java class runs. The
			// result is converted by GetString, which also releases the returned local reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
			return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("BuildConfig", "(Ljava/lang/String;)V", "")]
		public unsafe void BuildConfig(string p0)
		{
			// The descriptor (Ljava/lang/String;)V picks the one-string, void-returning overload
			// of the same Java method name as the method above.
			const string __id = "BuildConfig.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		[Register("CancelReason", "()Ljava/lang/String;", "")]
		public unsafe string CancelReason()
		{
			const string __id = "CancelReason.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
			return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The int is passed by value in the argument slot. Unlike the string overloads, no Java
		/// reference is created, so no try/finally is needed.
		/// </summary>
		[Register("CancelReason", "(I)Lcom/drarebex/client/fromCode;", "")]
		public static unsafe FromCode CancelReason(int p0)
		{
			const string __id = "CancelReason.(I)Lcom/drarebex/client/fromCode;";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
			// The static overload returns a constant of this enum rather than a string. Ownership
			// of the returned reference moves to GetObject.
			return GetObject<FromCode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("CancelReason", "(Ljava/lang/String;)V", "")]
		public unsafe void CancelReason(string p0)
		{
			const string __id = "CancelReason.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		/// <summary>
		/// Reads an int through the instance method getCode()I. A primitive result has no handle to
		/// release, so it is returned directly.
		/// </summary>
		public unsafe int Code
		{
			[Register("getCode", "()I", "")]
			get
			{
				const string __id = "getCode.()I";

				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Built once for the type. It holds the Java class reference and caches the resolved field
		/// and method ids used by every member above. Because it is a static readonly field, C#
		/// initializes it before the first static member runs, even though it is declared further
		/// down.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/client/fromCode", typeof(FromCode));

		/// <summary>
		/// Raw JNI handle of the Java class, for other binding code in the same assembly.
		/// </summary>
		internal static IntPtr class_ref
		{
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Points the base Java.Lang.Enum and Java.Lang.Object machinery at the same member table,
		/// so inherited calls resolve against this Java class.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// The binding runtime compares this with an instance's actual Java class to choose between
		/// virtual and nonvirtual dispatch in base-class members.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, used in the same dispatch check.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime when it wraps an existing Java handle, for example from GetObject.
		/// The transfer argument says whether the new peer takes over the reference or must make
		/// its own.
		/// </summary>
		internal FromCode(System.IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}
	}
}
