/*
 * Exposes the Java enum Channel to managed code. Each static property reads one enum constant from
 * the Java class's static fields and wraps the returned reference in a managed Channel. Value,
 * GetChannelByValue, ValueOf and Values pass their calls to the Java enum's own methods, so the
 * Java side decides what happens on an unknown number or name. Every field and method lookup goes
 * through the single static _members table, which resolves JNI IDs from name-plus-signature
 * strings.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galritec.Android.Preferencecenter {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']"
	[global::Android.Runtime.Register ("com/galritec/android/preferencecenter/Channel", DoNotGenerateAcw=true)]
	public sealed class Channel : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/field[@name='INBOX']"
		[Register ("INBOX")]
		public static global::Com.Galritec.Android.Preferencecenter.Channel Inbox {
			get {
				// The id joins the Java field name to its JNI type descriptor. Both parts must
				// match the Java class exactly, or the lookup fails at run time rather than at
				// compile time.
				const string __id = "INBOX.Lcom/galritec/android/preferencecenter/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the JNI local reference to GetObject, which takes
				// ownership of it, so the getter never deletes the reference itself.
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/field[@name='IN_APP']"
		[Register ("IN_APP")]
		public static global::Com.Galritec.Android.Preferencecenter.Channel InApp {
			// Uses the same pattern as Inbox; only the field name inside the id differs, and the
			// same holds for every constant below.
			get {
				const string __id = "IN_APP.Lcom/galritec/android/preferencecenter/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/field[@name='MAIL']"
		[Register ("MAIL")]
		public static global::Com.Galritec.Android.Preferencecenter.Channel Mail {
			get {
				const string __id = "MAIL.Lcom/galritec/android/preferencecenter/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/field[@name='MOBILE_PUSH']"
		[Register ("MOBILE_PUSH")]
		public static global::Com.Galritec.Android.Preferencecenter.Channel MobilePush {
			get {
				const string __id = "MOBILE_PUSH.Lcom/galritec/android/preferencecenter/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/field[@name='SMS']"
		[Register ("SMS")]
		public static global::Com.Galritec.Android.Preferencecenter.Channel Sms {
			get {
				const string __id = "SMS.Lcom/galritec/android/preferencecenter/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/field[@name='WEB_PUSH']"
		[Register ("WEB_PUSH")]
		public static global::Com.Galritec.Android.Preferencecenter.Channel WebPush {
			get {
				const string __id = "WEB_PUSH.Lcom/galritec/android/preferencecenter/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/field[@name='WHATSAPP']"
		[Register ("WHATSAPP")]
		public static global::Com.Galritec.Android.Preferencecenter.Channel Whatsapp {
			get {
				const string __id = "WHATSAPP.Lcom/galritec/android/preferencecenter/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the JNI class handle cached in _members. It is internal so that other wrappers
		/// in this assembly can refer to the Java class without a lookup of their own.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared static table lets base-class helpers resolve members against
			// this exact Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
			// type this wrapper level stands for. For this sealed enum, both always name Channel
			// itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java reference that already exists. It is
		/// not public because Java enum constants are not created from outside the enum.
		/// </summary>
		internal Channel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				try {
					// The method is invoked by virtual dispatch on the Java object, so any
					// per-constant override of getValue on the Java side is the one that runs.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/method[@name='getChannelByValue' and count(parameter)=1 and parameter[1][@type='int']"
		[Register ("getChannelByValue", "(I)Lcom/galritec/android/preferencecenter/Channel;", "")]
		public static unsafe global::Com.Galritec.Android.Preferencecenter.Channel GetChannelByValue (int value)
		{
			// The stackalloc buffer holds the single int argument. It lives only for this call, so
			// nothing needs freeing afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getChannelByValue.(I)Lcom/galritec/android/preferencecenter/Channel;", __args);
			// If getChannelByValue returns Java null, the handle is IntPtr.Zero and GetObject
			// yields null. Callers must therefore allow for a null result.
			return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galritec/android/preferencecenter/Channel;", "")]
		public static unsafe global::Com.Galritec.Android.Preferencecenter.Channel ValueOf (string name)
		{
			// NewString creates a JNI local reference to a Java copy of name. The finally block
			// deletes that reference even when valueOf throws, for example on a name that matches
			// no constant.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galritec/android/preferencecenter/Channel;", __args);
				return Java.Lang.Object.GetObject<global::Com.Galritec.Android.Preferencecenter.Channel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.preferencecenter']/class[@name='Channel']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galritec/android/preferencecenter/Channel;", "")]
		public static unsafe global::Com.Galritec.Android.Preferencecenter.Channel[] Values ()
		{
			// values() returns a Java array of every constant, in the enum's declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galritec/android/preferencecenter/Channel;", null);
			// GetArray builds a managed Channel[] from the Java array, wrapping each element.
			// TransferLocalRef lets it release the array reference once it is done.
			return (global::Com.Galritec.Android.Preferencecenter.Channel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galritec.Android.Preferencecenter.Channel));
		}

		/// <summary>
		/// This table is built once per type and ties the JNI class name to typeof(Channel). Every
		/// member above resolves its IDs through it, so the class path must match the Java class's
		/// JNI name exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/preferencecenter/Channel", typeof (Channel));
	}
}
