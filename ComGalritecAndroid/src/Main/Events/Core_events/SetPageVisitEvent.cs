/*
 * Exposes a Java page-visit event class to .NET through JNI. The public constructor creates the
 * Java object from a page title and a category, and the CustomUrl, PageCategory, PageTitle, Name
 * and Parameters properties each forward to the matching Java getter or setter through the shared
 * _members table. For Java calls on an object backed by a managed subclass, the static n_ methods
 * run the other way: they find the managed peer and read or set its property. Their delegates are
 * cached in static fields and built on first request by the handler methods that the Register
 * attributes name. JNI local references made for arguments are deleted in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Events.Core_events
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']"
	[global::Android.Runtime.Register ("com/galritec/android/main/events/core_events/SetPageVisitEvent", DoNotGenerateAcw=true)]
	public class SetPageVisitEvent : global::Com.Galritec.Android.Main.Events.GalritecEvent, global::Com.Galritec.Android.Main.Events.Core_events.IGalritecCoreEvent {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/field[@name='CATEGORY_PARAM_KEY']"
		[Register ("CATEGORY_PARAM_KEY")]
		public const string CategoryParamKey = (string) "category";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/field[@name='CUSTOM_URL_PARAM_KEY']"
		[Register ("CUSTOM_URL_PARAM_KEY")]
		public const string CustomUrlParamKey = (string) "customURL";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/field[@name='EVENT_NAME']"
		[Register ("EVENT_NAME")]
		public const string EventName = (string) "set_page_visit";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/field[@name='PAGE_TITLE_PARAM_KEY']"
		[Register ("PAGE_TITLE_PARAM_KEY")]
		public const string PageTitleParamKey = (string) "pageTitle";

		/// <summary>
		/// Reads the JNI class handle for SetPageVisitEvent from _members; the new modifier hides
		/// the base type's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Gives base-class code this type's member table, so its JNI lookups use the
		/// SetPageVisitEvent Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Together with ThresholdType, tells the runtime base classes which Java class and managed
		/// type this binding belongs to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is SetPageVisitEvent itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// reference. Protected, so managed subclasses can pass wrapped references through.
		/// </summary>
		protected SetPageVisitEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/constructor[@name='SetPageVisitEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe SetPageVisitEvent (string pageTitle, string pageCategory)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when Java is constructing the object and this managed peer
			// is being activated for it; returning early avoids a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references before the try; the finally block releases
			// both.
			global::System.IntPtr native_pageTitle = global::Android.Runtime.JNIEnv.NewString (pageTitle);
			global::System.IntPtr native_pageCategory = global::Android.Runtime.JNIEnv.NewString (pageCategory);
			// JNI signature of the two-string constructor; the argument order must match it, title
			// first and category second.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			
			try {
				// Two stack slots, filled in the same order as the Java parameters. For example,
				// ("Home", "Main") passes "Home" as the title and "Main" as the category.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_pageTitle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_pageCategory);
				// GetType() lets a managed subclass instantiate its own Java class in place of
				// SetPageVisitEvent.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is set before FinishCreateInstance so the Java constructor runs
				// against this object; TransferLocalRef lets the wrapper take over the local
				// reference.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs whether or not creation throws, so neither argument reference outlives the
				// constructor.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pageTitle);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pageCategory);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getCustomUrl; null until first requested.
		/// </summary>
		static global::System.Delegate cb_getCustomUrl;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the CustomUrl getter, so the runtime finds it by name
		/// when a managed subclass overrides that getter.
		/// </summary>
		static global::System.Delegate GetGetCustomUrlHandler ()
		{
			// Built once; CreateDelegate wraps n_GetCustomUrl so it can be called across the JNI
			// boundary.
			if (cb_getCustomUrl == null)
				cb_getCustomUrl = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomUrl);
			return cb_getCustomUrl;
		}

		static IntPtr n_GetCustomUrl (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI caller; GetObject
			// returns the existing managed peer.
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the managed value as a new local string reference, which the JNI caller
			// owns.
			return global::Android.Runtime.JNIEnv.NewString (__this.CustomUrl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setCustomUrl.
		/// </summary>
		static global::System.Delegate cb_setCustomUrl_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as GetGetCustomUrlHandler, for the setter.
		/// </summary>
		static global::System.Delegate GetSetCustomUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomUrl_Ljava_lang_String_ == null)
				cb_setCustomUrl_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomUrl_Ljava_lang_String_);
			return cb_setCustomUrl_Ljava_lang_String_;
		}

		static void n_SetCustomUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customUrl)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the Java string without releasing it, since the caller still owns that
			// reference.
			string customUrl = global::Android.Runtime.JNIEnv.GetString (native_customUrl, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Assigning through the property lets a managed override run.
			__this.CustomUrl = customUrl;
		}
#pragma warning restore 0169

		/// <summary>
		/// Not a constructor argument, so its value comes only from the Java object's state or a
		/// later assignment. Each access is a JNI call.
		/// </summary>
		public virtual unsafe string CustomUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='getCustomUrl' and count(parameter)=0]"
			[Register ("getCustomUrl", "()Ljava/lang/String;", "GetGetCustomUrlHandler")]
			get {
				const string __id = "getCustomUrl.()Ljava/lang/String;";


			try {
					// Virtual call on the Java object with no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned reference after copying; a null Java
					// string comes back as null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='setCustomUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCustomUrl", "(Ljava/lang/String;)V", "GetSetCustomUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustomUrl.(Ljava/lang/String;)V";
				// A null value becomes a zero handle, which Java receives as null.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Released even if the Java setter throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

		/// <summary>
		/// Cached delegate for Java calls to getName.
		/// </summary>
		static global::System.Delegate cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Name getter; it builds the delegate on first
		/// request.
		/// </summary>
		static global::System.Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Sends the managed Name, which may be overridden, back to Java as a new local string
			// reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides GalritecEvent.Name by calling getName on this Java object. It is read-only
		/// here, so there is no setter handler.
		/// </summary>
		public override unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Cached delegate for Java calls to getPageCategory.
		/// </summary>
		static global::System.Delegate cb_getPageCategory;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the getPageCategory callback the first time the runtime asks for it.
		/// </summary>
		static global::System.Delegate GetGetPageCategoryHandler ()
		{
			if (cb_getPageCategory == null)
				cb_getPageCategory = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPageCategory);
			return cb_getPageCategory;
		}

		static IntPtr n_GetPageCategory (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer without taking over the caller's this reference.
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.PageCategory);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setPageCategory.
		/// </summary>
		static global::System.Delegate cb_setPageCategory_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built once and reused, like the other handler methods.
		/// </summary>
		static global::System.Delegate GetSetPageCategory_Ljava_lang_String_Handler ()
		{
			if (cb_setPageCategory_Ljava_lang_String_ == null)
				cb_setPageCategory_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPageCategory_Ljava_lang_String_);
			return cb_setPageCategory_Ljava_lang_String_;
		}

		static void n_SetPageCategory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageCategory)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The string reference stays owned by Java and is only copied.
			string pageCategory = global::Android.Runtime.JNIEnv.GetString (native_pageCategory, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Goes through the property so a managed override sees the new category.
			__this.PageCategory = pageCategory;
		}
#pragma warning restore 0169

		/// <summary>
		/// Starts with the category given to the constructor; its parameter key constant is
		/// "category", not "pageCategory".
		/// </summary>
		public virtual unsafe string PageCategory {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='getPageCategory' and count(parameter)=0]"
			[Register ("getPageCategory", "()Ljava/lang/String;", "GetGetPageCategoryHandler")]
			get {
				const string __id = "getPageCategory.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is released once its text is copied.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='setPageCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPageCategory", "(Ljava/lang/String;)V", "GetSetPageCategory_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPageCategory.(Ljava/lang/String;)V";
				// Converts the value to a local reference; null goes through as a zero handle.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Released whether or not the Java call succeeds.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

		/// <summary>
		/// Cached delegate for Java calls to getPageTitle.
		/// </summary>
		static global::System.Delegate cb_getPageTitle;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the PageTitle getter and built on first request.
		/// </summary>
		static global::System.Delegate GetGetPageTitleHandler ()
		{
			if (cb_getPageTitle == null)
				cb_getPageTitle = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPageTitle);
			return cb_getPageTitle;
		}

		static IntPtr n_GetPageTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local string reference holding the managed PageTitle value.
			return global::Android.Runtime.JNIEnv.NewString (__this.PageTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setPageTitle.
		/// </summary>
		static global::System.Delegate cb_setPageTitle_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the other setter handlers.
		/// </summary>
		static global::System.Delegate GetSetPageTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setPageTitle_Ljava_lang_String_ == null)
				cb_setPageTitle_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPageTitle_Ljava_lang_String_);
			return cb_setPageTitle_Ljava_lang_String_;
		}

		static void n_SetPageTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageTitle)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the incoming string without freeing the caller's reference.
			string pageTitle = global::Android.Runtime.JNIEnv.GetString (native_pageTitle, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Assigning through the property lets a managed subclass override see the new title.
			__this.PageTitle = pageTitle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Starts with the title given to the constructor; each read or write goes to the Java
		/// object.
		/// </summary>
		public virtual unsafe string PageTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='getPageTitle' and count(parameter)=0]"
			[Register ("getPageTitle", "()Ljava/lang/String;", "GetGetPageTitleHandler")]
			get {
				const string __id = "getPageTitle.()Ljava/lang/String;";


			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef releases the returned reference after copying; null stays
					// null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='setPageTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPageTitle", "(Ljava/lang/String;)V", "GetSetPageTitle_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPageTitle.(Ljava/lang/String;)V";
				// Local reference for the argument; released in the finally below.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Released even when the Java setter throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

		/// <summary>
		/// Cached delegate for Java calls to getParameters.
		/// </summary>
		static global::System.Delegate cb_getParameters;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getParameters callback once, on first request.
		/// </summary>
		static global::System.Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParameters);
			return cb_getParameters;
		}

		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Events.Core_events.SetPageVisitEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed dictionary into a Java Map local reference for
			// the caller.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Parameters);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable because the Java method may return no map; a non-null result is a
		/// JavaDictionary that wraps the Java map.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Parameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/class[@name='SetPageVisitEvent']/method[@name='getParameters' and count(parameter)=0]"
			[Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler")]
			get {
				const string __id = "getParameters.()Ljava/util/Map;";


			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over the returned map reference through TransferLocalRef.
					return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		/// <summary>
		/// Member table for this binding, keyed by the JNI class name; class_ref, the constructor
		/// and every property resolve their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/events/core_events/SetPageVisitEvent", typeof (SetPageVisitEvent));
	}
}
