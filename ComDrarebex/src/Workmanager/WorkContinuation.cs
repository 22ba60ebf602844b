using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Workmanager {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']"
	[global::Android.Runtime.Register ("com/drarebex/workmanager/WorkContinuation", DoNotGenerateAcw=true)]
	public abstract partial class WorkContinuation : global::Java.Lang.Object {
		/// <summary>
		/// Member lookups for the abstract class. The invoker below keeps its own table, keyed to
		/// its own managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/WorkContinuation", typeof (WorkContinuation));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		/// <summary>
		/// Protected: subclasses and the runtime wrap a Java object here. Transfer decides whether
		/// the wrapper adopts the passed reference.
		/// </summary>
		protected WorkContinuation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_getWorkInfosLiveData;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed callback once and caches it. The Register attribute on
		/// WorkInfosLiveData names this method as a string, so renaming it breaks registration.
		/// </summary>
		static Delegate GetGetWorkInfosLiveDataHandler ()
		{
			if (cb_getWorkInfosLiveData == null)
				cb_getWorkInfosLiveData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWorkInfosLiveData);
			return cb_getWorkInfosLiveData;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides the property. The caller keeps its
		/// reference to this, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetWorkInfosLiveData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WorkInfosLiveData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']/method[@name='getWorkInfosLiveData' and count(parameter)=0]"
		public abstract global::Com.Drarebex.Internal.CollectAppinfoDataWorker.Values WorkInfosLiveData {
			// The return type in the signature names the nested Java class with its dollar sign.
			// It must match the Java method exactly, or the binding lookup fails.
			[Register ("getWorkInfosLiveData", "()Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", "GetGetWorkInfosLiveDataHandler")] get;
		}

		static Delegate? cb_BuildConfig_Ljava_util_List;
#pragma warning disable 0169
		static Delegate GetBuildConfig_Ljava_util_ListHandler ()
		{
			if (cb_BuildConfig_Ljava_util_List == null)
				cb_BuildConfig_Ljava_util_List = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BuildConfig_Ljava_util_List);
			return cb_BuildConfig_Ljava_util_List;
		}

		static IntPtr n_BuildConfig_Ljava_util_List (IntPtr jnienv, IntPtr native__this, IntPtr native_continuations)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the list reference belongs to the Java caller, so the wrapper must
			// not delete it.
			var continuations = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.WorkContinuation>.FromJniHandle (native_continuations, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BuildConfig (continuations));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']/method[@name='BuildConfig' and count(parameter)=1]"
		[Register ("BuildConfig", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetBuildConfig_Ljava_util_ListHandler")]
		protected abstract global::Com.Drarebex.Workmanager.WorkContinuation BuildConfig (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.WorkContinuation> continuations);

		static Delegate? cb_cancelWorkContinuation;
#pragma warning disable 0169
		static Delegate GetCancelWorkContinuationHandler ()
		{
			if (cb_cancelWorkContinuation == null)
				cb_cancelWorkContinuation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CancelWorkContinuation);
			return cb_cancelWorkContinuation;
		}

		/// <summary>
		/// The bool maps straight to the JNI boolean (Z) return, so no handle conversion is needed.
		/// </summary>
		static bool n_CancelWorkContinuation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CancelWorkContinuation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']/method[@name='cancelWorkContinuation' and count(parameter)=0]"
		[Register ("cancelWorkContinuation", "()Z", "GetCancelWorkContinuationHandler")]
		public abstract bool CancelWorkContinuation ();

		static Delegate? cb_enqueue;
#pragma warning disable 0169
		static Delegate GetEnqueueHandler ()
		{
			if (cb_enqueue == null)
				cb_enqueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Enqueue);
			return cb_enqueue;
		}

		static void n_Enqueue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enqueue ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']/method[@name='enqueue' and count(parameter)=0]"
		[Register ("enqueue", "()V", "GetEnqueueHandler")]
		public abstract void Enqueue ();

		static Delegate? cb_startWorkContinuation;
#pragma warning disable 0169
		static Delegate GetStartWorkContinuationHandler ()
		{
			if (cb_startWorkContinuation == null)
				cb_startWorkContinuation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_StartWorkContinuation);
			return cb_startWorkContinuation;
		}

		static bool n_StartWorkContinuation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StartWorkContinuation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']/method[@name='startWorkContinuation' and count(parameter)=0]"
		[Register ("startWorkContinuation", "()Z", "GetStartWorkContinuationHandler")]
		public abstract bool StartWorkContinuation ();

		static Delegate? cb_stopWorkContinuation;
