/*
 * Exposes the Java class com/drarebex/internal/invalidateUserSession to managed code through JNI.
 * Its static fields become static properties and its instance methods become managed methods. Each
 * member looks up its JNI field or method ID against class_ref and caches it on first use. It then
 * marshals arguments into local references, makes the call, and frees or copies back what it
 * created. The n_ methods run in the other direction: Java calls them, and they find the managed
 * peer and forward to the matching virtual or abstract method. InvalidateUserSessionInvoker gives
 * a concrete Values for Java instances that have no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal
{
	[global::Android.Runtime.Register ("com/drarebex/internal/invalidateUserSession", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"Params","Progress","Result"})]
	public abstract partial class InvalidateUserSession : global::Java.Lang.Object {
		// Cached JNI field ID for the static String field put; IntPtr.Zero means it has not been
		// looked up yet, so the first read fills it and later reads reuse it.
		static IntPtr Put_jiGetStaticObjectField;
		public static string Put {
			[global::Android.Runtime.Register ("put", "Ljava/lang/String;", "")]
			get {
				if (Put_jiGetStaticObjectField == IntPtr.Zero)
					Put_jiGetStaticObjectField = JNIEnv.GetStaticFieldID (class_ref, "put", "Ljava/lang/String;");
				try {
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Put_jiGetStaticObjectField);
					// TransferLocalRef lets GetString release the local reference from
					// GetStaticObjectField once the string is read, so repeated reads do not pile
					// up local references.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Cached delegate for the Java-to-managed callback of values(Object[]) returning Object;
		// the handler getter below builds it once and returns the same instance after that.
		static Delegate cb_values_arrayLjava_lang_Object_;
#pragma warning disable 0169
		// Connector named in the Register attribute of the abstract Values(params Object[]); it is
		// found by that name rather than called from managed code, which is why the unused-member
		// warning is switched off around it.
		static Delegate GetValues_arrayLjava_lang_Object_Handler ()
		{
			if (cb_values_arrayLjava_lang_Object_ == null)
				cb_values_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Values_arrayLjava_lang_Object_);
			return cb_values_arrayLjava_lang_Object_;
		}

		// Entry point reached when Java invokes values(Object[]) on an object backed by a managed
		// peer; it forwards to whatever managed Values override the peer's class supplies.
		static IntPtr n_Values_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the this reference belongs to the JNI call frame and must not
			// be freed by the wrapper.
			global::Com.Drarebex.Internal.InvalidateUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.InvalidateUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array's elements are copied into a new managed array, so edits the override
			// makes land in that copy only until the copy-back below.
			global::Java.Lang.Object[] p0 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			// ToLocalJniHandle hands Java a fresh local reference it owns as the return value; the
			// managed call must finish before the copy-back so the array reflects the override's
			// edits.
			IntPtr __ret = JNIEnv.ToLocalJniHandle  (__this.Values (p0));
			// Writes managed element changes back into the caller's Java array so Java sees them;
			// skipped when p0 is null because there is nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_valueOf;
#pragma warning disable 0169
		// Builds and caches the delegate for valueOf() with the same lazy pattern as the other
		// handler getters.
		static Delegate GetValueOfHandler ()
		{
			if (cb_valueOf == null)
				cb_valueOf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ValueOf);
			return cb_valueOf;
		}

		// A Java-side call to valueOf() lands here and is sent to the managed ValueOf, so a
		// managed override runs instead of the Java body.
		static void n_ValueOf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drarebex.Internal.InvalidateUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.InvalidateUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ValueOf ();
		}
#pragma warning restore 0169

		static Delegate cb_getCode_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetCode_Ljava_lang_Object_Handler ()
		{
			if (cb_getCode_Ljava_lang_Object_ == null)
				cb_getCode_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetCode_Ljava_lang_Object_);
			return cb_getCode_Ljava_lang_Object_;
		}

		// Forwards Java's getCode(Object) to the managed virtual GetCode(Object); the argument is
		// wrapped without taking ownership of its reference.
		static void n_GetCode_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drarebex.Internal.InvalidateUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.InvalidateUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetCode (p0);
		}
#pragma warning restore 0169

		// One field ID is shared by both accessors of the static int CustomFields; whichever
		// accessor runs first fills it.
		static IntPtr CustomFields_jiGetStaticInt32Field;
		public static int CustomFields {
			[global::Android.Runtime.Register ("CustomFields", "I", "")]
			get {
				if (CustomFields_jiGetStaticInt32Field == IntPtr.Zero)
					CustomFields_jiGetStaticInt32Field = JNIEnv.GetStaticFieldID (class_ref, "CustomFields", "I");
				try {
					// Reads the current Java value on every access; nothing is held on the managed
					// side, so a write made from Java is seen on the next read.
					int __ret = JNIEnv.GetStaticIntField (class_ref, CustomFields_jiGetStaticInt32Field);
					return __ret;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("CustomFields", "I", "")]
			set {
				if (CustomFields_jiGetStaticInt32Field == IntPtr.Zero)
					CustomFields_jiGetStaticInt32Field = JNIEnv.GetStaticFieldID (class_ref, "CustomFields", "I");
				try {
					JNIEnv.SetStaticField (class_ref, CustomFields_jiGetStaticInt32Field, value);
				} finally {
				}
			}
		}

		// Same pattern as CustomFields, for the static int field fromCode.
		static IntPtr FromCode_jiGetStaticInt32Field;
		public static int FromCode {
			[global::Android.Runtime.Register ("fromCode", "I", "")]
			get {
				if (FromCode_jiGetStaticInt32Field == IntPtr.Zero)
					FromCode_jiGetStaticInt32Field = JNIEnv.GetStaticFieldID (class_ref, "fromCode", "I");
				try {
					int __ret = JNIEnv.GetStaticIntField (class_ref, FromCode_jiGetStaticInt32Field);
					return __ret;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("fromCode", "I", "")]
			set {
				if (FromCode_jiGetStaticInt32Field == IntPtr.Zero)
					FromCode_jiGetStaticInt32Field = JNIEnv.GetStaticFieldID (class_ref, "fromCode", "I");
				try {
					JNIEnv.SetStaticField (class_ref, FromCode_jiGetStaticInt32Field, value);
				} finally {
				}
			}
		}

		// Same pattern again, for the static int field get.
		static IntPtr Get_jiGetStaticInt32Field;
		public static int Get {
			[global::Android.Runtime.Register ("get", "I", "")]
			get {
				if (Get_jiGetStaticInt32Field == IntPtr.Zero)
					Get_jiGetStaticInt32Field = JNIEnv.GetStaticFieldID (class_ref, "get", "I");
				try {
					int __ret = JNIEnv.GetStaticIntField (class_ref, Get_jiGetStaticInt32Field);
					return __ret;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("get", "I", "")]
			set {
				if (Get_jiGetStaticInt32Field == IntPtr.Zero)
					Get_jiGetStaticInt32Field = JNIEnv.GetStaticFieldID (class_ref, "get", "I");
				try {
					JNIEnv.SetStaticField (class_ref, Get_jiGetStaticInt32Field, value);
				} finally {
				}
			}
		}

		static IntPtr GetMessage_jiGetStaticObjectField;
		// The Java field holds a java.util.concurrent.Executor; GetObject returns a managed
		// wrapper for it and takes over the local reference.
		public static global::Java.Util.Concurrent.IExecutor GetMessage {
			[global::Android.Runtime.Register ("getMessage", "Ljava/util/concurrent/Executor;", "")]
			get {
				if (GetMessage_jiGetStaticObjectField == IntPtr.Zero)
					GetMessage_jiGetStaticObjectField = JNIEnv.GetStaticFieldID (class_ref, "getMessage", "Ljava/util/concurrent/Executor;");
				try {
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GetMessage_jiGetStaticObjectField);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr KeySet_jiGetStaticObjectField;
		// Exposes the Java byte[] field as an IList<byte>; both directions go through a conversion
		// between the Java array and the managed list.
		public static global::System.Collections.Generic.IList<byte> KeySet {
			[global::Android.Runtime.Register ("keySet", "[B", "")]
			get {
				if (KeySet_jiGetStaticObjectField == IntPtr.Zero)
					KeySet_jiGetStaticObjectField = JNIEnv.GetStaticFieldID (class_ref, "keySet", "[B");
				try {
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KeySet_jiGetStaticObjectField);
					// FromJniHandle wraps the array reference; with TransferLocalRef the wrapper
					// owns the local reference returned by GetStaticObjectField.
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("keySet", "[B", "")]
			set {
				if (KeySet_jiGetStaticObjectField == IntPtr.Zero)
					KeySet_jiGetStaticObjectField = JNIEnv.GetStaticFieldID (class_ref, "keySet", "[B");
				// Builds a Java byte[] from the managed list as a local reference; the static
				// field holds its own reference once set, so the local one is deleted in finally
				// whether or not the store succeeds.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, KeySet_jiGetStaticObjectField, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr Remove_jiGetStaticObjectField;
		// Same shape as KeySet, but for a Java short[] field exposed as IList<short>.
		public static global::System.Collections.Generic.IList<short> Remove {
			[global::Android.Runtime.Register ("remove", "[S", "")]
			get {
				if (Remove_jiGetStaticObjectField == IntPtr.Zero)
					Remove_jiGetStaticObjectField = JNIEnv.GetStaticFieldID (class_ref, "remove", "[S");
				try {
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Remove_jiGetStaticObjectField);
					return global::Android.Runtime.JavaArray<short>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("remove", "[S", "")]
			set {
				if (Remove_jiGetStaticObjectField == IntPtr.Zero)
					Remove_jiGetStaticObjectField = JNIEnv.GetStaticFieldID (class_ref, "remove", "[S");
				// Converted and released exactly as in the KeySet setter.
				IntPtr native_value = global::Android.Runtime.JavaArray<short>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, Remove_jiGetStaticObjectField, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_CancelReason_Z;
#pragma warning disable 0169
		static Delegate GetCancelReason_ZHandler ()
		{
			if (cb_CancelReason_Z == null)
				cb_CancelReason_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_CancelReason_Z);
			return cb_CancelReason_Z;
		}

		// Receives Java calls to CancelReason(boolean) and returns the managed override's result;
		// the boolean crosses JNI by value, so no reference handling is needed.
		static bool n_CancelReason_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Drarebex.Internal.InvalidateUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.InvalidateUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CancelReason (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getCode;
#pragma warning disable 0169
		static Delegate GetGetCodeHandler ()
		{
			if (cb_getCode == null)
				cb_getCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetCode);
			return cb_getCode;
		}

		// Forwards Java's no-argument getCode() to the managed virtual GetCode().
		static void n_GetCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drarebex.Internal.InvalidateUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.InvalidateUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetCode ();
		}
#pragma warning restore 0169

		static Delegate cb_values_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetValues_Ljava_lang_Object_Handler ()
		{
			if (cb_values_Ljava_lang_Object_ == null)
				cb_values_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Values_Ljava_lang_Object_);
			return cb_values_Ljava_lang_Object_;
		}

		// Forwards Java's values(Object) to the managed virtual Values(Object), wrapping the
		// argument without taking its reference.
		static void n_Values_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drarebex.Internal.InvalidateUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.InvalidateUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Values (p0);
		}
#pragma warning restore 0169

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/constructor[@name='invalidateUserSession' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InvalidateUserSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this peer is already bound to a Java object, so creating a
			// second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Passing GetType() means a managed subclass gets a Java instance matching its own
				// type rather than this class.
				var __o = JNIEnv.StartCreateInstance (GetType (), __id, null);
				// SetHandle takes ownership of the new local reference before FinishCreateInstance
				// runs the Java no-argument constructor on it; in the reverse order Handle would
				// still be zero for that call.
				SetHandle (__o, JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, null);
			} finally {
			}
		}

		static IntPtr id_CancelReason;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='CancelReason' and count(parameter)=0]"
		[Register ("CancelReason", "()Z", "")]
		public bool CancelReason ()
		{
			if (id_CancelReason == IntPtr.Zero)
				id_CancelReason = JNIEnv.GetMethodID (class_ref, "CancelReason", "()Z");
			try {
				// Always called non-virtually on class_ref: this overload has no connector, so the
				// Java class's own CancelReason() body runs whatever the object's runtime class
				// is.
				return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, class_ref, id_CancelReason);
			} finally {
			}
		}

		static IntPtr id_CancelReason_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='CancelReason' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("CancelReason", "(Z)Z", "GetCancelReason_ZHandler")]
		public virtual bool CancelReason (bool p0)
		{
			if (id_CancelReason_Z == IntPtr.Zero)
				id_CancelReason_Z = JNIEnv.GetMethodID (class_ref, "CancelReason", "(Z)Z");
			try {

				// Worked case: for a plain wrapper, GetType() equals ThresholdType, so a virtual
				// JNI call lets Java dispatch normally. For a managed subclass, GetType() differs,
				// so the call goes non-virtually to ThresholdClass's own body. That runs the Java
				// implementation instead of re-entering n_CancelReason_Z and recursing into the
				// managed override.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_CancelReason_Z, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "CancelReason", "(Z)Z"), new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_getCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='getCode' and count(parameter)=0]"
		[Register ("getCode", "()V", "GetGetCodeHandler")]
		public virtual unsafe void GetCode ()
		{
			if (id_getCode == IntPtr.Zero)
				id_getCode = JNIEnv.GetMethodID (class_ref, "getCode", "()V");
			try {

				// Same dispatch rule as CancelReason(bool): virtual only when the runtime type is
				// exactly ThresholdType.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getCode);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCode", "()V"));
			} finally {
			}
		}

		static IntPtr id_getCode_arrayLjava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='getCode' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
		[Register ("getCode", "([Ljava/lang/Object;)V", "")]
		public unsafe void GetCode (params global::Java.Lang.Object[] p0)
		{
			if (id_getCode_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_getCode_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getCode", "([Ljava/lang/Object;)V");
			// NewArray copies the managed elements into a new Java Object[] local reference; for
			// GetCode(a, b) that is a two-element Java array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);


				// Always non-virtual against class_ref, so the Java class's own getCode(Object...)
				// runs regardless of the object's runtime class.
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, class_ref, id_getCode_arrayLjava_lang_Object_, __args);
			} finally {
				// Only a non-null managed array has a Java copy to read back and free; element
				// changes made by the Java method are first copied into p0, and then the local
				// reference is deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the call is over, so the Java peers of its elements are
				// not collected while Java may still use the array.
				global::System.GC.KeepAlive (p0);
			}
		}

		static IntPtr id_getCode_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='getCode' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("getCode", "(Ljava/lang/Object;)V", "GetGetCode_Ljava_lang_Object_Handler")]
		public virtual unsafe void GetCode (global::Java.Lang.Object p0)
		{
			if (id_getCode_Ljava_lang_Object_ == IntPtr.Zero)
				id_getCode_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getCode", "(Ljava/lang/Object;)V");
			// Local reference for the argument; it is deleted in finally once the call has
			// returned.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);


				// Same dispatch rule as the other virtual methods, with the argument passed
				// through the stack-allocated JValue slot.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getCode_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCode", "(Ljava/lang/Object;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// p0 reaches Java only through its handle, so it is kept alive until the call
				// returns to stop its wrapper being finalized mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}

		static IntPtr id_valueOf;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='valueOf' and count(parameter)=0]"
		[Register ("valueOf", "()V", "GetValueOfHandler")]
		public virtual unsafe void ValueOf ()
		{
			if (id_valueOf == IntPtr.Zero)
				id_valueOf = JNIEnv.GetMethodID (class_ref, "valueOf", "()V");
			try {

				// Virtual call for the exact bound type, non-virtual ThresholdClass call for
				// managed subclasses, which avoids looping back through n_ValueOf.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_valueOf);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "valueOf", "()V"));
			} finally {
			}
		}

		// Abstract here, so every managed subclass must supply it; Java calls reach that
		// implementation through n_Values_arrayLjava_lang_Object_, and
		// InvalidateUserSessionInvoker supplies one that calls into Java.
		[Register ("values", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetValues_arrayLjava_lang_Object_Handler")]
		public abstract global::Java.Lang.Object Values (params global::Java.Lang.Object[] p0);

		static IntPtr id_values_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='values' and count(parameter)=2 and parameter[1][@type='java.util.concurrent.Executor'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("values", "(Ljava/util/concurrent/Executor;[Ljava/lang/Object;)V", "")]
		public unsafe void Values (global::Java.Util.Concurrent.IExecutor p0, params global::Java.Lang.Object[] p1)
		{
			if (id_values_Ljava_lang_Object_ == IntPtr.Zero)
				id_values_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "values", "(Ljava/util/concurrent/Executor;[Ljava/lang/Object;)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Two slots: the executor wrapper goes in directly as a JValue, and the varargs go
				// in as the Java array built above.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);


				// Non-virtual on class_ref like the other overloads without a connector, so a
				// subclass cannot change which body runs.
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, class_ref, id_values_Ljava_lang_Object_, __args);
			} finally {
				// As in GetCode(params), element changes are copied back into p1 and its Java
				// array freed only when p1 is non-null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Both arguments stay reachable until the call returns, because only their handles
				// were passed to Java.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static IntPtr id_values_Ljava_lang_Object_1;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='invalidateUserSession']/method[@name='values' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("values", "(Ljava/lang/Object;)V", "GetValues_Ljava_lang_Object_Handler")]
		public virtual unsafe void Values (global::Java.Lang.Object p0)
		{
			if (id_values_Ljava_lang_Object_1 == IntPtr.Zero)
				id_values_Ljava_lang_Object_1 = JNIEnv.GetMethodID (class_ref, "values", "(Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);


				// Chooses virtual or non-virtual dispatch by comparing the runtime type with
				// ThresholdType, as in GetCode(Object).
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_values_Ljava_lang_Object_1, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "values", "(Ljava/lang/Object;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Java class reference used by every ID lookup and non-virtual call in this class, taken
		// from the peer type held by _members.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Binds the Java class name to this managed type; class_ref, ThresholdClass and
		// ThresholdType all read from it.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/invalidateUserSession", typeof (InvalidateUserSession));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Same class as class_ref; the virtual methods use it for the non-virtual path and its
			// per-call method ID lookup.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type compared with GetType() in each virtual method to choose between
			// virtual and non-virtual JNI calls.
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object instead of creating one; transfer tells the base class how
		// to treat the given reference.
		protected InvalidateUserSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/drarebex/internal/invalidateUserSession", DoNotGenerateAcw=true)]
	internal partial class InvalidateUserSessionInvoker : InvalidateUserSession {

		/// <summary>
		/// Separate members registered for the invoker type, so its ThresholdType reports the
		/// invoker rather than the abstract class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/invalidateUserSession", typeof (InvalidateUserSessionInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Because this returns InvalidateUserSessionInvoker, an invoker's GetType() matches
			// it, so inherited virtual methods take the virtual JNI path and Java dispatches
			// normally.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that has no managed subclass of its own, since the abstract class
		/// cannot be instantiated directly.
		/// </summary>
		public InvalidateUserSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static IntPtr id_values_arrayLjava_lang_Object_;
		/// <summary>
		/// Concrete Values for wrapped Java objects: it calls values(Object[]) virtually, so the
		/// Java object's own implementation runs.
		/// </summary>
		[Register ("values", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetValues_arrayLjava_lang_Object_Handler")]
		public override unsafe global::Java.Lang.Object Values (params global::Java.Lang.Object[] p0)
		{
			if (id_values_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_values_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "values", "([Ljava/lang/Object;)Ljava/lang/Object;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// The returned local reference goes to GetObject with TransferLocalRef, so the
				// resulting wrapper owns it.
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_values_arrayLjava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The copy-back runs in finally after the result has been read, so p0 reflects any
				// element changes the Java method made before its Java array is freed.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
