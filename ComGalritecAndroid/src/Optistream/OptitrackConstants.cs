using System;
using Android.Runtime;

namespace Com.Galritec.Android.Optistream {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptitrackConstants']"
	[global::Android.Runtime.Register ("com/galritec/android/optistream/OptitrackConstants", DoNotGenerateAcw=true)]
	public abstract partial class OptitrackConstants : global::Java.Lang.Object {

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_DEVICE_TYPE_DEFAULT_VALUE")]
		public const string EventDeviceTypeDefaultValue = (string) "Mobile";

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_DEVICE_TYPE_PARAM_KEY")]
		public const string EventDeviceTypeParamKey = (string) "event_device_type";

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_NATIVE_MOBILE_DEFAULT_VALUE")]
		public const bool EventNativeMobileDefaultValue = (bool) true;

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_NATIVE_MOBILE_PARAM_KEY")]
		public const string EventNativeMobileParamKey = (string) "event_native_mobile";

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_OS_PARAM_KEY")]
		public const string EventOsParamKey = (string) "event_os";

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_PLATFORM_DEFAULT_VALUE")]
		public const string EventPlatformDefaultValue = (string) "Android";

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_PLATFORM_PARAM_KEY")]
		public const string EventPlatformParamKey = (string) "event_platform";

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("OPTITRACK_BUFFER_SIZE")]
		public const int OptitrackBufferSize = (int) 100;

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("USER_ID_MAX_LENGTH")]
		public const int UserIdMaxLength = (int) 200;

		/// <summary>
		/// Internal and abstract, so code outside this assembly can neither create nor subclass
		/// this type.
		/// </summary>
		internal OptitrackConstants ()
		{
		}

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("EVENT_OS_DEFAULT_VALUE")]
		public static string EventOsDefaultValue {
			get {
				// Unlike the const fields above, this value is read from the Java static field on
				// every access rather than being fixed at compile time.
				const string __id = "EVENT_OS_DEFAULT_VALUE.Ljava/lang/String;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef frees the field's local reference once it has been converted to
				// a string. The null-forgiving operator assumes the field is set.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// The following are fields from: com.galritec.android.optistream.OptitrackConstants
		[global::Android.Runtime.Register ("SESSION_DURATION_MILLIS")]
		public static long SessionDurationMillis {
			get {
				// J is the JNI signature for long. Every read crosses into Java, so cache the
				// value if it is read often.
				const string __id = "SESSION_DURATION_MILLIS.J";
				return _members.StaticFields.GetInt64Value (__id);
			}
		}
		/// <summary>
		/// The Java class name here must match the Register attribute, or the field lookups above
		/// fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/optistream/OptitrackConstants", typeof (OptitrackConstants));
	}

	[global::Android.Runtime.Register ("com/galritec/android/optistream/OptitrackConstants", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'OptitrackConstants' type. This type will be removed in a future release.", error: true)]
	public abstract partial class OptitrackConstantsConsts : OptitrackConstants {
		/// <summary>
		/// Private, so the obsolete alias can never be instantiated. Any use of it is already a
		/// compile error.
		/// </summary>
		private OptitrackConstantsConsts ()
		{
		}
	}
}