#pragma warning disable 0169
		static Delegate GetStopWorkContinuationHandler ()
		{
			if (cb_stopWorkContinuation == null)
				cb_stopWorkContinuation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_StopWorkContinuation);
			return cb_stopWorkContinuation;
		}

		static bool n_StopWorkContinuation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StopWorkContinuation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']/method[@name='stopWorkContinuation' and count(parameter)=0]"
		[Register ("stopWorkContinuation", "()Z", "GetStopWorkContinuationHandler")]
		public abstract bool StopWorkContinuation ();

		static Delegate? cb_then_Ljava_util_List;
#pragma warning disable 0169
		static Delegate GetThen_Ljava_util_ListHandler ()
		{
			if (cb_then_Ljava_util_List == null)
				cb_then_Ljava_util_List = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Then_Ljava_util_List);
			return cb_then_Ljava_util_List;
		}

		static IntPtr n_Then_Ljava_util_List (IntPtr jnienv, IntPtr native__this, IntPtr native_work)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as a list of OneTimeWorkRequest to match Then, since the Java signature
			// carries only a raw List.
			var work = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest>.FromJniHandle (native_work, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Then (work));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkContinuation']/method[@name='then' and count(parameter)=1]"
		[Register ("then", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetThen_Ljava_util_ListHandler")]
		public abstract global::Com.Drarebex.Workmanager.WorkContinuation Then (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest> work);

	}

	/// <summary>Wraps a Java object of a subclass that has no managed peer of its own.</summary>
	[global::Android.Runtime.Register ("com/drarebex/workmanager/WorkContinuation", DoNotGenerateAcw=true)]
	internal partial class WorkContinuationInvoker : WorkContinuation {
		/// <summary>
		/// The runtime uses this when a Java object's class has no managed binding, so calls reach
		/// the Java implementation through the overrides below.
		/// </summary>
		public WorkContinuationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType reports WorkContinuationInvoker rather than
		/// the abstract class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/WorkContinuation", typeof (WorkContinuationInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Drarebex.Internal.CollectAppinfoDataWorker.Values WorkInfosLiveData {
			[Register ("getWorkInfosLiveData", "()Lcom/drarebex/internal/CollectAppinfoDataWorker$values;", "GetGetWorkInfosLiveDataHandler")]
			get {
				// The id is "name.signature" and must match the Java method exactly. A mismatch
				// surfaces only when the call is made.
				const string __id = "getWorkInfosLiveData.()Lcom/drarebex/internal/CollectAppinfoDataWorker$values;";
				// Abstract invocation dispatches on the Java object's runtime class, so the Java
				// override runs. Null means no arguments.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef: the wrapper takes over the returned local reference, so
				// nothing here may delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Internal.CollectAppinfoDataWorker.Values> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BuildConfig", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetBuildConfig_Ljava_util_ListHandler")]
		protected override unsafe global::Com.Drarebex.Workmanager.WorkContinuation BuildConfig (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.WorkContinuation> continuations)
		{
			const string __id = "BuildConfig.(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;";
			// Creates a local reference to a Java list built from continuations. It must be
			// deleted in finally.
			IntPtr native_continuations = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.WorkContinuation>.ToLocalJniHandle (continuations);
			try {
				// One slot per Java parameter, in signature order. The stack memory is valid only
				// inside this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_continuations);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws. Leaked local references would fill the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_continuations);
				// Keeps the managed list reachable until the Java call has returned.
				global::System.GC.KeepAlive (continuations);
			}
		}

		[Register ("cancelWorkContinuation", "()Z", "GetCancelWorkContinuationHandler")]
		public override unsafe bool CancelWorkContinuation ()
		{
			const string __id = "cancelWorkContinuation.()Z";
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		[Register ("enqueue", "()V", "GetEnqueueHandler")]
		public override unsafe void Enqueue ()
		{
			const string __id = "enqueue.()V";
			// Void call: nothing is returned, so no result handle needs to be wrapped or freed.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("startWorkContinuation", "()Z", "GetStartWorkContinuationHandler")]
		public override unsafe bool StartWorkContinuation ()
		{
			const string __id = "startWorkContinuation.()Z";
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		[Register ("stopWorkContinuation", "()Z", "GetStopWorkContinuationHandler")]
		public override unsafe bool StopWorkContinuation ()
		{
			const string __id = "stopWorkContinuation.()Z";
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		[Register ("then", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetThen_Ljava_util_ListHandler")]
		public override unsafe global::Com.Drarebex.Workmanager.WorkContinuation Then (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest> work)
		{
			const string __id = "then.(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;";
			// Same pattern as BuildConfig: a local list reference for the call, deleted afterwards
			// whether or not the call throws.
			IntPtr native_work = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest>.ToLocalJniHandle (work);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_work);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_work);
				global::System.GC.KeepAlive (work);
			}
		}

	}
}
