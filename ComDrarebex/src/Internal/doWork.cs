/*
 * Mirrors eight static fields of the Java class com/drarebex/internal/doWork, whose managed name
 * is DoWork while the JNI name keeps the lower-case doWork. Two fields are chars, five are ints
 * and one, fromCode, is an object reference; every field except fromCode has a setter. All access
 * goes through the shared _members table by field name and JNI signature, and nothing is cached on
 * the managed side, so reads always show the current Java state.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {
	/// <java-name>
	/// com/drarebex/internal/doWork
	/// </java-name>
	[global::Android.Runtime.Register ("com/drarebex/internal/doWork", DoNotGenerateAcw=true)]
	public sealed class DoWork : global::Java.Lang.Object {
		/// <java-name>
		/// BuildConfig
		/// </java-name>
		[global::Android.Runtime.Register ("BuildConfig")]
		public static char BuildConfig
		{
			get {
				// The .C suffix reads a Java char as a C# char; the key is case-sensitive and must
				// match the Java field name exactly.
				return _members.StaticFields.GetCharValue ("BuildConfig.C");
			}
			set {
				// Writes a single UTF-16 unit; no range check is needed because every C# char is a
				// valid Java char.
				_members.StaticFields.SetValue ("BuildConfig.C", value);
			}
		}

		/// <java-name>
		/// CancelReason
		/// </java-name>
		[global::Android.Runtime.Register ("CancelReason")]
		public static int CancelReason
		{
			get {
				return _members.StaticFields.GetInt32Value ("CancelReason.I");
			}
			set {
				_members.StaticFields.SetValue ("CancelReason.I", value);
			}
		}

		/// <java-name>
		/// fromCode
		/// </java-name>
		[global::Android.Runtime.Register ("fromCode")]
		public static global::Java.Lang.Object FromCode
		{
			get {
				// Unlike the other fields, this one is read-only here; the local reference
				// returned by JNI is owned and released by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticFields.GetObjectValue ("fromCode.Ljava/lang/Object;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// getCode
		/// </java-name>
		[global::Android.Runtime.Register ("getCode")]
		public static int GetCode
		{
			get {
				// Java int and C# int are both 32-bit signed, so every value passes through
				// unchanged, including negative numbers and int.MinValue.
				return _members.StaticFields.GetInt32Value ("getCode.I");
			}
			set {
				_members.StaticFields.SetValue ("getCode.I", value);
			}
		}

		/// <java-name>
		/// getMessage
		/// </java-name>
		[global::Android.Runtime.Register ("getMessage")]
		public static int GetMessage
		{
			get {
				return _members.StaticFields.GetInt32Value ("getMessage.I");
			}
			set {
				_members.StaticFields.SetValue ("getMessage.I", value);
			}
		}

		/// <java-name>
		/// put
		/// </java-name>
		[global::Android.Runtime.Register ("put")]
		public static int Put
		{
			get {
				return _members.StaticFields.GetInt32Value ("put.I");
			}
			set {
				_members.StaticFields.SetValue ("put.I", value);
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf")]
		public static char ValueOf
		{
			get {
				return _members.StaticFields.GetCharValue ("valueOf.C");
			}
			set {
				_members.StaticFields.SetValue ("valueOf.C", value);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values")]
		public static int Values
		{
			get {
				return _members.StaticFields.GetInt32Value ("values.I");
			}
			set {
				_members.StaticFields.SetValue ("values.I", value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Class handle resolved from the JNI name given to _members, not from the managed
				// type name, which differs in case.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal DoWork (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Uses the lower-case Java name doWork, because JNI names are case-sensitive and the
		/// capitalised C# name would not resolve.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drarebex/internal/doWork", typeof (DoWork));
	}
}
