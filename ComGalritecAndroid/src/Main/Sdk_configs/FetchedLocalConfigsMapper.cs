/*
 * Lets managed code call a Java static method, mapFetchedConfigsToLocal, which turns a
 * FetchedGlobalConfig and a FetchedTenantConfigs into a Configs object. One static JniPeerMembers
 * instance, keyed by the Java class name, is shared by the handle properties, the constructor and
 * the static call. They use it to resolve the Java class and to look up method IDs. The mapping
 * itself runs in Java: the managed side only passes the two argument handles in and wraps the
 * reference that comes back.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Com.Galritec.Android.Main.Sdk_configs.Fetched_configs;
using Com.Galritec.Android.Main.Sdk_configs.Configs;

namespace Com.Galritec.Android.Main.Sdk_configs {

	/// <summary>
	///  <para>Helper class contains mapping function that maps fetched configs instance to local configs instance</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/FetchedLocalConfigsMapper", DoNotGenerateAcw=true)]
	public class FetchedLocalConfigsMapper : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle taken from the shared peer members, for internal code that needs
		/// the jclass of this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's own peer members, so construction and
		/// instance calls resolve against
		/// com/galritec/android/main/sdk_configs/FetchedLocalConfigsMapper rather than
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Members trimmed will also be preserved and generator is not used in NativeAOT mode")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java class and managed type; the
		/// runtime compares an instance against them to tell this exact type from a managed
		/// subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Members trimmed will also be preserved and generator is not used in NativeAOT mode")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Members trimmed will also be preserved and generator is not used in NativeAOT mode")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists; transfer states whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected FetchedLocalConfigsMapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Static and readonly, so every instance and the static method share one class lookup and
		/// method ID cache; the string must match the Java class name exactly or lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galritec/android/main/sdk_configs/FetchedLocalConfigsMapper", typeof (FetchedLocalConfigsMapper));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='FetchedLocalConfigsMapper']/constructor[@name='FetchedLocalConfigsMapper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FetchedLocalConfigsMapper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A non-zero handle means a Java object is already attached to this peer, so a second
			// Java instance must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance returns a local reference for the new object and SetHandle
			// adopts it, so this wrapper owns it. This must happen before FinishCreateInstance,
			// which runs the no-argument "()V" constructor on this wrapper.
			var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs']/class[@name='FetchedLocalConfigsMapper']/method[@name='mapFetchedConfigsToLocal' and count(parameter)=2 and parameter[1][@type='com.galritec.android.main.sdk_configs.fetched_configs.FetchedGlobalConfig'] and parameter[2][@type='com.galritec.android.main.sdk_configs.fetched_configs.FetchedTenantConfigs']]"
		[global::Android.Runtime.Register ("mapFetchedConfigsToLocal", "(Lcom/galritec/android/main/sdk_configs/fetched_configs/FetchedGlobalConfig;Lcom/galritec/android/main/sdk_configs/fetched_configs/FetchedTenantConfigs;)Lcom/galritec/android/main/sdk_configs/configs/Configs;", "")]
		public unsafe static global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs? MapFetchedConfigsToLocal (global::Com.Galritec.Android.Main.Sdk_configs.Fetched_configs.FetchedGlobalConfig? fetchedGlobalConfig, global::Com.Galritec.Android.Main.Sdk_configs.Fetched_configs.FetchedTenantConfigs? fetchedTenantConfigs)
		{
			try {
				// Two stack slots in Java parameter order: slot 0 holds the global config and slot
				// 1 the tenant configs. A null argument is sent as IntPtr.Zero, which Java
				// receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((fetchedGlobalConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchedGlobalConfig).Handle);
				__args [1] = new JniArgumentValue ((fetchedTenantConfigs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchedTenantConfigs).Handle);
				// The lookup key is the Java method name and its JNI signature joined by a dot;
				// the signature reads as two object parameters returning a Configs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("mapFetchedConfigsToLocal.(Lcom/galritec/android/main/sdk_configs/fetched_configs/FetchedGlobalConfig;Lcom/galritec/android/main/sdk_configs/fetched_configs/FetchedTenantConfigs;)Lcom/galritec/android/main/sdk_configs/configs/Configs;", __args);
				// The local reference returned by Java is handed to the wrapper with
				// TransferLocalRef; a null Java result becomes a null Configs.
				return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Main.Sdk_configs.Configs.Configs> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both managed arguments reachable until the Java call returns, so their
				// handles stay valid during it; being in finally, this also holds when the call
				// throws.
				global::System.GC.KeepAlive (fetchedGlobalConfig);
				global::System.GC.KeepAlive (fetchedTenantConfigs);
			}
		}

	}
}
