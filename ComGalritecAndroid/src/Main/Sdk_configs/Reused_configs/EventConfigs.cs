/*
 * Exposes a Java event configuration object and its inner ParameterConfig class to managed code.
 * Each property read or write is forwarded to the matching Java getter or setter through one
 * shared JniPeerMembers per class. Calls also run the other way: the static n_ callbacks let Java
 * reach the managed properties, so a managed subclass override is used. The Get…Handler methods
 * named in each Register attribute hand out these callbacks lazily. EventConfigs holds an int Id,
 * two support flags and a map from string keys to ParameterConfig. Each ParameterConfig is created
 * for an owning EventConfigs and holds a dimension id, an optional flag and a type string.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;


namespace Com.Galritec.Android.Main.Sdk_configs.Reused_configs {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.reused_configs']/class[@name='EventConfigs']"
	[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/reused_configs/EventConfigs", DoNotGenerateAcw=true)]
	public class EventConfigs : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle of the Java EventConfigs class, read from the shared peer members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the EventConfigs peer members, so the constructor and
		/// every accessor below resolve methods on this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Members trimmed will also be preserved and generator is not used in NativeAOT mode")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an EventConfigs instance from an
		/// instance of a managed subclass.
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
		/// Wraps an existing Java EventConfigs; transfer decides whether this wrapper takes
		/// ownership of the passed reference.
		/// </summary>
		protected EventConfigs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One instance per class, shared by all EventConfigs objects; it also backs the
		/// JniPeerMembers property, so both the instance and the static paths use the same cache.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galritec/android/main/sdk_configs/reused_configs/EventConfigs", typeof (EventConfigs));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.reused_configs']/class[@name='EventConfigs']/constructor[@name='EventConfigs' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EventConfigs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// Java created the object first when a handle is already attached; creating another
			// here would orphan one of them.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Start allocates the Java object and returns a local reference that SetHandle adopts;
			// Finish then runs the no-argument constructor "()V" on it.
			var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate for getId; it stays null until the runtime first asks for it.
		/// </summary>
		static Delegate? cb_getId;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Id getter. The delegate is created on the first
		/// request, and later calls return that same delegate, so Java can invoke n_GetId as the
		/// native body of getId.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Java-to-managed entry for getId. It finds the managed peer for native__this with
		/// DoNotTransfer, because the reference still belongs to the Java caller. It then reads Id,
		/// so an override of Id answers.
		/// </summary>
		static int n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Id;
		}
#pragma warning restore 0169

		static Delegate? cb_setId_I;
#pragma warning disable 0169
		static Delegate GetSetId_IHandler ()
		{
			if (cb_setId_I == null)
				cb_setId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetId_I);
			return cb_setId_I;
		}

		/// <summary>
		/// The int passed by Java is assigned through the managed Id property, which again may be
		/// overridden.
		/// </summary>
		static void n_SetId_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Id = id;
		}
#pragma warning restore 0169

		/// <summary>
		/// "getId.()I" is the method name plus its JNI signature, no arguments and an int result.
		/// The setter packs value into a one-slot argument buffer for "(I)V".
		/// </summary>
		public virtual unsafe int Id {
			[Register ("getId", "()I", "GetGetIdHandler")]
			get {
				const string __id = "getId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setId", "(I)V", "GetSetId_IHandler")]
			set {
				const string __id = "setId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_isSupportedOnRealtime;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cache-once pattern as GetGetIdHandler, here for isSupportedOnRealtime with a
		/// boolean result.
		/// </summary>
		static Delegate GetIsSupportedOnRealtimeHandler ()
		{
			if (cb_isSupportedOnRealtime == null)
				cb_isSupportedOnRealtime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSupportedOnRealtime);
			return cb_isSupportedOnRealtime;
		}

		static bool n_IsSupportedOnRealtime (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed IsSupportedOnRealtime value to the Java caller as a jboolean.
			return GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsSupportedOnRealtime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here: Java's setter is spelled setSupportedOnRealTime, with a capital T, and
		/// appears below as the SetSupportedOnRealTime method rather than as a setter. "()Z" means
		/// no arguments and a boolean result.
		/// </summary>
		public virtual unsafe bool IsSupportedOnRealtime {
			[Register ("isSupportedOnRealtime", "()Z", "GetIsSupportedOnRealtimeHandler")]
			get {
				const string __id = "isSupportedOnRealtime.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getParameterConfigs;
#pragma warning disable 0169
		static Delegate GetGetParameterConfigsHandler ()
		{
			if (cb_getParameterConfigs == null)
				cb_getParameterConfigs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParameterConfigs);
			return cb_getParameterConfigs;
		}

		/// <summary>
		/// Turns the managed dictionary into a local JNI handle for java.util.Map and returns it;
		/// that reference goes to the Java caller.
		/// </summary>
		static IntPtr n_GetParameterConfigs (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs.ParameterConfig?>.ToLocalJniHandle (GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ParameterConfigs);
		}
#pragma warning restore 0169

		static Delegate? cb_setParameterConfigs_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetParameterConfigs_Ljava_util_Map_Handler ()
		{
			if (cb_setParameterConfigs_Ljava_util_Map_ == null)
				cb_setParameterConfigs_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetParameterConfigs_Ljava_util_Map_);
			return cb_setParameterConfigs_Ljava_util_Map_;
		}

		/// <summary>
		/// The incoming Map is wrapped with DoNotTransfer, because Java still owns that reference.
		/// It is then assigned through the property, so an override receives it as an IDictionary.
		/// </summary>
		static void n_SetParameterConfigs_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameterConfigs)
		{
			var __this = GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var parameterConfigs = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs.ParameterConfig?>.FromJniHandle (native_parameterConfigs, JniHandleOwnership.DoNotTransfer)!;
			__this.ParameterConfigs = parameterConfigs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both the dictionary and each ParameterConfig value may be null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs.ParameterConfig?>? ParameterConfigs {
			[Register ("getParameterConfigs", "()Ljava/util/Map;", "GetGetParameterConfigsHandler")]
			get {
				const string __id = "getParameterConfigs.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned Map reference is transferred to the JavaDictionary wrapper; a null
				// map from Java yields a null dictionary.
				return global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs.ParameterConfig?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParameterConfigs", "(Ljava/util/Map;)V", "GetSetParameterConfigs_Ljava_util_Map_Handler")]
			set {
				const string __id = "setParameterConfigs.(Ljava/util/Map;)V";
				// ToLocalJniHandle yields a local reference for value that this setter owns until
				// the call below completes.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs.ParameterConfig?>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted in finally, so it runs even when the Java call throws; value is kept
					// alive until then so its handle is not released mid-call.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_isSupportedOnOptitrack;
#pragma warning disable 0169
		static Delegate GetIsSupportedOnOptitrackHandler ()
		{
			// Lazy, cached delegate for the Java getter isSupportedOnOptitrack.
			if (cb_isSupportedOnOptitrack == null)
				cb_isSupportedOnOptitrack = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSupportedOnOptitrack);
			return cb_isSupportedOnOptitrack;
		}

		static bool n_IsSupportedOnOptitrack (IntPtr jnienv, IntPtr native__this)
		{
			// The managed property is named SupportedOnOptitrack, but the Java getter keeps its
			// "is" prefix; this callback bridges the two names.
			return GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SupportedOnOptitrack;
		}
#pragma warning restore 0169

		static Delegate? cb_setSupportedOnOptitrack_Z;
#pragma warning disable 0169
		static Delegate GetSetSupportedOnOptitrack_ZHandler ()
		{
			if (cb_setSupportedOnOptitrack_Z == null)
				cb_setSupportedOnOptitrack_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSupportedOnOptitrack_Z);
			return cb_setSupportedOnOptitrack_Z;
		}

		static void n_SetSupportedOnOptitrack_Z (IntPtr jnienv, IntPtr native__this, bool supportedOnOptitrack)
		{
			// Java's setSupportedOnOptitrack assigns through the managed property, so a managed
			// override of the setter runs.
			GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SupportedOnOptitrack = supportedOnOptitrack;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java accessor pair isSupportedOnOptitrack / setSupportedOnOptitrack becomes one
		/// read-write property. "(Z)V" means one boolean argument and a void result.
		/// </summary>
		public virtual unsafe bool SupportedOnOptitrack {
			[Register ("isSupportedOnOptitrack", "()Z", "GetIsSupportedOnOptitrackHandler")]
			get {
				const string __id = "isSupportedOnOptitrack.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setSupportedOnOptitrack", "(Z)V", "GetSetSupportedOnOptitrack_ZHandler")]
			set {
				const string __id = "setSupportedOnOptitrack.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_setSupportedOnRealTime_Z;
#pragma warning disable 0169
		static Delegate GetSetSupportedOnRealTime_ZHandler ()
		{
			// Delegate for the Java setSupportedOnRealTime, created once and reused.
			if (cb_setSupportedOnRealTime_Z == null)
				cb_setSupportedOnRealTime_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSupportedOnRealTime_Z);
			return cb_setSupportedOnRealTime_Z;
		}

		static void n_SetSupportedOnRealTime_Z (IntPtr jnienv, IntPtr native__this, bool supportedOnRealTime)
		{
			// Java's setSupportedOnRealTime lands on the managed SetSupportedOnRealTime method,
			// not on a property.
			GetObject<EventConfigs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetSupportedOnRealTime (supportedOnRealTime);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.reused_configs']/class[@name='EventConfigs']/method[@name='setSupportedOnRealTime' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSupportedOnRealTime", "(Z)V", "GetSetSupportedOnRealTime_ZHandler")]
		public virtual unsafe void SetSupportedOnRealTime (bool supportedOnRealTime)
		{
			// A single boolean goes in slot 0 of the "(Z)V" call; IsSupportedOnRealtime above
			// reads what this sets on the Java side.
			const string __id = "setSupportedOnRealTime.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (supportedOnRealTime);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.reused_configs']/class[@name='EventConfigs$ParameterConfig']"
		[global::Android.Runtime.Register ("com/galritec/android/main/sdk_configs/reused_configs/EventConfigs$ParameterConfig", DoNotGenerateAcw=true)]
		public class ParameterConfig : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle for EventConfigs$ParameterConfig, where $ marks a class nested
			/// inside the Java EventConfigs.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Java.Lang.Object the ParameterConfig peer members, kept apart from
			/// the outer class's members.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which may be trimmed.", Justification = "Members trimmed will also be preserved and generator is not used in NativeAOT mode")]
			[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType let the runtime tell ParameterConfig itself from a
			/// managed subclass of it.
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
			/// Wraps an existing Java ParameterConfig without calling the inner-class constructor,
			/// so no owning EventConfigs is needed.
			/// </summary>
			protected ParameterConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Keyed by the nested Java name with $ and by the nested managed type; shared by every
			/// ParameterConfig.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galritec/android/main/sdk_configs/reused_configs/EventConfigs$ParameterConfig", typeof (EventConfigs.ParameterConfig));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.main.sdk_configs.reused_configs']/class[@name='EventConfigs$ParameterConfig']/constructor[@name='EventConfigs.ParameterConfig' and count(parameter)=1 and parameter[1][@type='com.galritec.android.main.sdk_configs.reused_configs.EventConfigs']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/galritec/android/main/sdk_configs/reused_configs/EventConfigs;)V", "")]
			public unsafe ParameterConfig (global::Com.Galritec.Android.Main.Sdk_configs.Reused_configs.EventConfigs __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// ParameterConfig is a Java inner class, so its constructor takes the owning
				// EventConfigs as its only parameter. The signature is built from the declaring
				// type, giving
				// (Lcom/galritec/android/main/sdk_configs/reused_configs/EventConfigs;)V.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// Return early when the Java side created this object and only the managed peer is
				// being attached.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Slot 0 carries the owning EventConfigs handle, or IntPtr.Zero when __self is
				// null. Start and Finish receive the same argument buffer, so the Java constructor
				// gets the outer instance.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps __self reachable until construction finishes, so the outer handle
					// stays valid throughout.
					global::System.GC.KeepAlive (__self);
				}
			}

			static Delegate? cb_getDimensionId;
#pragma warning disable 0169
			/// <summary>
			/// Handler for getDimensionId, created on first use and reused afterwards.
			/// </summary>
			static Delegate GetGetDimensionIdHandler ()
			{
				if (cb_getDimensionId == null)
					cb_getDimensionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDimensionId);
				return cb_getDimensionId;
			}

			static int n_GetDimensionId (IntPtr jnienv, IntPtr native__this)
			{
				// Reads DimensionId on the managed peer, resolved without taking over Java's
				// reference.
				return GetObject<EventConfigs.ParameterConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DimensionId;
			}
#pragma warning restore 0169

			static Delegate? cb_setDimensionId_I;
#pragma warning disable 0169
			static Delegate GetSetDimensionId_IHandler ()
			{
				if (cb_setDimensionId_I == null)
					cb_setDimensionId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDimensionId_I);
				return cb_setDimensionId_I;
			}

			static void n_SetDimensionId_I (IntPtr jnienv, IntPtr native__this, int dimensionId)
			{
				// Stores the int from Java through the managed DimensionId property.
				GetObject<EventConfigs.ParameterConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DimensionId = dimensionId;
			}
#pragma warning restore 0169

			/// <summary>
			/// Maps the Java pair getDimensionId "()I" / setDimensionId "(I)V" onto one int
			/// property.
			/// </summary>
			public virtual unsafe int DimensionId {
				[Register ("getDimensionId", "()I", "GetGetDimensionIdHandler")]
				get {
					const string __id = "getDimensionId.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setDimensionId", "(I)V", "GetSetDimensionId_IHandler")]
				set {
					const string __id = "setDimensionId.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate? cb_isOptional;
#pragma warning disable 0169
			/// <summary>
			/// Handler for isOptional, cached after the first call.
			/// </summary>
			static Delegate GetIsOptionalHandler ()
			{
				if (cb_isOptional == null)
					cb_isOptional = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOptional);
				return cb_isOptional;
			}

			static bool n_IsOptional (IntPtr jnienv, IntPtr native__this)
			{
				// Answers Java's isOptional from the managed Optional property.
				return GetObject<EventConfigs.ParameterConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Optional;
			}
#pragma warning restore 0169

			static Delegate? cb_setOptional_Z;
#pragma warning disable 0169
			static Delegate GetSetOptional_ZHandler ()
			{
				if (cb_setOptional_Z == null)
					cb_setOptional_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOptional_Z);
				return cb_setOptional_Z;
			}

			static void n_SetOptional_Z (IntPtr jnienv, IntPtr native__this, bool optional)
			{
				// Java's setOptional writes the managed Optional property.
				GetObject<EventConfigs.ParameterConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Optional = optional;
			}
#pragma warning restore 0169

			/// <summary>
			/// The Java accessors isOptional and setOptional become one bool property named
			/// Optional.
			/// </summary>
			public virtual unsafe bool Optional {
				[Register ("isOptional", "()Z", "GetIsOptionalHandler")]
				get {
					const string __id = "isOptional.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setOptional", "(Z)V", "GetSetOptional_ZHandler")]
				set {
					const string __id = "setOptional.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate? cb_getType;
#pragma warning disable 0169
			/// <summary>
			/// Handler for getType, cached like the others.
			/// </summary>
			static Delegate GetGetTypeHandler ()
			{
				if (cb_getType == null)
					cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
				return cb_getType;
			}

			static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
			{
				// Builds a new Java String local reference from the managed Type value and returns
				// it to the Java caller, which then owns it.
				return JNIEnv.NewString (GetObject<EventConfigs.ParameterConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Type);
			}
#pragma warning restore 0169

			static Delegate? cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetType_Ljava_lang_String_Handler ()
			{
				if (cb_setType_Ljava_lang_String_ == null)
					cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetType_Ljava_lang_String_);
				return cb_setType_Ljava_lang_String_;
			}

			static void n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
			{
				// Both the peer lookup and the string conversion use DoNotTransfer, since the
				// references still belong to the Java caller.
				var __this = GetObject<EventConfigs.ParameterConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var type_ = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer)!;
				__this.Type = type_;
			}
#pragma warning restore 0169

			/// <summary>
			/// The getter converts the returned java.lang.String with TransferLocalRef, so its
			/// local reference is released once the managed string is read.
			/// </summary>
			public virtual unsafe string? Type {
				[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
				get {
					const string __id = "getType.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setType", "(Ljava/lang/String;)V", "GetSetType_Ljava_lang_String_Handler")]
				set {
					const string __id = "setType.(Ljava/lang/String;)V";
					// NewString creates a local reference that this setter owns. The finally
					// deletes it after the call, even on failure, so repeated writes do not
					// accumulate local references.
					IntPtr native_value = JNIEnv.NewString (value);
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		}
	}
}
