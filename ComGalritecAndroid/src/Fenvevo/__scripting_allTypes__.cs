/*
 * Exposes three Java classes and one Java annotation as managed types: an inbox item, an inbox
 * summary, a media helper and an embedding-API marker. Each wrapper class keeps a static _members
 * table keyed to its Java class name. Each property getter calls the matching Java method through
 * that table by a name-plus-signature string. It then turns the returned local reference into a
 * managed Date, URL, JSONObject or string, or returns the int or bool as is. Each getter also has
 * a static n_ callback and a cached delegate, so Java callers reach managed overrides of the
 * virtual properties. Only MediaHelper has a public constructor that creates a new Java object;
 * the other two only wrap existing references.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Galritec.Android.Fenvevo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']"
	[global::Android.Runtime.Register ("com/galritec/android/fenvevo/InAppInboxItem", DoNotGenerateAcw=true)]
	public class InAppInboxItem : global::Java.Lang.Object {
		/// <summary>
		/// Describes the Java class com/galritec/android/fenvevo/InAppInboxItem; every member call
		/// below resolves its method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/InAppInboxItem", typeof (InAppInboxItem));

		/// <summary>
		/// Declared with new to hide the base class's class_ref; it returns the peer type's class
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base Java.Lang.Object this binding's Java
		/// class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected InAppInboxItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for Java calls to getAvailableFrom; it stays null until the handler
		/// getter first runs.
		/// </summary>
		static Delegate? cb_getAvailableFrom;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third argument of the Register attribute on
		/// AvailableFrom. It builds the delegate once and reuses it.
		/// </summary>
		static Delegate GetGetAvailableFromHandler ()
		{
			if (cb_getAvailableFrom == null)
				cb_getAvailableFrom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAvailableFrom);

			return cb_getAvailableFrom;
		}

		/// <summary>
		/// Finds the managed peer for the Java object, reads its AvailableFrom, which may be a
		/// managed override, and returns a new local reference to the result for the Java caller.
		/// </summary>
		static IntPtr n_GetAvailableFrom (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AvailableFrom);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getAvailableFrom' and count(parameter)=0]"
		[Register ("getAvailableFrom", "()Ljava/util/Date;", "GetGetAvailableFromHandler")]
		public virtual unsafe global::Java.Util.Date? AvailableFrom {
			get {
				// The id joins the Java method name and its JNI signature; here the method takes
				// no arguments and returns java.util.Date.
				const string __id = "getAvailableFrom.()Ljava/util/Date;";
				// The call is virtual, so a Java subclass's override of getAvailableFrom runs;
				// null means no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the managed wrapper, so
				// it is not leaked or freed twice.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as AvailableFrom, bound to getAvailableTo.
		/// </summary>
		static Delegate? cb_getAvailableTo;
#pragma warning disable 0169
		static Delegate GetGetAvailableToHandler ()
		{
			if (cb_getAvailableTo == null)
				cb_getAvailableTo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAvailableTo);

			return cb_getAvailableTo;
		}

		static IntPtr n_GetAvailableTo (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AvailableTo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getAvailableTo' and count(parameter)=0]"
		[Register ("getAvailableTo", "()Ljava/util/Date;", "GetGetAvailableToHandler")]
		public virtual unsafe global::Java.Util.Date? AvailableTo {
			get {
				// Only the method name differs from AvailableFrom; the signature still returns
				// java.util.Date.
				const string __id = "getAvailableTo.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to getData, created on first request.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);

			return cb_getData;
		}

		/// <summary>
		/// Returns the JSONObject from the managed Data property to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getData' and count(parameter)=0]"
		[Register ("getData", "()Lorg/json/JSONObject;", "GetGetDataHandler")]
		public virtual unsafe global::Org.Json.JSONObject? Data {
			get {
				// The signature returns org.json.JSONObject, which is wrapped as a managed
				// Org.Json.JSONObject.
				const string __id = "getData.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getDismissedAt;
#pragma warning disable 0169
		/// <summary>
		/// Delegate creation for getDismissedAt, following the same build-once pattern.
		/// </summary>
		static Delegate GetGetDismissedAtHandler ()
		{
			if (cb_getDismissedAt == null)
				cb_getDismissedAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDismissedAt);

			return cb_getDismissedAt;
		}

		static IntPtr n_GetDismissedAt (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DismissedAt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getDismissedAt' and count(parameter)=0]"
		[Register ("getDismissedAt", "()Ljava/util/Date;", "GetGetDismissedAtHandler")]
		public virtual unsafe global::Java.Util.Date? DismissedAt {
			get {
				// Same Date-returning pattern, bound to getDismissedAt.
				const string __id = "getDismissedAt.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getId;
#pragma warning disable 0169
		/// <summary>
		/// Uses the int-returning marshal type (PP_I), because getId returns a primitive.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetId);

			return cb_getId;
		}

		/// <summary>
		/// Returns the int straight to Java; no handle conversion is needed for a primitive.
		/// </summary>
		static int n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Id;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getId' and count(parameter)=0]"
		[Register ("getId", "()I", "GetGetIdHandler")]
		public virtual unsafe int Id {
			get {
				const string __id = "getId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_getImageUrl;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the no-argument getImageUrl; the int overload below has its own _I handler
		/// and field.
		/// </summary>
		static Delegate GetGetImageUrlHandler ()
		{
			if (cb_getImageUrl == null)
				cb_getImageUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageUrl);

			return cb_getImageUrl;
		}

		static IntPtr n_GetImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed URL to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ImageUrl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getImageUrl' and count(parameter)=0]"
		[Register ("getImageUrl", "()Ljava/net/URL;", "GetGetImageUrlHandler")]
		public virtual unsafe global::Java.Net.URL? ImageUrl {
			get {
				// The empty parameter list in the signature tells this overload apart from
				// getImageUrl(int).
				const string __id = "getImageUrl.()Ljava/net/URL;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isRead;
#pragma warning disable 0169
		/// <summary>
		/// Uses the boolean marshal type (PP_Z) for isRead.
		/// </summary>
		static Delegate GetIsReadHandler ()
		{
			if (cb_isRead == null)
				cb_isRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRead);

			return cb_isRead;
		}

		static bool n_IsRead (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed bool straight to Java.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsRead;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='isRead' and count(parameter)=0]"
		[Register ("isRead", "()Z", "GetIsReadHandler")]
		public virtual unsafe bool IsRead {
			get {
				// Signature ()Z means a Java boolean result, read with InvokeVirtualBooleanMethod.
				const string __id = "isRead.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getSentAt;
#pragma warning disable 0169
		static Delegate GetGetSentAtHandler ()
		{
			// Delegate creation for getSentAt, built once and reused.
			if (cb_getSentAt == null)
				cb_getSentAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSentAt);

			return cb_getSentAt;
		}

		static IntPtr n_GetSentAt (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SentAt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getSentAt' and count(parameter)=0]"
		[Register ("getSentAt", "()Ljava/util/Date;", "GetGetSentAtHandler")]
		public virtual unsafe global::Java.Util.Date? SentAt {
			get {
				// Same Date-returning pattern, bound to getSentAt.
				const string __id = "getSentAt.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSubtitle;
#pragma warning disable 0169
		static Delegate GetGetSubtitleHandler ()
		{
			if (cb_getSubtitle == null)
				cb_getSubtitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubtitle);

			return cb_getSubtitle;
		}

		/// <summary>
		/// Strings are not wrapped objects, so the managed string is turned into a new Java string
		/// with NewString instead of ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetSubtitle (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Subtitle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getSubtitle' and count(parameter)=0]"
		[Register ("getSubtitle", "()Ljava/lang/String;", "GetGetSubtitleHandler")]
		public virtual unsafe string? Subtitle {
			get {
				const string __id = "getSubtitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and, through
				// TransferLocalRef, frees the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);

			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed Title to a new Java string for the caller, the same way as
			// Subtitle.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Title);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getTitle' and count(parameter)=0]"
		[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
		public virtual unsafe string? Title {
			get {
				// Same string pattern as Subtitle, bound to getTitle.
				const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Separate cache field with an _I suffix, so the two getImageUrl overloads keep distinct
		/// delegates.
		/// </summary>
		static Delegate? cb_getImageUrl_I;
#pragma warning disable 0169
		static Delegate GetGetImageUrl_IHandler ()
		{
			if (cb_getImageUrl_I == null)
				cb_getImageUrl_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetImageUrl_I);

			return cb_getImageUrl_I;
		}

		/// <summary>
		/// Java passes width as a plain int; it goes unchanged to the managed GetImageUrl, which
		/// may be overridden.
		/// </summary>
		static IntPtr n_GetImageUrl_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetImageUrl (width));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxItem']/method[@name='getImageUrl' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getImageUrl", "(I)Ljava/net/URL;", "GetGetImageUrl_IHandler")]
		public virtual unsafe global::Java.Net.URL? GetImageUrl (int width)
		{
			// Signature (I) takes one int and returns java.net.URL, which picks this overload over
			// the no-argument one.
			const string __id = "getImageUrl.(I)Ljava/net/URL;";
			// One argument slot on the stack; it lives only until this method returns, which is
			// long enough for the synchronous call.
			var __args = stackalloc JniArgumentValue [1];
			// Width is passed as given, with no range check here; any limit on it is up to the
			// Java method.
			__args [0] = new JniArgumentValue (width);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxSummary']"
	[global::Android.Runtime.Register ("com/galritec/android/fenvevo/InAppInboxSummary", DoNotGenerateAcw=true)]
	public class InAppInboxSummary : global::Java.Lang.Object {
		/// <summary>
		/// Describes the Java class InAppInboxSummary; it has only the two int getters below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/InAppInboxSummary", typeof (InAppInboxSummary));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java summary object; there is no public constructor, so instances come
		/// from Java.
		/// </summary>
		protected InAppInboxSummary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getTotalCount;
#pragma warning disable 0169
		static Delegate GetGetTotalCountHandler ()
		{
			if (cb_getTotalCount == null)
				cb_getTotalCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTotalCount);

			return cb_getTotalCount;
		}

		/// <summary>
		/// Returns the managed TotalCount to Java, where it may be a subclass override.
		/// </summary>
		static int n_GetTotalCount (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxSummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TotalCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxSummary']/method[@name='getTotalCount' and count(parameter)=0]"
		[Register ("getTotalCount", "()I", "GetGetTotalCountHandler")]
		public virtual unsafe int TotalCount {
			get {
				const string __id = "getTotalCount.()I";
				// Reads the Java int through a virtual call, so Java overrides of getTotalCount
				// apply.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_getUnreadCount;
#pragma warning disable 0169
		static Delegate GetGetUnreadCountHandler ()
		{
			if (cb_getUnreadCount == null)
				cb_getUnreadCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnreadCount);

			return cb_getUnreadCount;
		}

		static int n_GetUnreadCount (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed UnreadCount to Java as a plain int.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxSummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UnreadCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='InAppInboxSummary']/method[@name='getUnreadCount' and count(parameter)=0]"
		[Register ("getUnreadCount", "()I", "GetGetUnreadCountHandler")]
		public virtual unsafe int UnreadCount {
			get {
				const string __id = "getUnreadCount.()I";
				// Same int call as TotalCount, bound to getUnreadCount.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='MediaHelper']"
	[global::Android.Runtime.Register ("com/galritec/android/fenvevo/MediaHelper", DoNotGenerateAcw=true)]
	public class MediaHelper : global::Java.Lang.Object {
		/// <summary>
		/// Describes the Java class MediaHelper; unlike the two classes above, it can be
		/// constructed from C#.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/MediaHelper", typeof (MediaHelper));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MediaHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.fenvevo']/class[@name='MediaHelper']/constructor[@name='MediaHelper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MediaHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this wrapper is being made for an existing Java
			// object, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Passes GetType() so that a managed subclass gets an instance of its own Java type,
			// created with the no-argument constructor signature ()V.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the new reference to this wrapper and takes ownership of the local
			// reference before construction is finished.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same ()V signature, once the handle is bound to this
			// managed peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Marks managed members with the Java annotation of this name; the class has no behaviour
	/// beyond holding Purpose.
	/// </summary>
	[global::Android.Runtime.Annotation ("com.galritec.android.fenvevo.InternalSdkEmbeddingApi")]
	// Metadata.xml XPath annotation reference: path="/api/package[@name='com.galritec.android.fenvevo']/annotation[@name='InternalSdkEmbeddingApi']"
	public class InternalSdkEmbeddingApiAttribute : global::System.Attribute {
		/// <summary>
		/// Maps to the annotation's purpose element; it is null unless set.
		/// </summary>
		[global::Android.Runtime.Register ("purpose")]
		public string? Purpose {
			get; set;
		}

		/// <summary>
		/// Parameterless, so Purpose can only be given through property syntax when the attribute
		/// is applied.
		/// </summary>
		public InternalSdkEmbeddingApiAttribute () {
		}
	}
}
