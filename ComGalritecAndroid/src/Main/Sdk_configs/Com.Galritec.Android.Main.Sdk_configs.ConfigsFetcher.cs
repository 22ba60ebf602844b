/*
 * Exposes the Java ConfigsFetcher class to managed code over JNI: a staged builder collects an
 * HTTP client, tenant token, config name, shared preferences, file helper and context, and the
 * built fetcher's FetchConfigs hands two listeners to Java. Managed calls pack their arguments
 * into JNI argument arrays and invoke Java methods by name and signature through each type's
 * static peer-member table. Static n_ methods, reached through lazily cached delegates, carry
 * calls from Java back into overriding managed code. The step interfaces fix the call order:
 * InvokeBuilder returns IHttpClientStep, each step returns the next, and IBuild.Build ends the
 * chain. Invoker classes wrap Java objects that implement a step or listener interface but have no
 * managed class, and the Implementor classes turn Java listener callbacks into EventHandler calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Sdk_configs {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']"
	[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher", DoNotGenerateAcw=true)]
	public class ConfigsFetcher : global::Java.Lang.Object {

		/// <summary>
		/// Mirrors a Java static field of the same registered name. As a C# const, its value is
		/// copied into every caller when they are built, so a change on the Java side reaches
		/// managed callers only after they are rebuilt against an updated value here.
		/// </summary>
		[global::Android.Runtime.Register ("GLOBAL_CONFIG_FILE_BASE_URL")]
		public const string GlobalConfigFileBaseUrl = "https://sdk-cdn.example/configs/mobile/global/";

		/// <summary>
		/// Second base-address constant mirrored from the Java class. The same const rule applies:
		/// managed code reads this copied literal and never queries the Java field at run time.
		/// </summary>
		[global::Android.Runtime.Register ("TENANT_CONFIG_FILE_BASE_URL")]
		public const string TenantConfigFileBaseUrl = "https://sdk-cdn.example/mobilesdkconfig/";

		/// <summary>
		/// Holds the delegate that carries Java calls to fetchConfigs into managed overrides. It
		/// stays null until the connector method below is first asked for it, and is then reused
		/// for every later registration.
		/// </summary>
		static Delegate? cb_fetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_;
		/// <summary>
		/// Returns the JNI handle of the Java class, taken from the shared peer-member table. The
		/// new modifier hides the inherited member of the same name, so code in this class that
		/// reads class_ref gets this Java class rather than java.lang.Object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes every instance invocation on this object through the static _members table, so
		/// method IDs are resolved against the ConfigsFetcher Java class and cached there once per
		/// signature.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle that the base class treats as this binding's own class;
		/// here it is the same static handle that class_ref returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by reporting the managed type registered in _members, so the
		/// base class can compare it with the runtime type of the current instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned by Build. The transfer
		/// value decides whether the new wrapper takes over the JNI reference it receives or leaves
		/// the caller to release it.
		/// </summary>
		protected ConfigsFetcher (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/method[@name='builder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("builder", "()Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$HttpClientStep;", "")]
		public static unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IHttpClientStep InvokeBuilder ()
		{
			// Calls the static Java builder() method, which takes no arguments, and wraps the
			// returned local reference with TransferLocalRef so the wrapper owns it and the caller
			// has nothing to release. The returned step is the entry to the chain: HttpClient,
			// TenantToken, ConfigName, SharedPrefs, FileProvider, Context, then Build. The
			// trailing ! only silences the compiler; a null reference from Java still comes back
			// as null.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IHttpClientStep> (_members.StaticMethods.InvokeObjectMethod ("builder.()Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$HttpClientStep;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Connector named in the Register attribute of FetchConfigs; the runtime calls it when
		/// registering native methods for a managed subclass. JNINativeWrapper.CreateDelegate wraps
		/// n_FetchConfigs so that managed exceptions are marshaled instead of escaping into the JNI
		/// frame.
		/// </summary>
		static Delegate GetFetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_Handler ()
		{
			// Creates the delegate only on first request; later requests return the cached
			// instance, so every registration shares one delegate object.
			if (cb_fetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_ == null)
				cb_fetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_);
			return cb_fetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_;
		}

		/// <summary>
		/// Entry point when Java calls fetchConfigs on an object whose managed class overrides
		/// FetchConfigs. All three handles belong to the caller's JNI frame, so they are resolved
		/// with DoNotTransfer and are not deleted here.
		/// </summary>
		static void n_FetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configsListener, IntPtr native_configsErrorListener)
		{
			// Finds the managed object already bound to the Java this; the runtime maps the handle
			// back to the existing peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var configsListener = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsListener> (native_configsListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var configsErrorListener = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsErrorListener> (native_configsErrorListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Dispatches through the virtual method, so a managed override runs. A null listener
			// from Java arrives as null here, whatever the ! markers say.
			__this.FetchConfigs (configsListener, configsErrorListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/method[@name='fetchConfigs' and count(parameter)=2 and parameter[1][@type='com.galritec.android.main.sdk_configs.ConfigsFetcher.ConfigsListener'] and parameter[2][@type='com.galritec.android.main.sdk_configs.ConfigsFetcher.ConfigsErrorListener']]"
		[global::Android.Runtime.Register ("fetchConfigs", "(Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsListener;Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsErrorListener;)V", "GetFetchConfigs_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsListener_Lcom_galritec_android_main_sdk_configs_ConfigsFetcher_ConfigsErrorListener_Handler")]
		public virtual unsafe void FetchConfigs (global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsListener? configsListener, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsErrorListener? configsErrorListener)
		{
			// The try block exists only so the finally can keep both listeners reachable while
			// Java runs.
			try {
				// Two stack slots, one per Java parameter, in the order the signature lists them:
				// ConfigsListener first, then ConfigsErrorListener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null listener becomes a null JNI reference, so Java receives null. Otherwise
				// the listener's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((configsListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configsListener).Handle);
				__args [1] = new JniArgumentValue ((configsErrorListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configsErrorListener).Handle);
				// The key joins the Java method name and its JNI signature with a dot; _members
				// resolves and caches the method ID from it. Virtual invocation lets a Java
				// subclass override take effect.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("fetchConfigs.(Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsListener;Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsErrorListener;)V", this, __args);
			} finally {
				// Without these calls the garbage collector could reclaim a listener wrapper once
				// its handle has been read, while Java is still using that handle; KeepAlive holds
				// both until the call returns.
				global::System.GC.KeepAlive (configsListener);
				global::System.GC.KeepAlive (configsErrorListener);
			}
		}

		/// <summary>
		/// Static table that ties the JNI class name of ConfigsFetcher to this managed type and
		/// caches class and method lookups; every Invoke call in the class goes through it, and a
		/// wrong name here would make each of them fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher", typeof (ConfigsFetcher));

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.Build']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$Build", DoNotGenerateAcw=true)]
		internal class IBuildInvoker : global::Java.Lang.Object, IBuild {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not the
			/// interface. Method IDs are looked up on it, so they match the implementing class.
			/// Each invoker owns its own copy and frees it in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The Build interface class itself, kept in the static table; only Validate uses it,
			/// to check that a handle implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Unlike ConfigsFetcher, this returns the per-instance concrete class, because the
				// wrapped object can be any Java class that implements Build.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the inherited GetObject so callers receive an IBuild directly; the runtime
			/// creates a wrapper for the handle or returns the one already bound to it.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument list, so an object that does not implement
			/// Build throws InvalidCastException, naming both classes, before any wrapper state
			/// exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.Build"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference exactly once: the field is zeroed afterwards, so a
			/// second Dispose skips the delete. The reference is freed before base.Dispose releases
			/// the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor stores the handle. The class comes back
			/// from GetObjectClass as a local reference that lasts only for the current JNI frame,
			/// so it is promoted to a global reference and the local one is deleted at once.
			/// </summary>
			public IBuildInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Cached connector delegate for Java calls to build on a managed implementation of
			/// IBuild; it is created on first request and shared afterwards.
			/// </summary>
			private static Delegate? cb_build;
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Resolves the managed IBuild bound to the Java this and calls its Build.
			/// ToLocalJniHandle turns the resulting ConfigsFetcher into a fresh local reference
			/// that Java receives as the return value.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			/// <summary>
			/// Per-instance cache of the build method ID; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_build;
			public unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher Build ()
			{
						// The lookup runs once per invoker instance against its own concrete
						// class, so two invokers that wrap different Java classes never share a
						// method ID.
						if (id_build == IntPtr.Zero)
							id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/galritec/android/main/sdk_configs/ConfigsFetcher;");
				// Calls the zero-argument build() and takes ownership of the returned local
				// reference, so the new ConfigsFetcher wrapper deletes it and the caller does
				// nothing.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef)!;
			}

			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$Build", typeof (IBuildInvoker));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IHttpClientStep, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep, global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep {

			/// <summary>
			/// One cached delegate per overridable builder method, each filled on first request by
			/// its connector: build here, then configName, context, fileProvider, httpClient,
			/// sharedPrefs and tenantToken below.
			/// </summary>
			static Delegate? cb_build;
			static Delegate? cb_configName_Ljava_lang_String_;
			static Delegate? cb_context_Landroid_content_Context_;
			static Delegate? cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_;
			static Delegate? cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
			static Delegate? cb_sharedPrefs_Landroid_content_SharedPreferences_;
			static Delegate? cb_tenantToken_Ljava_lang_String_;
			/// <summary>
			/// JNI handle of the Java Builder class from this type's own peer table; new hides
			/// ConfigsFetcher.class_ref, so code inside Builder sees the nested class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Builder without creating a new Java object; transfer says
			/// whether the wrapper takes over the reference.
			/// </summary>
			protected Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/constructor[@name='ConfigsFetcher.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle here means a Java instance already exists and is bound to this
				// object, for example when Java code constructed it, so creating a second Java
				// instance is skipped.
				if (Handle != IntPtr.Zero)
					return;

				// The finally block is empty, so an exception from StartCreateInstance or
				// FinishCreateInstance simply propagates to the caller.
				try {
					// Passes this.GetType() so that a managed subclass gets an instance of its own
					// Java class rather than a plain Builder. Creation runs in two phases: this
					// call allocates the object, and FinishCreateInstance runs the Java
					// constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					// Binds the new local reference to this wrapper, which takes it over, before
					// the Java constructor runs, so calls made from Java during construction can
					// find this managed object.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the no-argument Java constructor, matching the ()V signature used to
					// allocate the object.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Connector for build on Builder, named in the Register attribute below. It is needed
			/// only when a managed subclass overrides Build and Java calls build on it.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-managed path for build: resolves the Builder bound to the Java this and
			/// returns its Build result to Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/galritec/android/main/sdk_configs/ConfigsFetcher;", "GetBuildHandler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher Build ()
			{
				// Method key in name.signature form; _members resolves it once and reuses the
				// cached ID for later calls.
				const string __id = "build.()Lcom/galritec/android/main/sdk_configs/ConfigsFetcher;";
				try {
					// Build takes no arguments, so the argument pointer is null. Virtual dispatch
					// means a Java subclass override of build runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The built fetcher comes back as a local reference that its new wrapper takes
					// over; null from Java yields null in spite of the ! marker.
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Connector for configName; its delegate is created once and cached in the static
			/// field above.
			/// </summary>
			static Delegate GetConfigName_Ljava_lang_String_Handler ()
			{
				if (cb_configName_Ljava_lang_String_ == null)
					cb_configName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ConfigName_Ljava_lang_String_);
				return cb_configName_Ljava_lang_String_;
			}

			/// <summary>
			/// Java passes the config name as a java.lang.String handle. GetString copies it into a
			/// managed string and leaves the reference to Java, then the managed override runs and
			/// its step object goes back to Java as a local reference.
			/// </summary>
			static IntPtr n_ConfigName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configName)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? configName = JNIEnv.GetString (native_configName, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ConfigName (configName));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/method[@name='configName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("configName", "(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$SharedPrefsStep;", "GetConfigName_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep? ConfigName (string? configName)
			{
				// configName is the third stage: it follows TenantToken, and its result, an
				// ISharedPrefsStep, leads on to SharedPrefs.
				const string __id = "configName.(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$SharedPrefsStep;";
				// Creates a Java string as a local reference that this method owns; a null
				// configName becomes a null reference.
				IntPtr native_configName = JNIEnv.NewString (configName);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_configName);
					// The step object returned by Java may be this same Builder, since Builder
					// implements every step interface, or another object; GetObject wraps
					// whichever it is.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string even when the call throws, so repeated
					// calls do not pile up local references in the current frame.
					JNIEnv.DeleteLocalRef (native_configName);
				}
			}

			/// <summary>
			/// Connector for context, caching the delegate that forwards Java calls to a managed
			/// override.
			/// </summary>
			static Delegate GetContext_Landroid_content_Context_Handler ()
			{
				if (cb_context_Landroid_content_Context_ == null)
					cb_context_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Context_Landroid_content_Context_);
				return cb_context_Landroid_content_Context_;
			}

			/// <summary>
			/// Resolves the Builder and the Android Context that Java passed, leaving both
			/// references to Java, then returns the resulting IBuild to Java as a new local
			/// reference.
			/// </summary>
			static IntPtr n_Context_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Context (context));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/method[@name='context' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[global::Android.Runtime.Register ("context", "(Landroid/content/Context;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$Build;", "GetContext_Landroid_content_Context_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild? Context (global::Android.Content.Context? context)
			{
				// context is the last stage before Build: it follows FileProvider and returns
				// IBuild, whose only method produces the ConfigsFetcher.
				const string __id = "context.(Landroid/content/Context;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$Build;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null context is passed as a null reference; otherwise the wrapper's
					// existing handle is used without creating a new reference.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the context wrapper reachable until Java returns, so its handle is not
					// released mid-call.
					GC.KeepAlive (context);
				}
			}

			/// <summary>
			/// Connector for fileProvider, shared by every registration once it has been created.
			/// </summary>
			static Delegate GetFileProvider_Lcom_galritec_android_main_tools_FileUtils_Handler ()
			{
				if (cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_ == null)
					cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FileProvider_Lcom_galritec_android_main_tools_FileUtils_);
				return cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_;
			}

			/// <summary>
			/// Java-to-managed path for fileProvider: the FileUtils argument is wrapped without
			/// taking ownership, and the managed step result is returned as a new local reference.
			/// </summary>
			static IntPtr n_FileProvider_Lcom_galritec_android_main_tools_FileUtils_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileUtils)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galritec.Android.Main.Tools.FileUtils? fileUtils = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.FileUtils> (native_fileUtils, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.FileProvider (fileUtils));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/method[@name='fileProvider' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.FileUtils']]"
			[global::Android.Runtime.Register ("fileProvider", "(Lcom/galritec/android/main/tools/FileUtils;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ContextStep;", "GetFileProvider_Lcom_galritec_android_main_tools_FileUtils_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep? FileProvider (global::Com.Galritec.Android.Main.Tools.FileUtils? fileUtils)
			{
				// fileProvider follows SharedPrefs and returns IContextStep, so Context must come
				// next.
				const string __id = "fileProvider.(Lcom/galritec/android/main/tools/FileUtils;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ContextStep;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to a null JNI reference; otherwise the existing FileUtils handle
					// is passed as is.
					__args [0] = new JniArgumentValue ((fileUtils == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileUtils).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Holds the FileUtils wrapper alive across the Java call so its handle stays
					// valid.
					GC.KeepAlive (fileUtils);
				}
			}

			/// <summary>
			/// Connector for httpClient, caching its delegate after the first request.
			/// </summary>
			static Delegate GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler ()
			{
				if (cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ == null)
					cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_);
				return cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
			}

			/// <summary>
			/// Wraps the HttpClient handle from Java without taking ownership, calls the managed
			/// override, and converts its step result into a local reference for Java.
			/// </summary>
			static IntPtr n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_httpClient)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? httpClient = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient> (native_httpClient, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.HttpClient (httpClient));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/method[@name='httpClient' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.tools.networking.HttpClient']]"
			[global::Android.Runtime.Register ("httpClient", "(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$TenantTokenStep;", "GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep? HttpClient (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? httpClient)
			{
				// httpClient is the first stage after InvokeBuilder and returns ITenantTokenStep,
				// so TenantToken comes next.
				const string __id = "httpClient.(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$TenantTokenStep;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to a null JNI reference; otherwise the client's existing handle is
					// passed.
					__args [0] = new JniArgumentValue ((httpClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpClient).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the HttpClient wrapper reachable for the duration of the Java call.
					GC.KeepAlive (httpClient);
				}
			}

			/// <summary>
			/// Connector for sharedPrefs, creating and caching the delegate on first use.
			/// </summary>
			static Delegate GetSharedPrefs_Landroid_content_SharedPreferences_Handler ()
			{
				if (cb_sharedPrefs_Landroid_content_SharedPreferences_ == null)
					cb_sharedPrefs_Landroid_content_SharedPreferences_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SharedPrefs_Landroid_content_SharedPreferences_);
				return cb_sharedPrefs_Landroid_content_SharedPreferences_;
			}

			/// <summary>
			/// Wraps the SharedPreferences handle from Java without taking ownership and returns
			/// the managed step result to Java as a local reference.
			/// </summary>
			static IntPtr n_SharedPrefs_Landroid_content_SharedPreferences_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localConfigKeysPreferences)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.ISharedPreferences? localConfigKeysPreferences = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (native_localConfigKeysPreferences, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SharedPrefs (localConfigKeysPreferences));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/method[@name='sharedPrefs' and count(parameter)=1 and parameter[1][@type='android.content.SharedPreferences']]"
			[global::Android.Runtime.Register ("sharedPrefs", "(Landroid/content/SharedPreferences;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$FileProviderStep;", "GetSharedPrefs_Landroid_content_SharedPreferences_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep? SharedPrefs (global::Android.Content.ISharedPreferences? localConfigKeysPreferences)
			{
				// sharedPrefs follows ConfigName and returns IFileProviderStep, so FileProvider
				// comes next.
				const string __id = "sharedPrefs.(Landroid/content/SharedPreferences;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$FileProviderStep;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Java.Lang.Object reads the handle of whatever wrapper implements
					// ISharedPreferences; null is sent as a null reference.
					__args [0] = new JniArgumentValue ((localConfigKeysPreferences == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localConfigKeysPreferences).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Prevents the preferences wrapper from being collected while Java still uses
					// its handle.
					GC.KeepAlive (localConfigKeysPreferences);
				}
			}

			/// <summary>
			/// Connector for tenantToken, caching the delegate after it is first built.
			/// </summary>
			static Delegate GetTenantToken_Ljava_lang_String_Handler ()
			{
				if (cb_tenantToken_Ljava_lang_String_ == null)
					cb_tenantToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TenantToken_Ljava_lang_String_);
				return cb_tenantToken_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java token string into a managed string, leaving the reference to Java,
			/// calls the managed override, and returns its ConfigName step to Java as a local
			/// reference.
			/// </summary>
			static IntPtr n_TenantToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tenantToken)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? tenantToken = JNIEnv.GetString (native_tenantToken, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TenantToken (tenantToken));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher.Builder']/method[@name='tenantToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("tenantToken", "(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigNameStep;", "GetTenantToken_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep? TenantToken (string? tenantToken)
			{
				// tenantToken follows HttpClient and returns IConfigNameStep, so ConfigName comes
				// next.
				const string __id = "tenantToken.(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigNameStep;";
				// Builds a temporary Java string as a local reference owned by this method; null
				// becomes a null reference.
				IntPtr native_tenantToken = JNIEnv.NewString (tenantToken);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tenantToken);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary token string whether or not the Java call throws.
					JNIEnv.DeleteLocalRef (native_tenantToken);
				}
			}

			/// <summary>
			/// Peer table for the nested Java Builder class; every Invoke call in Builder resolves
			/// against it.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$Builder", typeof (Builder));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.ConfigNameStep']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigNameStep", DoNotGenerateAcw=true)]
		internal class IConfigNameStepInvoker : global::Java.Lang.Object, IConfigNameStep {
			/// <summary>
			/// Global reference to the concrete class of the wrapped ConfigNameStep object, used
			/// for method lookup and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The ConfigNameStep interface class, used only to validate handles passed to the
			/// constructor.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Reports the concrete class of the wrapped object, which can be any Java
				// implementation of ConfigNameStep.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Typed lookup that returns the managed wrapper for a ConfigNameStep handle, creating
			/// one through this invoker when none exists.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming both classes, when the handle does not implement
			/// ConfigNameStep; it runs before the base constructor stores the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.ConfigNameStep"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once and zeroes the field, so repeated disposal
			/// does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates first, then turns the short-lived local class reference into a global one
			/// that lasts as long as this invoker, and drops the local reference.
			/// </summary>
			public IConfigNameStepInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to configName on managed implementations of
			/// IConfigNameStep.
			/// </summary>
			private static Delegate? cb_configName_Ljava_lang_String_;
			static Delegate GetConfigName_Ljava_lang_String_Handler ()
			{
				if (cb_configName_Ljava_lang_String_ == null)
					cb_configName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ConfigName_Ljava_lang_String_);
				return cb_configName_Ljava_lang_String_;
			}

			/// <summary>
			/// Resolves the managed IConfigNameStep for the Java this, copies the string argument,
			/// and returns the resulting step as a new local reference.
			/// </summary>
			static IntPtr n_ConfigName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ConfigName (p0));
			}

			/// <summary>
			/// Method ID for configName, cached per instance; zero until the first call.
			/// </summary>
			IntPtr id_configName_Ljava_lang_String_;
			public unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep? ConfigName (string? p0)
			{
						// Looks the method up on the concrete class of this wrapped object the
						// first time it is called.
						if (id_configName_Ljava_lang_String_ == IntPtr.Zero)
							id_configName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "configName", "(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$SharedPrefsStep;");
				// Temporary Java copy of the argument; a null p0 becomes a null reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result is kept in __ret so the temporary string can be deleted before
				// returning; the returned local reference is taken over by its wrapper.
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep> (JNIEnv.CallObjectMethod  (Handle, id_configName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Peer table tying this invoker to the Java ConfigNameStep interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigNameStep", typeof (IConfigNameStepInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.ConfigsErrorListener']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsErrorListener", DoNotGenerateAcw=true)]
		internal class IConfigsErrorListenerInvoker : global::Java.Lang.Object, IConfigsErrorListener {
			/// <summary>
			/// Global reference to the concrete class of the wrapped error-listener object; error
			/// is looked up on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The ConfigsErrorListener interface class, used only by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete listener class rather than the interface, since any Java
				// class may implement it.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed IConfigsErrorListener for a handle, creating a wrapper through
			/// this invoker if needed.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsErrorListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsErrorListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose object does not implement ConfigsErrorListener with an
			/// InvalidCastException before the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.ConfigsErrorListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference once and zeroes it, then lets the base class
			/// release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// After validation, promotes the object's class from a local reference to a global one
			/// so it remains valid in later JNI frames.
			/// </summary>
			public IConfigsErrorListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to error on a managed IConfigsErrorListener.
			/// </summary>
			private static Delegate? cb_error_Ljava_lang_String_;
			static Delegate GetError_Ljava_lang_String_Handler ()
			{
				if (cb_error_Ljava_lang_String_ == null)
					cb_error_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Error_Ljava_lang_String_);
				return cb_error_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for error: copies the message into a managed string, leaving
			/// the reference to Java, and calls the managed Error. Nothing is returned.
			/// </summary>
			static void n_Error_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsErrorListener __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsErrorListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.Error (p0);
			}

			/// <summary>
			/// Per-instance cache of the error method ID; zero until the first call.
			/// </summary>
			IntPtr id_error_Ljava_lang_String_;
			/// <summary>
			/// Sends one message string to the wrapped Java listener's error method.
			/// </summary>
			public unsafe void Error (string? p0)
			{
						// Resolves error(String) on the concrete listener class on the first call
						// only.
						if (id_error_Ljava_lang_String_ == IntPtr.Zero)
							id_error_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/String;)V");
				// Temporary Java string for the message; null is sent as a null reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The void call has no result to wrap; the temporary string is deleted right after
				// it.
				JNIEnv.CallVoidMethod  (Handle, id_error_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Peer table for the Java ConfigsErrorListener interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsErrorListener", typeof (IConfigsErrorListenerInvoker));
		}

		/// <summary>
		/// Carries the single string that Java passed to error, exposed read-only through P0; it
		/// may be null.
		/// </summary>
		public class ConfigsErrorEventArgs : global::System.EventArgs {
			string? p0;

			public ConfigsErrorEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			public string? P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Managed implementation of the error listener, registered under its own Java class name
		/// so that Java can hold a reference to it and call error on it.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/galritec/android/main/sdk_configs/ConfigsFetcher_ConfigsErrorListenerImplementor")]
		internal sealed class IConfigsErrorListenerImplementor : global::Java.Lang.Object, IConfigsErrorListener {

			/// <summary>
			/// Object reported as the sender on each event, set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer first and the base class takes over the local reference;
			/// FinishCreateInstance then runs the Java ()V constructor, and only after that is
			/// sender stored.
			/// </summary>
			public IConfigsErrorListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galritec/android/main/sdk_configs/ConfigsFetcher_ConfigsErrorListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate that receives the forwarded callbacks; null means nobody is
			/// listening.
			/// </summary>
			public global::System.EventHandler<Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ConfigsErrorEventArgs>? Handler;
			/// <summary>
			/// Reads Handler into a local first, so a handler removed on another thread between the
			/// check and the call cannot cause a null call. With no handler, the message is
			/// dropped.
			/// </summary>
			public void Error (string? p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ConfigsErrorEventArgs (p0));
			}

			/// <summary>
			/// True when no handler is attached, so the implementor would forward nothing.
			/// </summary>
			internal static bool __IsEmpty (IConfigsErrorListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.ConfigsListener']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsListener", DoNotGenerateAcw=true)]
		internal class IConfigsListenerInvoker : global::Java.Lang.Object, IConfigsListener {
			/// <summary>
			/// Global reference to the concrete class of the wrapped ConfigsListener object, used
			/// to resolve setConfigs.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The ConfigsListener interface class, used only to validate handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete listener class, since the wrapped object may be of any
				// class that implements the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Typed lookup that yields the managed IConfigsListener bound to a handle, wrapping it
			/// with this invoker if none exists.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming both classes, when the handle's object is not a
			/// ConfigsListener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.ConfigsListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once, zeroes the field, then disposes the base
			/// object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then keeps a global reference to the object's class and
			/// deletes the temporary local one.
			/// </summary>
			public IConfigsListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to setConfigs on managed IConfigsListener
			/// implementations.
			/// </summary>
			private static Delegate? cb_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_;
			static Delegate GetSetConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_Handler ()
			{
				if (cb_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_ == null)
					cb_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_);
				return cb_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_;
			}

			/// <summary>
			/// Wraps the Configs object Java passed without taking ownership of its reference and
			/// hands it to the managed SetConfigs.
			/// </summary>
			static void n_SetConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsListener __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigsListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetConfigs (p0);
			}

			/// <summary>
			/// Method ID for setConfigs, cached per instance after the first lookup.
			/// </summary>
			IntPtr id_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_;
			public unsafe void SetConfigs (global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? p0)
			{
						// Resolves setConfigs(Configs) against the concrete class of this listener
						// on the first call.
						if (id_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_ == IntPtr.Zero)
							id_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_ = JNIEnv.GetMethodID (class_ref, "setConfigs", "(Lcom/galritec/android/main/sdk_configs/configs/Configs;)V");
				JValue* __args = stackalloc JValue [1];
				// The Configs wrapper's handle is placed straight into the argument slot; no
				// temporary reference is created, so none needs deleting.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_, __args);
			}

			/// <summary>
			/// Peer table for the Java ConfigsListener interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsListener", typeof (IConfigsListenerInvoker));
		}

		/// <summary>
		/// Carries the Configs object Java passed to setConfigs, exposed read-only through P0; it
		/// may be null.
		/// </summary>
		public class ConfigsEventArgs : global::System.EventArgs {
			global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? p0;

			public ConfigsEventArgs (global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? p0)
			{
				this.p0 = p0;
			}

			public global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Managed implementation of ConfigsListener, registered under its own Java class so that
		/// Java can call setConfigs on it and reach the Handler below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/galritec/android/main/sdk_configs/ConfigsFetcher_ConfigsListenerImplementor")]
		internal sealed class IConfigsListenerImplementor : global::Java.Lang.Object, IConfigsListener {

			/// <summary>
			/// Sender passed to each handler call, fixed at construction.
			/// </summary>
			object sender;

			/// <summary>
			/// Allocates the Java peer, lets the base class take over its local reference, runs the
			/// Java ()V constructor, and then records the sender.
			/// </summary>
			public IConfigsListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galritec/android/main/sdk_configs/ConfigsFetcher_ConfigsListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Delegate that receives each setConfigs callback; null means callbacks are ignored.
			/// </summary>
			public global::System.EventHandler<Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ConfigsEventArgs>? Handler;
			/// <summary>
			/// Copies Handler to a local before testing it, so a concurrent unsubscribe cannot
			/// leave a null delegate between the check and the call; wraps the Configs object in a
			/// ConfigsEventArgs.
			/// </summary>
			public void SetConfigs (global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ConfigsEventArgs (p0));
			}

			/// <summary>
			/// True when no handler is attached to the given implementor.
			/// </summary>
			internal static bool __IsEmpty (IConfigsListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.ContextStep']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ContextStep", DoNotGenerateAcw=true)]
		internal class IContextStepInvoker : global::Java.Lang.Object, IContextStep {
			/// <summary>
			/// Global reference to the concrete class of the wrapped ContextStep object.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The ContextStep interface class, used only in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the per-instance concrete class rather than the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed IContextStep for a handle, creating an invoker when no other
			/// wrapper exists.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming both classes, for objects that do not implement
			/// ContextStep, before the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.ContextStep"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference at most once, then disposes the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates, then holds the object's class as a global reference so method lookups
			/// stay valid after this JNI frame ends.
			/// </summary>
			public IContextStepInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to context on a managed IContextStep.
			/// </summary>
			private static Delegate? cb_context_Landroid_content_Context_;
			static Delegate GetContext_Landroid_content_Context_Handler ()
			{
				if (cb_context_Landroid_content_Context_ == null)
					cb_context_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Context_Landroid_content_Context_);
				return cb_context_Landroid_content_Context_;
			}

			/// <summary>
			/// Wraps the Android Context from Java without taking ownership and returns the
			/// resulting IBuild to Java as a new local reference.
			/// </summary>
			static IntPtr n_Context_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Context (p0));
			}

			/// <summary>
			/// Method ID for context, cached per instance.
			/// </summary>
			IntPtr id_context_Landroid_content_Context_;
			public unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild? Context (global::Android.Content.Context? p0)
			{
						// Resolves context(Context) on the concrete class on the first call.
						if (id_context_Landroid_content_Context_ == IntPtr.Zero)
							id_context_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "context", "(Landroid/content/Context;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$Build;");
				JValue* __args = stackalloc JValue [1];
				// The Context wrapper's handle goes straight into the argument slot; no temporary
				// reference is created.
				__args [0] = new JValue (p0);
				// Wraps the returned IBuild and takes over its local reference, so no cleanup is
				// needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild> (JNIEnv.CallObjectMethod  (Handle, id_context_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Peer table for the Java ContextStep interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ContextStep", typeof (IContextStepInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.FileProviderStep']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$FileProviderStep", DoNotGenerateAcw=true)]
		internal class IFileProviderStepInvoker : global::Java.Lang.Object, IFileProviderStep {
			/// <summary>
			/// Global reference to the concrete class of the wrapped FileProviderStep object.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The FileProviderStep interface class, used only to validate handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class of this particular wrapped object.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed IFileProviderStep for a handle, creating an invoker wrapper if
			/// needed.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming both classes, when the object is not a
			/// FileProviderStep.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.FileProviderStep"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once and zeroes it before disposing the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then replaces the local class reference with a global one that
			/// lives as long as this invoker.
			/// </summary>
			public IFileProviderStepInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to fileProvider on a managed IFileProviderStep.
			/// </summary>
			private static Delegate? cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_;
			static Delegate GetFileProvider_Lcom_galritec_android_main_tools_FileUtils_Handler ()
			{
				if (cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_ == null)
					cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FileProvider_Lcom_galritec_android_main_tools_FileUtils_);
				return cb_fileProvider_Lcom_galritec_android_main_tools_FileUtils_;
			}

			/// <summary>
			/// Wraps the FileUtils argument without taking ownership and returns the resulting
			/// IContextStep to Java as a local reference.
			/// </summary>
			static IntPtr n_FileProvider_Lcom_galritec_android_main_tools_FileUtils_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galritec.Android.Main.Tools.FileUtils? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.FileUtils> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.FileProvider (p0));
			}

			/// <summary>
			/// Method ID for fileProvider, cached per instance.
			/// </summary>
			IntPtr id_fileProvider_Lcom_galritec_android_main_tools_FileUtils_;
			public unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep? FileProvider (global::Com.Galritec.Android.Main.Tools.FileUtils? p0)
			{
						// Looks up fileProvider(FileUtils) on the concrete class the first time it
						// is needed.
						if (id_fileProvider_Lcom_galritec_android_main_tools_FileUtils_ == IntPtr.Zero)
							id_fileProvider_Lcom_galritec_android_main_tools_FileUtils_ = JNIEnv.GetMethodID (class_ref, "fileProvider", "(Lcom/galritec/android/main/tools/FileUtils;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ContextStep;");
				JValue* __args = stackalloc JValue [1];
				// Passes the FileUtils wrapper's handle directly; no temporary reference is made.
				__args [0] = new JValue (p0);
				// Wraps the returned IContextStep and takes over the local reference Java
				// returned.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep> (JNIEnv.CallObjectMethod  (Handle, id_fileProvider_Lcom_galritec_android_main_tools_FileUtils_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Peer table for the Java FileProviderStep interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$FileProviderStep", typeof (IFileProviderStepInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.HttpClientStep']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$HttpClientStep", DoNotGenerateAcw=true)]
		internal class IHttpClientStepInvoker : global::Java.Lang.Object, IHttpClientStep {
			/// <summary>
			/// Global reference to the concrete class of the wrapped HttpClientStep object;
			/// builder() results that have no managed class are wrapped by this invoker.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The HttpClientStep interface class, used only to validate handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class of the wrapped object rather than the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed IHttpClientStep for a handle, using this invoker when no other
			/// wrapper fits.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IHttpClientStep? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IHttpClientStep> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming both classes, for objects that do not implement
			/// HttpClientStep.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.HttpClientStep"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference at most once, then disposes the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates, then keeps a global reference to the object's class and deletes the
			/// temporary local one.
			/// </summary>
			public IHttpClientStepInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to httpClient on a managed IHttpClientStep.
			/// </summary>
			private static Delegate? cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
			static Delegate GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler ()
			{
				if (cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ == null)
					cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_);
				return cb_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
			}

			/// <summary>
			/// Wraps the HttpClient argument without taking ownership and returns the resulting
			/// ITenantTokenStep to Java as a local reference.
			/// </summary>
			static IntPtr n_HttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IHttpClientStep __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IHttpClientStep> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Tools.Networking.HttpClient> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.HttpClient (p0));
			}

			/// <summary>
			/// Method ID for httpClient, cached per instance.
			/// </summary>
			IntPtr id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_;
			public unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep? HttpClient (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? p0)
			{
						// Resolves httpClient(HttpClient) on the concrete class the first time it
						// is called.
						if (id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ == IntPtr.Zero)
							id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_ = JNIEnv.GetMethodID (class_ref, "httpClient", "(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$TenantTokenStep;");
				JValue* __args = stackalloc JValue [1];
				// Passes the client wrapper's handle directly; nothing needs deleting afterwards.
				__args [0] = new JValue (p0);
				// Wraps the ITenantTokenStep returned by Java and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep> (JNIEnv.CallObjectMethod  (Handle, id_httpClient_Lcom_galritec_android_main_tools_networking_HttpClient_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Peer table for the Java HttpClientStep interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$HttpClientStep", typeof (IHttpClientStepInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.SharedPrefsStep']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$SharedPrefsStep", DoNotGenerateAcw=true)]
		internal class ISharedPrefsStepInvoker : global::Java.Lang.Object, ISharedPrefsStep {
			/// <summary>
			/// Global reference to the concrete class of the wrapped SharedPrefsStep object.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The SharedPrefsStep interface class, used only by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class of this wrapped object.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed ISharedPrefsStep for a handle, creating an invoker when needed.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming both classes, when the object does not implement
			/// SharedPrefsStep.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.SharedPrefsStep"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once, zeroes it, then disposes the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle and keeps the object's class as a global reference for later
			/// method lookups.
			/// </summary>
			public ISharedPrefsStepInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to sharedPrefs on a managed ISharedPrefsStep.
			/// </summary>
			private static Delegate? cb_sharedPrefs_Landroid_content_SharedPreferences_;
			static Delegate GetSharedPrefs_Landroid_content_SharedPreferences_Handler ()
			{
				if (cb_sharedPrefs_Landroid_content_SharedPreferences_ == null)
					cb_sharedPrefs_Landroid_content_SharedPreferences_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SharedPrefs_Landroid_content_SharedPreferences_);
				return cb_sharedPrefs_Landroid_content_SharedPreferences_;
			}

			/// <summary>
			/// Wraps the SharedPreferences argument without taking ownership and returns the
			/// resulting IFileProviderStep to Java as a local reference.
			/// </summary>
			static IntPtr n_SharedPrefs_Landroid_content_SharedPreferences_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.ISharedPreferences? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SharedPrefs (p0));
			}

			/// <summary>
			/// Method ID for sharedPrefs, cached per instance.
			/// </summary>
			IntPtr id_sharedPrefs_Landroid_content_SharedPreferences_;
			public unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep? SharedPrefs (global::Android.Content.ISharedPreferences? p0)
			{
						// Looks up sharedPrefs(SharedPreferences) on the concrete class on the
						// first call.
						if (id_sharedPrefs_Landroid_content_SharedPreferences_ == IntPtr.Zero)
							id_sharedPrefs_Landroid_content_SharedPreferences_ = JNIEnv.GetMethodID (class_ref, "sharedPrefs", "(Landroid/content/SharedPreferences;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$FileProviderStep;");
				JValue* __args = stackalloc JValue [1];
				// Passes the preferences wrapper's handle directly; no temporary reference is
				// created.
				__args [0] = new JValue (p0);
				// Wraps the returned IFileProviderStep and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep> (JNIEnv.CallObjectMethod  (Handle, id_sharedPrefs_Landroid_content_SharedPreferences_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Peer table for the Java SharedPrefsStep interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$SharedPrefsStep", typeof (ISharedPrefsStepInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='ConfigsFetcher']/interface[@name='ConfigsFetcher.TenantTokenStep']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$TenantTokenStep", DoNotGenerateAcw=true)]
		internal class ITenantTokenStepInvoker : global::Java.Lang.Object, ITenantTokenStep {
			/// <summary>
			/// Global reference to the concrete class of the wrapped TenantTokenStep object.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The TenantTokenStep interface class, used only to validate handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is suppressed in the ILLink descriptor")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class of the wrapped object rather than the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'ThresholdType' is only used to enable a trimming lint warning.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed ITenantTokenStep for a handle, wrapping it with this invoker if
			/// no other wrapper exists.
			/// </summary>
			public static new global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming both classes, for objects that do not implement
			/// TenantTokenStep.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galritec.android.main.sdk_configs.ConfigsFetcher.TenantTokenStep"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once and zeroes it before the base releases the
			/// object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates, then promotes the object's class to a global reference and deletes the
			/// local one.
			/// </summary>
			public ITenantTokenStepInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var class_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// Delegate cache for Java calls to tenantToken on a managed ITenantTokenStep.
			/// </summary>
			private static Delegate? cb_tenantToken_Ljava_lang_String_;
			static Delegate GetTenantToken_Ljava_lang_String_Handler ()
			{
				if (cb_tenantToken_Ljava_lang_String_ == null)
					cb_tenantToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TenantToken_Ljava_lang_String_);
				return cb_tenantToken_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the token string from Java, leaving the reference to Java, and returns the
			/// resulting IConfigNameStep as a local reference.
			/// </summary>
			static IntPtr n_TenantToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TenantToken (p0));
			}

			/// <summary>
			/// Method ID for tenantToken, cached per instance.
			/// </summary>
			IntPtr id_tenantToken_Ljava_lang_String_;
			public unsafe global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep? TenantToken (string? p0)
			{
						// Resolves tenantToken(String) on the concrete class the first time it is
						// called.
						if (id_tenantToken_Ljava_lang_String_ == IntPtr.Zero)
							id_tenantToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tenantToken", "(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigNameStep;");
				// Temporary Java copy of the token; a null token is sent as a null reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result is held in __ret so the temporary token string can be deleted before
				// the method returns.
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep> (JNIEnv.CallObjectMethod  (Handle, id_tenantToken_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Peer table for the Java TenantTokenStep interface.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/main/sdk_configs/ConfigsFetcher$TenantTokenStep", typeof (ITenantTokenStepInvoker));
		}

		/// <summary>
		/// Final stage of the chain. The Register attribute names IBuildInvoker as the type that
		/// wraps Java objects implementing this interface when they have no managed class.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$Build", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IBuildInvoker")]
		public interface IBuild : IJavaObject, IJavaPeerable {
			/// <summary>
			/// The connector entry names the static handler in IBuildInvoker, so Java calls on a
			/// managed implementation reach its Build.
			/// </summary>
			[global::Android.Runtime.Register ("build", "()Lcom/galritec/android/main/sdk_configs/ConfigsFetcher;", "GetBuildHandler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IBuildInvoker, GarvoNia.Android.Wrapper")]
			global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher Build ();
		}

		/// <summary>
		/// Stage reached from TenantToken; its ConfigName leads to ISharedPrefsStep.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigNameStep", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IConfigNameStepInvoker")]
		public interface IConfigNameStep : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Java calls to configName on a managed implementation go through the handler in
			/// IConfigNameStepInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("configName", "(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$SharedPrefsStep;", "GetConfigName_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IConfigNameStepInvoker, GarvoNia.Android.Wrapper")]
			global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ISharedPrefsStep? ConfigName (string? p0);
		}

		/// <summary>
		/// Callback interface that Java uses to report an error string;
		/// IConfigsErrorListenerImplementor turns it into an event.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsErrorListener", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IConfigsErrorListenerInvoker")]
		public interface IConfigsErrorListener : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Receives one string from Java, which may be null; the handler in
			/// IConfigsErrorListenerInvoker routes Java calls here.
			/// </summary>
			[global::Android.Runtime.Register ("error", "(Ljava/lang/String;)V", "GetError_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IConfigsErrorListenerInvoker, GarvoNia.Android.Wrapper")]
			void Error (string? p0);
		}

		/// <summary>
		/// Callback interface through which Java delivers a Configs object;
		/// IConfigsListenerImplementor turns it into an event.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigsListener", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IConfigsListenerInvoker")]
		public interface IConfigsListener : IJavaObject, IJavaPeerable {
			/// <summary>
			/// The Configs argument may be null; Java calls reach managed implementations through
			/// the handler in IConfigsListenerInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("setConfigs", "(Lcom/galritec/android/main/sdk_configs/configs/Configs;)V", "GetSetConfigs_Lcom_galritec_android_main_sdk_configs_configs_Configs_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IConfigsListenerInvoker, GarvoNia.Android.Wrapper")]
			void SetConfigs (global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? p0);
		}

		/// <summary>
		/// Stage reached from FileProvider; Context returns IBuild, the last stage.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$ContextStep", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IContextStepInvoker")]
		public interface IContextStep : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Java calls to context on a managed implementation go through the handler in
			/// IContextStepInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("context", "(Landroid/content/Context;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$Build;", "GetContext_Landroid_content_Context_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IContextStepInvoker, GarvoNia.Android.Wrapper")]
			global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IBuild? Context (global::Android.Content.Context? p0);
		}

		/// <summary>
		/// Stage reached from SharedPrefs; FileProvider returns IContextStep.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$FileProviderStep", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IFileProviderStepInvoker")]
		public interface IFileProviderStep : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Java calls to fileProvider on a managed implementation go through the handler in
			/// IFileProviderStepInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("fileProvider", "(Lcom/galritec/android/main/tools/FileUtils;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ContextStep;", "GetFileProvider_Lcom_galritec_android_main_tools_FileUtils_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IFileProviderStepInvoker, GarvoNia.Android.Wrapper")]
			global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IContextStep? FileProvider (global::Com.Galritec.Android.Main.Tools.FileUtils? p0);
		}

		/// <summary>
		/// First stage, returned by InvokeBuilder; HttpClient returns ITenantTokenStep.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$HttpClientStep", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IHttpClientStepInvoker")]
		public interface IHttpClientStep : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Java calls to httpClient on a managed implementation go through the handler in
			/// IHttpClientStepInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("httpClient", "(Lcom/galritec/android/main/tools/networking/HttpClient;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$TenantTokenStep;", "GetHttpClient_Lcom_galritec_android_main_tools_networking_HttpClient_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/IHttpClientStepInvoker, GarvoNia.Android.Wrapper")]
			global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.ITenantTokenStep? HttpClient (global::Com.Galritec.Android.Main.Tools.Networking.HttpClient? p0);
		}

		/// <summary>
		/// Stage reached from ConfigName; SharedPrefs returns IFileProviderStep.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$SharedPrefsStep", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/ISharedPrefsStepInvoker")]
		public interface ISharedPrefsStep : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Java calls to sharedPrefs on a managed implementation go through the handler in
			/// ISharedPrefsStepInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("sharedPrefs", "(Landroid/content/SharedPreferences;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$FileProviderStep;", "GetSharedPrefs_Landroid_content_SharedPreferences_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/ISharedPrefsStepInvoker, GarvoNia.Android.Wrapper")]
			global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IFileProviderStep? SharedPrefs (global::Android.Content.ISharedPreferences? p0);
		}

		/// <summary>
		/// Stage reached from HttpClient; TenantToken returns IConfigNameStep.
		/// </summary>
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/ConfigsFetcher$TenantTokenStep", "", "Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/ITenantTokenStepInvoker")]
		public interface ITenantTokenStep : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Java calls to tenantToken on a managed implementation go through the handler in
			/// ITenantTokenStepInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("tenantToken", "(Ljava/lang/String;)Lcom/galritec/android/main/sdk_configs/ConfigsFetcher$ConfigNameStep;", "GetTenantToken_Ljava_lang_String_Handler:Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher/ITenantTokenStepInvoker, GarvoNia.Android.Wrapper")]
			global::Com.Galritec.Android.Main.Sdk_configs.ConfigsFetcher.IConfigNameStep? TenantToken (string? p0);
		}
	}
}
