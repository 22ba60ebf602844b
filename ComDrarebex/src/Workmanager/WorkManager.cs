using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Workmanager {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']"
	[global::Android.Runtime.Register ("com/drarebex/workmanager/WorkManager", DoNotGenerateAcw=true)]
	public abstract partial class WorkManager : global::Java.Lang.Object {
		/// <summary>
		/// Member lookups for the abstract class. WorkManagerInvoker keeps a separate table keyed
		/// to its own type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/WorkManager", typeof (WorkManager));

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
		protected WorkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_beginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_List;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback after the first call. The long name is referenced as a string by the
		/// Register attribute on BeginUniqueWork, so both must change together.
		/// </summary>
		static Delegate GetBeginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_ListHandler ()
		{
			if (cb_beginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_List == null)
				cb_beginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_List = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_BeginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_List);
			return cb_beginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_List;
		}

		/// <summary>
		/// Java calls this for a managed override. All three arguments stay owned by the Java
		/// caller, hence DoNotTransfer on each.
		/// </summary>
		static IntPtr n_BeginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_List (IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueWorkName, IntPtr native_existingWorkPolicy, IntPtr native_work)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string, and the caller's reference is left
			// alone.
			var uniqueWorkName = JNIEnv.GetString (native_uniqueWorkName, JniHandleOwnership.DoNotTransfer);
			var existingWorkPolicy = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.Datatypes.ExistingWorkPolicy> (native_existingWorkPolicy, JniHandleOwnership.DoNotTransfer);
			var work = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest>.FromJniHandle (native_work, JniHandleOwnership.DoNotTransfer);
			// The returned continuation goes back to Java as a new local reference, which the JVM
			// owns after return.
			return JNIEnv.ToLocalJniHandle (__this.BeginUniqueWork (uniqueWorkName, existingWorkPolicy, work));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']/method[@name='beginUniqueWork' and count(parameter)=3]"
		[Register ("beginUniqueWork", "(Ljava/lang/String;Lcom/drarebex/workmanager/datatypes/ExistingWorkPolicy;Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetBeginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_ListHandler")]
		public abstract global::Com.Drarebex.Workmanager.WorkContinuation BeginUniqueWork (string uniqueWorkName, global::Com.Drarebex.Workmanager.Datatypes.ExistingWorkPolicy existingWorkPolicy, global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest> work);

		static Delegate? cb_beginWith_Ljava_util_List;
#pragma warning disable 0169
		static Delegate GetBeginWith_Ljava_util_ListHandler ()
		{
			if (cb_beginWith_Ljava_util_List == null)
				cb_beginWith_Ljava_util_List = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BeginWith_Ljava_util_List);
			return cb_beginWith_Ljava_util_List;
		}

		static IntPtr n_BeginWith_Ljava_util_List (IntPtr jnienv, IntPtr native__this, IntPtr native_work)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var work = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest>.FromJniHandle (native_work, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BeginWith (work));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']/method[@name='beginWith' and count(parameter)=1]"
		[Register ("beginWith", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetBeginWith_Ljava_util_ListHandler")]
		public abstract global::Com.Drarebex.Workmanager.WorkContinuation BeginWith (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest> work);

		static Delegate? cb_cancelAllWork;
#pragma warning disable 0169
		static Delegate GetCancelAllWorkHandler ()
		{
			if (cb_cancelAllWork == null)
				cb_cancelAllWork = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAllWork);
			return cb_cancelAllWork;
		}

		static void n_CancelAllWork (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelAllWork ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']/method[@name='cancelAllWork' and count(parameter)=0]"
		[Register ("cancelAllWork", "()V", "GetCancelAllWorkHandler")]
		public abstract void CancelAllWork ();

		static Delegate? cb_cancelAllWorkByTag_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetCancelAllWorkByTag_Ljava_lang_StringHandler ()
		{
			if (cb_cancelAllWorkByTag_Ljava_lang_String == null)
				cb_cancelAllWorkByTag_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CancelAllWorkByTag_Ljava_lang_String);
			return cb_cancelAllWorkByTag_Ljava_lang_String;
		}

		static void n_CancelAllWorkByTag_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The tag is copied into a managed string, and the Java caller still owns its
			// reference.
			var tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			__this.CancelAllWorkByTag (tag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']/method[@name='cancelAllWorkByTag' and count(parameter)=1]"
		[Register ("cancelAllWorkByTag", "(Ljava/lang/String;)V", "GetCancelAllWorkByTag_Ljava_lang_StringHandler")]
		public abstract void CancelAllWorkByTag (string tag);

		static Delegate? cb_cancelUniqueWork_Ljava_lang_String;
#pragma warning disable 0169
		static Delegate GetCancelUniqueWork_Ljava_lang_StringHandler ()
		{
			if (cb_cancelUniqueWork_Ljava_lang_String == null)
				cb_cancelUniqueWork_Ljava_lang_String = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CancelUniqueWork_Ljava_lang_String);
			return cb_cancelUniqueWork_Ljava_lang_String;
		}

		static void n_CancelUniqueWork_Ljava_lang_String (IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueWorkName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var uniqueWorkName = JNIEnv.GetString (native_uniqueWorkName, JniHandleOwnership.DoNotTransfer);
			__this.CancelUniqueWork (uniqueWorkName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']/method[@name='cancelUniqueWork' and count(parameter)=1]"
		[Register ("cancelUniqueWork", "(Ljava/lang/String;)V", "GetCancelUniqueWork_Ljava_lang_StringHandler")]
		public abstract void CancelUniqueWork (string uniqueWorkName);

		static Delegate? cb_cancelWorkById_Ljava_util_UUID;
#pragma warning disable 0169
		static Delegate GetCancelWorkById_Ljava_util_UUIDHandler ()
		{
			if (cb_cancelWorkById_Ljava_util_UUID == null)
				cb_cancelWorkById_Ljava_util_UUID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CancelWorkById_Ljava_util_UUID);
			return cb_cancelWorkById_Ljava_util_UUID;
		}

		static void n_CancelWorkById_Ljava_util_UUID (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The UUID wrapper borrows the caller's reference rather than adopting it.
			var id = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_id, JniHandleOwnership.DoNotTransfer);
			__this.CancelWorkById (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']/method[@name='cancelWorkById' and count(parameter)=1]"
		[Register ("cancelWorkById", "(Ljava/util/UUID;)V", "GetCancelWorkById_Ljava_util_UUIDHandler")]
		public abstract void CancelWorkById (global::Java.Util.UUID id);

		static Delegate? cb_enqueue_Ljava_util_List;
#pragma warning disable 0169
		static Delegate GetEnqueue_Ljava_util_ListHandler ()
		{
			if (cb_enqueue_Ljava_util_List == null)
				cb_enqueue_Ljava_util_List = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Enqueue_Ljava_util_List);
			return cb_enqueue_Ljava_util_List;
		}

		static void n_Enqueue_Ljava_util_List (IntPtr jnienv, IntPtr native__this, IntPtr native_workRequests)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The list is typed as WorkRequest, not OneTimeWorkRequest as in BeginWith, so Enqueue
			// accepts any WorkRequest subclass.
			var workRequests = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.WorkRequest>.FromJniHandle (native_workRequests, JniHandleOwnership.DoNotTransfer);
			__this.Enqueue (workRequests);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager']/class[@name='WorkManager']/method[@name='enqueue' and count(parameter)=1]"
		[Register ("enqueue", "(Ljava/util/List;)V", "GetEnqueue_Ljava_util_ListHandler")]
		public abstract void Enqueue (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.WorkRequest> workRequests);

	}

	/// <summary>Wraps a Java object of a subclass that has no managed peer of its own.</summary>
	[global::Android.Runtime.Register ("com/drarebex/workmanager/WorkManager", DoNotGenerateAcw=true)]
	internal partial class WorkManagerInvoker : WorkManager {
		/// <summary>
		/// Used when Java hands back a WorkManager whose concrete class has no managed binding. The
		/// overrides below forward each call to Java.
		/// </summary>
		public WorkManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType reports WorkManagerInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/workmanager/WorkManager", typeof (WorkManagerInvoker));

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

		[Register ("beginUniqueWork", "(Ljava/lang/String;Lcom/drarebex/workmanager/datatypes/ExistingWorkPolicy;Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetBeginUniqueWork_Ljava_lang_String_Lcom_drarebex_workmanager_datatypes_ExistingWorkPolicy_Ljava_util_ListHandler")]
		public override unsafe global::Com.Drarebex.Workmanager.WorkContinuation BeginUniqueWork (string uniqueWorkName, global::Com.Drarebex.Workmanager.Datatypes.ExistingWorkPolicy existingWorkPolicy, global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest> work)
		{
			// Name plus JNI signature. A mismatch with the Java method shows up only when the call
			// runs.
			const string __id = "beginUniqueWork.(Ljava/lang/String;Lcom/drarebex/workmanager/datatypes/ExistingWorkPolicy;Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;";
			// NewString makes a local reference that this method owns and deletes in finally.
			IntPtr native_uniqueWorkName = JNIEnv.NewString (uniqueWorkName);
			IntPtr native_work = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest>.ToLocalJniHandle (work);
			try {
				// Three slots in the order the signature fixes: name, policy, list. Swapping them
				// passes the wrong types to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_uniqueWorkName);
				// A null policy is passed as a null Java reference. Otherwise the wrapper's own
				// handle is borrowed, so it is kept alive rather than deleted.
				__args [1] = new JniArgumentValue ((existingWorkPolicy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) existingWorkPolicy).Handle);
				__args [2] = new JniArgumentValue (native_work);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef: the returned continuation wrapper takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only what was created above. Both local references are deleted, while the
				// borrowed policy handle and the list are only kept reachable until here.
				JNIEnv.DeleteLocalRef (native_uniqueWorkName);
				global::System.GC.KeepAlive (existingWorkPolicy);
				JNIEnv.DeleteLocalRef (native_work);
				global::System.GC.KeepAlive (work);
			}
		}

		[Register ("beginWith", "(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;", "GetBeginWith_Ljava_util_ListHandler")]
		public override unsafe global::Com.Drarebex.Workmanager.WorkContinuation BeginWith (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest> work)
		{
			const string __id = "beginWith.(Ljava/util/List;)Lcom/drarebex/workmanager/WorkContinuation;";
			// Local list reference for the call, deleted in finally even if Java throws.
			IntPtr native_work = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.OneTimeWorkRequest>.ToLocalJniHandle (work);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_work);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Workmanager.WorkContinuation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_work);
				// Keeps work reachable until Java has returned from beginWith.
				global::System.GC.KeepAlive (work);
			}
		}

		[Register ("cancelAllWork", "()V", "GetCancelAllWorkHandler")]
		public override unsafe void CancelAllWork ()
		{
			const string __id = "cancelAllWork.()V";
			// Takes no arguments, so null is passed for the argument block.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("cancelAllWorkByTag", "(Ljava/lang/String;)V", "GetCancelAllWorkByTag_Ljava_lang_StringHandler")]
		public override unsafe void CancelAllWorkByTag (string tag)
		{
			const string __id = "cancelAllWorkByTag.(Ljava/lang/String;)V";
			// Local string reference, owned here and deleted in finally.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Runs on every path, so the local reference table does not fill up across
				// repeated calls.
				JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		[Register ("cancelUniqueWork", "(Ljava/lang/String;)V", "GetCancelUniqueWork_Ljava_lang_StringHandler")]
		public override unsafe void CancelUniqueWork (string uniqueWorkName)
		{
			const string __id = "cancelUniqueWork.(Ljava/lang/String;)V";
			// As in CancelAllWorkByTag, this is a local string reference released in finally.
			IntPtr native_uniqueWorkName = JNIEnv.NewString (uniqueWorkName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uniqueWorkName);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_uniqueWorkName);
			}
		}

		[Register ("cancelWorkById", "(Ljava/util/UUID;)V", "GetCancelWorkById_Ljava_util_UUIDHandler")]
		public override unsafe void CancelWorkById (global::Java.Util.UUID id)
		{
			const string __id = "cancelWorkById.(Ljava/util/UUID;)V";
			// No local reference is created here: the handle is borrowed from id, so the finally
			// block only keeps id reachable during the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null id is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((id == null) ? IntPtr.Zero : ((global::Java.Lang.Object) id).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (id);
			}
		}

		[Register ("enqueue", "(Ljava/util/List;)V", "GetEnqueue_Ljava_util_ListHandler")]
		public override unsafe void Enqueue (global::System.Collections.Generic.IList<global::Com.Drarebex.Workmanager.WorkRequest> workRequests)
		{
			const string __id = "enqueue.(Ljava/util/List;)V";
			// workRequests becomes a local Java list reference, freed in finally after the call
			// returns.
			IntPtr native_workRequests = global::Android.Runtime.JavaList<global::Com.Drarebex.Workmanager.WorkRequest>.ToLocalJniHandle (workRequests);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_workRequests);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_workRequests);
				// Keeps the managed list reachable until the call has returned.
				global::System.GC.KeepAlive (workRequests);
			}
		}

	}
}
