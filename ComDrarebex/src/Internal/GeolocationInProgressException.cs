/*
 * Exposes the Java class com/drarebex/internal/GeolocationInProgressException to .NET as a wrapper
 * whose every member forwards to Java through the shared _members table. That table finds each
 * field or method by its JNI name and signature string. An instance is either created fresh by the
 * public constructor or wrapped around an existing Java reference by the internal one. Instance
 * calls are non-virtual, so they run this Java class's own method bodies rather than any override
 * in a Java subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.internal']/class[@name='GeolocationInProgressException']"
	[global::Android.Runtime.Register("com/drarebex/internal/GeolocationInProgressException", DoNotGenerateAcw=true)]
	public sealed unsafe class GeolocationInProgressException : global::Java.Lang.Object
	{
		/// <summary>
		/// Ties the JNI class name to this managed type; every member below resolves through it, so
		/// a wrong class string breaks all of them at once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/internal/GeolocationInProgressException", typeof (GeolocationInProgressException));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.internal']/class[@name='GeolocationInProgressException']/field[@name='getCode']"
		[Register ("getCode")]
		public static IList<byte> GetCode
		{
			// Reads the static byte[] field (JNI type [B) again on each access instead of caching
			// it; TransferLocalRef gives the returned wrapper ownership of the local reference.
			get { return JavaArray<byte>.FromJniHandle (_members.StaticFields.GetObjectValue ("getCode.[B").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Raw jclass handle taken from the same peer type that _members resolves.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which class this binding
		/// stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over the
		/// caller's local reference or leaves it with the caller.
		/// </summary>
		internal GeolocationInProgressException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drarebex.internal']/class[@name='GeolocationInProgressException']/constructor[@name='GeolocationInProgressException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public GeolocationInProgressException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a handle is already bound, so a second Java object is never made
			// for this wrapper.
			if (Handle != IntPtr.Zero)
				return;
			// SetHandle must run between the two steps so the wrapper is bound to the new Java
			// object before FinishCreateInstance runs its ()V constructor.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='GeolocationInProgressException']/method[@name='BuildConfig' and count(parameter)=0]"
		[Register ("BuildConfig", "()V", "")]
		public void BuildConfig ()
		{
			// A Java exception raised by the call is rethrown on the managed side.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("BuildConfig.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='GeolocationInProgressException']/method[@name='valueOf' and count(parameter)=0]"
		[Register ("valueOf", "()V", "")]
		public void ValueOf ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("valueOf.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.internal']/class[@name='GeolocationInProgressException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()Ljava/util/List;", "")]
		public IList<global::Java.Lang.Object> Values ()
		{
			// Elements stay Java objects inside a JavaList; TransferLocalRef lets the list own the
			// reference returned by the call.
			return JavaList<global::Java.Lang.Object>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("values.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
