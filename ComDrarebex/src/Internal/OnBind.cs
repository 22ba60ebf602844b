/*
 * Binds the sealed Java class com/drarebex/internal/onBind. Its instance fields are Java int
 * arrays, and it has a static field that holds an instance of the class itself. Array fields are
 * converted on every access: getters wrap the Java array handle as an IList, and setters build a
 * new Java array from the managed list. New objects are made with either the no-argument
 * constructor or the one taking an int array, an int and two booleans, and both go through
 * _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal {
	[global::Android.Runtime.Register ("com/drarebex/internal/onBind", DoNotGenerateAcw=true)]
	public sealed partial class OnBind : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for com/drarebex/internal/onBind. The Java name starts in lower case,
		/// unlike the C# name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trying to get a peer reference before the type has been registered is nonsensical")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/onBind", typeof (OnBind));

		/// <summary>
		/// Marked internal because only the runtime wraps existing onBind references. There are no
		/// managed subclasses, since the class is sealed.
		/// </summary>
		internal OnBind (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		[global::Android.Runtime.Register ("getCode")]
		public unsafe global::System.Collections.Generic.IList<int> GetCode {
			get {
				const string __id = "getCode.[I";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "getCode.[I";

				// ToLocalJniHandle builds a Java int array from the list. The field keeps the
				// array itself, so the local reference is deleted in the finally, even if SetValue
				// throws.
				var native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBind']/field[@name='valueOf']"
		[global::Android.Runtime.Register ("valueOf")]
		public unsafe global::System.Collections.Generic.IList<int[]> ValueOf {
			get {
				const string __id = "valueOf.[[I";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<int[]>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "valueOf.[[I";

				// The array of arrays is built the same way as for GetCode, and its local
				// reference is released once the field holds the array.
				var native_value = global::Android.Runtime.JavaArray<int[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBind']/field[@name='values']"
		[global::Android.Runtime.Register ("values")]
		public static unsafe global::Com.Drarebex.Internal.OnBind Values {
			get {
				const string __id = "values.Lcom/drarebex/internal/onBind;";

				// This is a static field, so it is read through StaticFields with no instance. The
				// property has no setter.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes the local reference and returns the managed onBind peer for it,
				// or null if the field is null.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.OnBind> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBind']/constructor[@name='onBind' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The type is preserved using DynamicallyAccessedMembers on the constructor")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OnBind () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips the Java constructor if a handle was already set by the time this body runs.
			if (Handle != IntPtr.Zero)
				return;

			// The ()V constructor takes no arguments, so null is passed in place of an argument
			// array.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='onBind']/constructor[@name='onBind' and count(parameter)=4 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The type is preserved using DynamicallyAccessedMembers on the constructor")]
		[global::Android.Runtime.Register (".ctor", "([IIZZ)V", "")]
		public unsafe OnBind (int[] p0, int p1, bool p2, bool p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java int array. For example, {1, 2} becomes a two-element Java
			// array, and a null p0 becomes a null reference.
			var native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __r = _members.InstanceMethods.StartCreateInstance ("([IIZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([IIZZ)V", this, __args);
			} finally {
				// Once the Java constructor returns, any changes it made to the array are copied
				// back into p0 and then the local reference is freed. This is skipped for a null
				// p0 because no Java array was created for it.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
