/*
 * Exposes a Java preference-center class to C# through JNI. Managed calls become JNI method
 * invocations on the Java peer, and Java calls to overridable methods are routed back to managed
 * code through registered callback delegates. Fetching and updating preferences are asynchronous:
 * the caller passes a handler whose Run method the Java side invokes with a ResultType, and for
 * fetches also a Preferences object. ResultType mirrors a Java enum by reading its static fields.
 * Two invoker classes wrap Java objects that implement the handler interfaces but have no managed
 * peer. All per-type JNI state sits in static JniPeerMembers tables keyed by Java class names,
 * which must match the Java side exactly.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Galritec.Android;
using Android.Content.Res;
using Java.Util;
using Android.Util;
using Java.Interop;

namespace Com.Galritec.Android.Preferencecenter{
    /// <summary>
    /// Java JNI binding of the GalritecPreferenceCenter class.
    /// Use this class to interact with Galritec mobile Preference Center.
    /// </summary>
	[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/GalritecPreferenceCenter", DoNotGenerateAcw=true)]
	public class GalritecPreferenceCenter : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the Java class. Every call below finds its method here by a
		/// "name.signature" string, and that string is only resolved when the call first runs, so a
		/// mistyped name or signature shows up at run time, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/GalritecPreferenceCenter", typeof (GalritecPreferenceCenter));

		/// <summary>
		/// Raw jclass handle of the Java class, for other binding code in the assembly that needs
		/// the class object itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this type's peer table, so member lookups use this
		/// class and not an ancestor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's type against ThresholdClass and ThresholdType to
		/// choose between virtual and non-virtual Java calls, which matters once a managed subclass
		/// exists.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether this wrapper takes
		/// over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected GalritecPreferenceCenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

        /// <summary>
        /// Default constructor
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GalritecPreferenceCenter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime built this object around an existing Java
			// instance, so creating a second Java object here would orphan that one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// Uses the runtime type, not GalritecPreferenceCenter, so a managed subclass gets an
			// instance of its own generated Java type.
			global::Java.Interop.JniObjectReference native_val = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Adopts the new local reference as this wrapper's handle. TransferLocalRef lets the
			// runtime replace it with a longer-lived reference and free the local one.
			SetHandle (native_val.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the Java "()V" constructor. This comes after SetHandle
			// so that the Java object is already tied to this managed wrapper when construction
			// finishes.
			JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
        /// <summary>
        /// A static accessor to GalritecPreferenceCenter.
        /// </summary>
        public static unsafe GalritecPreferenceCenter Instance {
			// Each read calls the static Java getInstance. GetObject returns the managed wrapper
			// already registered for the returned Java object, or creates one, and releases the
			// local reference it was given.
			[global::Android.Runtime.Register ("getInstance", "()Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter;", "")]
            get {
				return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter;", null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Instructs The GalritecPreferenceCenter to receive the current set of preferences for the current customer.
        /// </summary>
		[global::Android.Runtime.Register ("getPreferencesAsync", "(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesGetHandler;)V", "GetGetPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_Handler")]
		public unsafe virtual void GetPreferencesAsync (Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesGetHandler preferencesGetHandler)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null handler becomes a null JNI argument. Otherwise the Java object behind the
				// handler's peer is passed, not the managed object.
				__args [0] = new JniArgumentValue ((preferencesGetHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferencesGetHandler).Handle);
				// On a managed subclass, for example through base.GetPreferencesAsync inside an
				// override, the Java method is called non-virtually. The call then reaches the
				// Java implementation instead of re-entering the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getPreferencesAsync.(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesGetHandler;)V", this, __args);
			} finally {
				// Only the raw handle went to Java, so this keeps the handler's managed peer alive
				// until the JNI call has returned.
				global::System.GC.KeepAlive (preferencesGetHandler);
			}
		}
        /// <summary>
        /// Initialize the GalritecPreferenceCenter object.
        /// </summary>
        [global::Android.Runtime.Register ("initialize", "()V", "")]
		public static unsafe void Initialize ()
		{
			// Static call with no arguments or result. A Java exception thrown by initialize
			// surfaces as a managed exception from this call.
			_members.StaticMethods.InvokeVoidMethod ("initialize.()V", null);
		}
        /// <summary>
        /// Instructs GalritecPreferenceCenter to update customer’s preferences.
        /// </summary>
		[global::Android.Runtime.Register ("setCustomerPreferencesAsync", "(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesSetHandler;Ljava/util/List;)V", "GetSetCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_Handler")]
		public unsafe virtual void SetCustomerPreferencesAsync (Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesSetHandler preferencesSetHandler, IList<Com.Galritec.Android.Preferencecenter.PreferenceUpdate> updates)
		{
			// Converts the managed list into a Java java.util.List local reference that this
			// method owns and must release.
			var native_updates = global::Android.Runtime.JavaList<Com.Galritec.Android.Preferencecenter.PreferenceUpdate>.ToLocalJniHandle (updates);
			// The conversion sits outside the try, so the finally block only deletes a reference
			// that was actually created.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((preferencesSetHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferencesSetHandler).Handle);
				__args [1] = new JniArgumentValue (native_updates);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCustomerPreferencesAsync.(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesSetHandler;Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the list reference made above. Without this, repeated calls on a
				// long-lived thread would fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_updates);
				global::System.GC.KeepAlive (preferencesSetHandler);
				// Keeps both managed arguments alive until the Java call is done, because Java
				// only received their handles.
				global::System.GC.KeepAlive (updates);
			}
		}
		/// <summary>
		/// Delegate cache shared by every instance. It is built on first request and reused for all
		/// later registrations.
		/// </summary>
		static Delegate? cb_getPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on GetPreferencesAsync. The runtime calls it when it
		/// registers native methods for a Java class that stands in for a managed subclass
		/// overriding this method.
		/// </summary>
		static Delegate GetGetPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static method so that a managed exception
			// is passed to the runtime's exception handling instead of unwinding through JNI
			// frames.
			if (cb_getPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_ == null)
				cb_getPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_);
			return cb_getPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_;
		}

		/// <summary>
		/// Java enters here with raw JNI handles. DoNotTransfer is used because JNI still owns
		/// those references for the length of the call. Calling the virtual method then runs the
		/// managed override.
		/// </summary>
		static void n_GetPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesGetHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preferencesGetHandler)
		{
			// Looks up the managed wrapper for the Java receiver, or creates one.
			Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesGetHandler? preferencesGetHandler = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesGetHandler> (native_preferencesGetHandler, JniHandleOwnership.DoNotTransfer)!;
			__this.GetPreferencesAsync (preferencesGetHandler);
		}
		static Delegate? cb_setCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_Handler ()
		{
			if (cb_setCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_ == null)
				cb_setCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_);
			return cb_setCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_;
		}

		/// <summary>
		/// Same pattern with two arguments. Each Java handle is turned into its managed form before
		/// the virtual method is called.
		/// </summary>
		static void n_SetCustomerPreferencesAsync_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_PreferencesSetHandler_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preferencesSetHandler, IntPtr native_updates)
		{
			Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesSetHandler? preferencesSetHandler = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesSetHandler> (native_preferencesSetHandler, JniHandleOwnership.DoNotTransfer)!;
			// Converts the incoming Java list into a managed IList of PreferenceUpdate without
			// taking ownership of the JNI reference.
			global::System.Collections.Generic.IList<Com.Galritec.Android.Preferencecenter.PreferenceUpdate>? updates = global::Android.Runtime.JavaList<Com.Galritec.Android.Preferencecenter.PreferenceUpdate>.FromJniHandle (native_updates, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCustomerPreferencesAsync (preferencesSetHandler, updates);
		}
#pragma warning restore 0169

		/// <summary>
        /// Enum for GalritecPreferenceCenter result types.
        /// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType", DoNotGenerateAcw=true)]
		public sealed class ResultType : global::Java.Lang.Enum
		{
			/// <summary>
			/// Separate peer table for the nested Java enum. Java writes nested classes with "$",
			/// so the name must keep that form.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType", typeof (ResultType));

			/// <summary>
			/// Each constant reads the matching Java static field on every access. Equals compares
			/// the underlying Java objects, so use it instead of reference identity between
			/// wrappers.
			/// </summary>
			[Register ("SUCCESS")]
			public static global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType Success {
				get {
					// The field key is the Java field name and its JNI type signature joined by a
					// dot, such as "SUCCESS." followed by the enum's signature.
					return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same static-field read, for the constant the Java side names ERROR_USER_NOT_SET.
			/// </summary>
			[Register ("ERROR_USER_NOT_SET")]
			public static global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType ErrorUserNotSet {
				get {
					return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType> (_members.StaticFields.GetObjectValue ("ERROR_USER_NOT_SET.Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same static-field read, for ERROR_CREDENTIALS_NOT_SET.
			/// </summary>
			[Register ("ERROR_CREDENTIALS_NOT_SET")]
			public static global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType ErrorCredentialsNotSet {
				get {
					return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType> (_members.StaticFields.GetObjectValue ("ERROR_CREDENTIALS_NOT_SET.Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same static-field read, for the general ERROR constant.
			/// </summary>
			[Register ("ERROR")]
			public static global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType Error {
				get {
					return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Raw jclass of the enum, exposed to other binding code in the assembly.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes lookups for ResultType instances through the enum's own peer table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Dispatch boundary for the enum; unlike the outer class, the enum is sealed, so no
			/// managed subclass can cross it.
			/// </summary>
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

			/// <summary>
			/// Internal, so only the runtime wraps existing Java constants; managed code cannot
			/// create new enum values.
			/// </summary>
			internal ResultType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            /// <summary>
            /// Gets the value of the given Java object.
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;", "")]
			public static unsafe global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType ValueOf (string? name)
			{
				// The name must be the Java constant name, for example "ERROR_USER_NOT_SET" and
				// not the C# property name "ErrorUserNotSet". An unknown name makes Java's valueOf
				// throw IllegalArgumentException, which reaches the caller as a managed exception.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;", __args);
					// Wraps the returned constant and releases the local reference the call
					// produced.
					return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The Java string created for the argument is deleted even when valueOf
					// throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
            /// <summary>
            /// Gets all possible <see cref="T:GalritecPreferenceCenter.ResultType"/>
            /// </summary>
            /// <returns>The values.</returns>
			[Register ("values", "()[Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;", "")]
			public static unsafe global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType?[]? Values ()
			{
				// Java's values() returns a fresh array in declaration order. GetArray copies it
				// into a managed array of wrappers and frees the Java array reference.
				return (Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType?[]?)JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType));
			}
		}
        /// <summary>
        /// A installable interface for getting the GalritecPreferenceCenter results.
        /// </summary>
		[Register ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesGetHandler", "", "Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter/IPreferencesGetHandlerInvoker")]
		public interface IPreferencesGetHandler : IJavaObject {
            /// <summary>
            /// The handler invoked when receiving a <see cref="T:GalritecPreferenceCenter.GetPreferencesAsync"/> result.
            /// </summary>
            /// <param name="p0"></param>
            /// <param name="p1"></param>
			[Register ("run", "(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;Lcom/galritec/android/preferencecenter/Preferences;)V", "GetRun_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_Handler:Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter/IPreferencesGetHandlerInvoker, GarvoNia.Android.Wrapper")]
			void Run (global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType? p0, global::Com.Galritec.Android.Preferencecenter.Preferences? p1);
		}

		/// <summary>
        /// An installable interface for setting the GalritecPreferenceCenter result.
        /// </summary>
		[Register ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesSetHandler", "", "Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter/IPreferencesSetHandlerInvoker")]
		public interface IPreferencesSetHandler : IJavaObject {
            /// <summary>
            /// Handler invoked when receiving the result to the <see cref="T:GalritecPreferenceCenter.SetCustomerPreferencesAsync"/>
            /// </summary>
            /// <param name="p0"></param>
			[Register ("run", "(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;)V", "GetRun_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Handler:Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter/IPreferencesSetHandlerInvoker, GarvoNia.Android.Wrapper")]
			void Run (global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType? p0);
		}
		/// <summary>
		/// Wraps a Java object that implements PreferencesGetHandler but has no managed peer. The
		/// interface's Register attribute names this type, so the runtime picks it for such
		/// handles.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesGetHandler", DoNotGenerateAcw=true)]
		internal class IPreferencesGetHandlerInvoker : global::Java.Lang.Object, IPreferencesGetHandler {
			/// <summary>
			/// Peer table for the Java interface itself, used for the type check in Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesGetHandler", typeof (IPreferencesGetHandlerInvoker));

			/// <summary>
			/// The interface class, used only to validate incoming handles. Method lookup instead
			/// uses class_ref, the concrete class of the wrapped object.
			/// </summary>
			static IntPtr java_class_ref {
				get {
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
				// Uses the wrapped object's concrete class, not the interface class, as the
				// dispatch boundary.
				get {return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Per-instance global reference to the wrapped object's concrete Java class. It is set
			/// in the constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed wrapper registered for the handle, or creates one.
			/// </summary>
			public static Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesGetHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesGetHandler> (handle, transfer)!;
			}

			/// <summary>
			/// Runs before the base constructor. A handle of the wrong Java type therefore throws
			/// InvalidCastException naming its real class before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.preferencecenter.GalritecPreferenceCenter.PreferencesGetHandler"));
				return handle;
			}

			/// <summary>
			/// Deleting the global class reference and zeroing the field means a second Dispose
			/// does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPreferencesGetHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference that is only valid in the current native
				// frame. It is promoted to a global reference before being stored, and the local
				// one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to run on managed handler implementations. The
			/// interface's Register attribute points those calls at this invoker type.
			/// </summary>
			static Delegate? cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_;
#pragma warning disable 0169
			/// <summary>
			/// Returns the cached delegate, creating it on first use.
			/// </summary>
			static Delegate GetRun_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_Handler ()
			{
				if (cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_ == null)
					cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_);
				return cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_;
			}

			/// <summary>
			/// Dispatches through the interface, so any managed class implementing
			/// IPreferencesGetHandler has its Run called. Both arguments keep null when Java passes
			/// null.
			/// </summary>
			static void n_Run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesGetHandler __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesGetHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Galritec.Android.Preferencecenter.Preferences? p1 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Preferences> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Run (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache, kept per instance because it comes from this instance's concrete
			/// class. It stays zero until the first Run call.
			/// </summary>
			IntPtr id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_;
			public unsafe void Run (global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType? p0, global::Com.Galritec.Android.Preferencecenter.Preferences? p1)
			{
				// Looks up run on the concrete class, with its signature for (ResultType,
				// Preferences) and a void return.
				if (id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_ == IntPtr.Zero)
					id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_ = JNIEnv.GetMethodID (class_ref, "run", "(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;Lcom/galritec/android/preferencecenter/Preferences;)V");
				JValue* __args = stackalloc JValue [2];
				// A null ResultType is sent as a null jobject.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				// CallVoidMethod makes a virtual Java call, so the wrapped object's own
				// implementation of run executes.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Lcom_galritec_android_preferencecenter_Preferences_, __args);
			}
		}
		/// <summary>
		/// Same wrapping for Java objects that implement PreferencesSetHandler without a managed
		/// peer, named by that interface's Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesSetHandler", DoNotGenerateAcw=true)]
		internal class IPreferencesSetHandlerInvoker : global::Java.Lang.Object, IPreferencesSetHandler {
			/// <summary>
			/// Peer table for the set-handler interface, used only by Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/GalritecPreferenceCenter$PreferencesSetHandler", typeof (IPreferencesSetHandlerInvoker));

			static IntPtr java_class_ref {
				get {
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
				// Dispatch boundary is the wrapped object's concrete class, held in class_ref.
				get {return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Concrete-class global reference, owned by this instance and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesSetHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesSetHandler> (handle, transfer)!;
			}

			/// <summary>
			/// Rejects handles whose Java object does not implement PreferencesSetHandler, before
			/// the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.preferencecenter.GalritecPreferenceCenter.PreferencesSetHandler"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once; the zeroed field makes repeat calls skip the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the concrete class reference to global for the lifetime of this wrapper,
			/// then frees the temporary local reference.
			/// </summary>
			public IPreferencesSetHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static delegate for the one-argument run callback, shared by all managed
			/// implementers of the set handler.
			/// </summary>
			static Delegate? cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_;
#pragma warning disable 0169
			static Delegate GetRun_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_Handler ()
			{
				if (cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_ == null)
					cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_);
				return cb_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_;
			}

			/// <summary>
			/// Receives only the result type; wraps it without taking ownership and calls the
			/// implementer's Run through the interface.
			/// </summary>
			static void n_Run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesSetHandler __this = global::Java.Lang.Object.GetObject<Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.IPreferencesSetHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Run (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for run, resolved from class_ref on the first call.
			/// </summary>
			IntPtr id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_;
			public unsafe void Run (global::Com.Galritec.Android.Preferencecenter.GalritecPreferenceCenter.ResultType? p0)
			{
				// The signature takes a single ResultType and returns void, matching the Java
				// interface method.
				if (id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_ == IntPtr.Zero)
					id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_ = JNIEnv.GetMethodID (class_ref, "run", "(Lcom/galritec/android/preferencecenter/GalritecPreferenceCenter$ResultType;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual Java call on the wrapped object, passing the result type or null.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_run_Lcom_galritec_android_preferencecenter_GalritecPreferenceCenter_ResultType_, __args);
			}
		}

	}
}
