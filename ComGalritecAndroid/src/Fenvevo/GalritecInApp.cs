/*
 * Exposes a Java in-app inbox object to .NET through JNI, and lets managed subclasses and handler
 * implementations be called back from Java. Each Java method has a managed virtual member that
 * packs its arguments into JNI values and invokes the Java method through the shared _members
 * table, using a key made of the method name and JNI signature. Paired static n_ callbacks, handed
 * out once through cached delegates, carry calls the other way: they turn raw handles into managed
 * peers and call the managed override. Two invoker classes wrap Java objects that implement the
 * nested handler interfaces, and a sealed enum wrapper reads the presentation results from Java
 * static fields. Returned local references are owned by the wrapper built from them, while handles
 * arriving from Java are only borrowed.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Fenvevo
{
    /// <summary>
    /// Binds this managed type to the Java class of the same path; DoNotGenerateAcw means the Java
    /// class already exists, so no Java callable wrapper is produced for this type itself.
    /// </summary>
    [global::Android.Runtime.Register("com/galritec/android/fenvevo/GalritecInApp", DoNotGenerateAcw=true)]
    public class GalritecInApp : global::Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI class handle of the wrapped Java class, read from _members so that every member
        /// of this type resolves against the same class reference.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object machinery the table it uses to look up this type's Java
        /// methods and fields.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base class which Java class and managed type
        /// this wrapper binds, so that calls made on a managed subclass can be told apart from
        /// calls on this type itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
        /// takes over javaReference (TransferLocalRef) or only borrows it (DoNotTransfer).
        /// </summary>
        protected GalritecInApp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of getInboxItems; it stays null until the
        /// runtime first asks for the handler.
        /// </summary>
        static Delegate cb_getInboxItems;

        /// <summary>
        /// Connector named in the Register attribute on InboxItems. The runtime calls it when it
        /// registers native methods for a managed subclass, and the null check means the wrapped
        /// delegate is built once and then reused.
        /// </summary>
        static Delegate GetGetInboxItemsHandler ()
        {
            if (cb_getInboxItems == null)
                cb_getInboxItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInboxItems);
            return cb_getInboxItems;
        }

        /// <summary>
        /// Runs when Java calls getInboxItems on an object whose managed subclass overrides
        /// InboxItems. The peer is resolved without taking ownership of the borrowed handle, the
        /// overridden list is read, and ToLocalJniHandle turns it into a new Java list local
        /// reference returned to the caller.
        /// </summary>
        static IntPtr n_GetInboxItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<global::Com.Galritec.Android.Fenvevo.InAppInboxItem>.ToLocalJniHandle (__this.InboxItems);
        }

        /// <summary>
        /// Reads the inbox from Java. The call yields a local reference, and FromJniHandle with
        /// TransferLocalRef wraps it as a list of InAppInboxItem and takes over deleting that
        /// reference.
        /// </summary>
        unsafe public virtual global::System.Collections.Generic.IList<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> InboxItems {
            [Register ("getInboxItems", "()Ljava/util/List;", "GetGetInboxItemsHandler")]
            get {
                // The key joins the Java method name and JNI signature with a dot; both halves
                // must match the Java declaration exactly, or the lookup in _members fails at run
                // time.
                const string __id = "getInboxItems.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.JavaList<global::Com.Galritec.Android.Fenvevo.InAppInboxItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static accessor backed by Java's static getInstance, so no target object is passed and
        /// the result's local reference passes to the wrapper. The empty connector in the Register
        /// attribute means no Java-to-managed path exists for it.
        /// </summary>
        public static unsafe global::Com.Galritec.Android.Fenvevo.GalritecInApp Instance {
            [Register ("getInstance", "()Lcom/galritec/android/fenvevo/GalritecInApp;", "")]
            get {
                const string __id = "getInstance.()Lcom/galritec/android/fenvevo/GalritecInApp;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Cached delegate for the deleteMessageFromInbox callback, filled on first request by the
        /// connector below.
        /// </summary>
        static Delegate cb_deleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_;

        static Delegate GetDeleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_Handler ()
        {
            if (cb_deleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_ == null)
                cb_deleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_);
            return cb_deleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_;
        }

        /// <summary>
        /// Java-to-managed path for deleteMessageFromInbox: both the target and the item handle are
        /// borrowed, a Java null item arrives as a managed null, and the override's bool goes back
        /// to Java as the jboolean result.
        /// </summary>
        static bool n_DeleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galritec.Android.Fenvevo.InAppInboxItem? item = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.DeleteMessageFromInbox (item);
            return __ret;
        }

        /// <summary>
        /// Passes the item to Java's deleteMessageFromInbox and returns Java's boolean result
        /// unchanged.
        /// </summary>
        [global::Android.Runtime.Register ("deleteMessageFromInbox", "(Lcom/galritec/android/fenvevo/InAppInboxItem;)Z", "GetDeleteMessageFromInbox_Lcom_galritec_android_fenvevo_InAppInboxItem_Handler")]
        unsafe public virtual bool DeleteMessageFromInbox (global::Com.Galritec.Android.Fenvevo.InAppInboxItem? item)
        {
            const string __id = "deleteMessageFromInbox.(Lcom/galritec/android/fenvevo/InAppInboxItem;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null item becomes IntPtr.Zero, which Java receives as a null reference;
                // otherwise the cast to Java.Lang.Object reaches the wrapper's raw handle.
                __args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Only the raw handle went to Java, so KeepAlive keeps the item wrapper reachable
                // until the call has returned; without it the wrapper could be collected and its
                // handle released mid-call. The finally block does this even when Java throws.
                GC.KeepAlive (item);
            }
        }

        /// <summary>
        /// Cached delegate for the getInboxSummaryAsync callback; built once by the connector
        /// below.
        /// </summary>
        static Delegate cb_getInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_;

        /// <summary>
        /// Connector the runtime calls to obtain the native callback for getInboxSummaryAsync when
        /// a managed subclass overrides it.
        /// </summary>
        static Delegate GetGetInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_Handler ()
        {
            if (cb_getInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_ == null)
                cb_getInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_);
            return cb_getInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_;
        }

        /// <summary>
        /// Java-to-managed path: the handler handle is borrowed and resolved to whatever managed
        /// object wraps it, either a managed implementation or an IInAppInboxSummaryHandlerInvoker
        /// around a Java-only handler.
        /// </summary>
        static void n_GetInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inboxSummaryHandler)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxSummaryHandler? inboxSummaryHandler = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxSummaryHandler> (native_inboxSummaryHandler, JniHandleOwnership.DoNotTransfer);
            __this.GetInboxSummaryAsync (inboxSummaryHandler!);
        }

        /// <summary>
        /// Hands the handler to Java's getInboxSummaryAsync and returns nothing. A managed handler
        /// is reached from Java through the Run connector on IInAppInboxSummaryHandlerInvoker,
        /// which the interface's Register attribute names.
        /// </summary>
        [global::Android.Runtime.Register ("getInboxSummaryAsync", "(Lcom/galritec/android/fenvevo/GalritecInApp$InAppInboxSummaryHandler;)V", "GetGetInboxSummaryAsync_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxSummaryHandler_Handler")]
        unsafe public virtual void GetInboxSummaryAsync (global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxSummaryHandler? inboxSummaryHandler)
        {
            const string __id = "getInboxSummaryAsync.(Lcom/galritec/android/fenvevo/GalritecInApp$InAppInboxSummaryHandler;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((inboxSummaryHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxSummaryHandler).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the handler wrapper alive until the Java call has returned, because only
                // its raw handle was passed.
                GC.KeepAlive (inboxSummaryHandler);
            }
        }

        /// <summary>
        /// Cached delegate for the markAllInboxItemsAsRead callback.
        /// </summary>
        static Delegate cb_markAllInboxItemsAsRead;

        static Delegate GetMarkAllInboxItemsAsReadHandler ()
        {
            if (cb_markAllInboxItemsAsRead == null)
                cb_markAllInboxItemsAsRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_MarkAllInboxItemsAsRead);
            return cb_markAllInboxItemsAsRead;
        }

        /// <summary>
        /// Java-to-managed path for markAllInboxItemsAsRead: resolves the borrowed peer and returns
        /// the override's result to Java.
        /// </summary>
        static bool n_MarkAllInboxItemsAsRead (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.MarkAllInboxItemsAsRead ();
            return __ret;
        }

        /// <summary>
        /// Calls Java's markAllInboxItemsAsRead and returns its boolean. Because there are no
        /// arguments, a null argument pointer is passed and there is nothing to keep alive, so no
        /// try/finally is needed.
        /// </summary>
        [global::Android.Runtime.Register ("markAllInboxItemsAsRead", "()Z", "GetMarkAllInboxItemsAsReadHandler")]
        unsafe public virtual bool MarkAllInboxItemsAsRead ()
        {
            const string __id = "markAllInboxItemsAsRead.()Z";
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Cached delegate for the markAsRead callback.
        /// </summary>
        static Delegate cb_markAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_;

        static Delegate GetMarkAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_Handler ()
        {
            if (cb_markAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_ == null)
                cb_markAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_MarkAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_);
            return cb_markAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_;
        }

        /// <summary>
        /// Java-to-managed path for markAsRead; the item handle is borrowed and a Java null arrives
        /// as null.
        /// </summary>
        static bool n_MarkAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galritec.Android.Fenvevo.InAppInboxItem? item = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.MarkAsRead (item);
            return __ret;
        }

        /// <summary>
        /// Passes the item to Java's markAsRead and returns the Java boolean; a null item is sent
        /// as a Java null.
        /// </summary>
        [global::Android.Runtime.Register ("markAsRead", "(Lcom/galritec/android/fenvevo/InAppInboxItem;)Z", "GetMarkAsRead_Lcom_galritec_android_fenvevo_InAppInboxItem_Handler")]
        unsafe public virtual bool MarkAsRead (global::Com.Galritec.Android.Fenvevo.InAppInboxItem? item)
        {
            const string __id = "markAsRead.(Lcom/galritec/android/fenvevo/InAppInboxItem;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Holds the item wrapper until Java has finished with its handle.
                GC.KeepAlive (item);
            }
        }

        /// <summary>
        /// Cached delegate for the presentInboxMessage callback.
        /// </summary>
        static Delegate cb_presentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_;

        static Delegate GetPresentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_Handler ()
        {
            if (cb_presentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_ == null)
                cb_presentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PresentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_);
            return cb_presentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_;
        }

        /// <summary>
        /// Java-to-managed path for presentInboxMessage. The override returns an enum wrapper, and
        /// ToLocalJniHandle gives the Java caller a new local reference to the underlying Java
        /// constant.
        /// </summary>
        static IntPtr n_PresentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galritec.Android.Fenvevo.InAppInboxItem? item = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxItem> (native_item, JniHandleOwnership.DoNotTransfer);
            global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult __ret = __this.PresentInboxMessage (item);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        /// <summary>
        /// Asks Java to present the given item and returns one of the
        /// InboxMessagePresentationResult constants, for example Presented or Failed, as reported
        /// by the Java side.
        /// </summary>
        [global::Android.Runtime.Register ("presentInboxMessage", "(Lcom/galritec/android/fenvevo/InAppInboxItem;)Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;", "GetPresentInboxMessage_Lcom_galritec_android_fenvevo_InAppInboxItem_Handler")]
        unsafe public virtual global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult PresentInboxMessage (global::Com.Galritec.Android.Fenvevo.InAppInboxItem? item)
        {
            const string __id = "presentInboxMessage.(Lcom/galritec/android/fenvevo/InAppInboxItem;)Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned local reference is taken over by the enum wrapper through
                // TransferLocalRef.
                return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                GC.KeepAlive (item);
            }
        }

        /// <summary>
        /// Cached delegate for the setDeepLinkHandler callback.
        /// </summary>
        static Delegate cb_setDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_;

        static Delegate GetSetDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_Handler ()
        {
            if (cb_setDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_ == null)
                cb_setDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_);
            return cb_setDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_;
        }

        /// <summary>
        /// Java-to-managed path for setDeepLinkHandler; the handler handle is borrowed and resolved
        /// to its managed peer.
        /// </summary>
        static void n_SetDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galritec.Android.Fenvevo.IInAppDeepLinkHandlerInterface? handler = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.IInAppDeepLinkHandlerInterface> (native_handler, JniHandleOwnership.DoNotTransfer);
            __this.SetDeepLinkHandler (handler!);
        }

        /// <summary>
        /// Registers the deep-link handler with the Java object; passing null sends a Java null,
        /// and what Java does with it is decided on that side.
        /// </summary>
        [global::Android.Runtime.Register ("setDeepLinkHandler", "(Lcom/galritec/android/fenvevo/InAppDeepLinkHandlerInterface;)V", "GetSetDeepLinkHandler_Lcom_galritec_android_fenvevo_InAppDeepLinkHandlerInterface_Handler")]
        unsafe public virtual void SetDeepLinkHandler (global::Com.Galritec.Android.Fenvevo.IInAppDeepLinkHandlerInterface? handler)
        {
            const string __id = "setDeepLinkHandler.(Lcom/galritec/android/fenvevo/InAppDeepLinkHandlerInterface;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the handler wrapper reachable until Java has received its handle.
                GC.KeepAlive (handler);
            }
        }

        /// <summary>
        /// Cached delegate for the setDisplayMode callback.
        /// </summary>
        static Delegate cb_setDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_;

        static Delegate GetSetDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_Handler ()
        {
            if (cb_setDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_ == null)
                cb_setDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_);
            return cb_setDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_;
        }

        /// <summary>
        /// Java-to-managed path for setDisplayMode; the mode handle is borrowed and wrapped as the
        /// managed InAppDisplayMode peer.
        /// </summary>
        static void n_SetDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galritec.Android.GalritecConfig.InAppDisplayMode? mode = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.GalritecConfig.InAppDisplayMode> (native_mode, JniHandleOwnership.DoNotTransfer);
            __this.SetDisplayMode (mode!);
        }

        /// <summary>
        /// Passes the display mode, a Java enum nested in a config class of another namespace, to
        /// Java's setDisplayMode; null is sent as a Java null.
        /// </summary>
        [global::Android.Runtime.Register ("setDisplayMode", "(Lcom/galritec/android/GalritecConfig$InAppDisplayMode;)V", "GetSetDisplayMode_Lcom_galritec_android_GalritecConfig_InAppDisplayMode_Handler")]
        unsafe public virtual void SetDisplayMode (global::Com.Galritec.Android.GalritecConfig.InAppDisplayMode? mode)
        {
            const string __id = "setDisplayMode.(Lcom/galritec/android/GalritecConfig$InAppDisplayMode;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the mode wrapper until the Java call completes.
                GC.KeepAlive (mode);
            }
        }

        /// <summary>
        /// Cached delegate for the setOnInboxUpdated callback.
        /// </summary>
        static Delegate cb_setOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_;

        static Delegate GetSetOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_Handler ()
        {
            if (cb_setOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_ == null)
                cb_setOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_);
            return cb_setOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_;
        }

        /// <summary>
        /// Java-to-managed path for setOnInboxUpdated; the borrowed handler handle resolves to a
        /// managed implementation or an IInAppInboxUpdatedHandlerInvoker.
        /// </summary>
        static void n_SetOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inboxUpdatedHandler)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxUpdatedHandler? inboxUpdatedHandler = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxUpdatedHandler> (native_inboxUpdatedHandler, JniHandleOwnership.DoNotTransfer);
            __this.SetOnInboxUpdated (inboxUpdatedHandler!);
        }

        /// <summary>
        /// Hands Java the handler for inbox updates. A managed implementation is called from Java
        /// through GetRunHandler on IInAppInboxUpdatedHandlerInvoker, as named in the interface's
        /// Register attribute.
        /// </summary>
        [global::Android.Runtime.Register ("setOnInboxUpdated", "(Lcom/galritec/android/fenvevo/GalritecInApp$InAppInboxUpdatedHandler;)V", "GetSetOnInboxUpdated_Lcom_galritec_android_fenvevo_GalritecInApp_InAppInboxUpdatedHandler_Handler")]
        unsafe public virtual void SetOnInboxUpdated (global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxUpdatedHandler? inboxUpdatedHandler)
        {
            const string __id = "setOnInboxUpdated.(Lcom/galritec/android/fenvevo/GalritecInApp$InAppInboxUpdatedHandler;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((inboxUpdatedHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxUpdatedHandler).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the handler wrapper reachable while only its raw handle is in Java's
                // hands.
                GC.KeepAlive (inboxUpdatedHandler);
            }
        }

        /// <summary>
        /// Cached delegate for the updateConsentForUser callback.
        /// </summary>
        static Delegate cb_updateConsentForUser_Z;

        static Delegate GetUpdateConsentForUser_ZHandler ()
        {
            if (cb_updateConsentForUser_Z == null)
                cb_updateConsentForUser_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_UpdateConsentForUser_Z);
            return cb_updateConsentForUser_Z;
        }

        /// <summary>
        /// Java-to-managed path; the jboolean arrives already as a bool, so only the peer needs
        /// resolving.
        /// </summary>
        static void n_UpdateConsentForUser_Z (IntPtr jnienv, IntPtr native__this, bool consentGiven)
        {
            global::Com.Galritec.Android.Fenvevo.GalritecInApp __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateConsentForUser (consentGiven);
        }

        /// <summary>
        /// Sends the consent flag to Java's updateConsentForUser. A bool is a JNI primitive, so it
        /// is packed directly and there is no wrapper to keep alive or try/finally to run.
        /// </summary>
        [global::Android.Runtime.Register ("updateConsentForUser", "(Z)V", "GetUpdateConsentForUser_ZHandler")]
        unsafe public virtual void UpdateConsentForUser (bool consentGiven)
        {
            const string __id = "updateConsentForUser.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (consentGiven);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Peer-members table binding the Java class path to this managed type; every member call,
        /// class handle and threshold above goes through it, and the method keys are resolved
        /// against this class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/GalritecInApp", typeof (GalritecInApp));

        /// <summary>
        /// Wraps a Java object that implements the summary-handler interface so managed code can
        /// call its run method.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/fenvevo/GalritecInApp$InAppInboxSummaryHandler", DoNotGenerateAcw=true)]
        internal class IInAppInboxSummaryHandlerInvoker : global::Java.Lang.Object, IInAppInboxSummaryHandler {
            /// <summary>
            /// Per-instance global reference to the wrapped object's own runtime class, not the
            /// interface, so method lookups in Run resolve against the concrete class.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Class handle of the Java interface itself, used only by Validate for the instance-of
            /// check.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the object's runtime class rather than the interface class as this wrapper's
            /// threshold class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Hides the base GetObject so callers get the peer typed as the handler interface; it
            /// defers entirely to the base lookup.
            /// </summary>
            public static new IInAppInboxSummaryHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IInAppInboxSummaryHandler> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor takes the handle, so an object that does not
            /// implement the Java interface is rejected with an InvalidCastException naming its
            /// actual Java class before any wrapper exists.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.galritec.android.fenvevo.GalritecInApp.InAppInboxSummaryHandler'.");
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once and zeroes it, so a second Dispose skips the
            /// deletion; the base class then releases the object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// GetObjectClass yields a local reference that is only valid in the current JNI frame,
            /// so it is promoted to a global one for later Run calls and the local reference is
            /// deleted straight away.
            /// </summary>
            public IInAppInboxSummaryHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for the Java-to-managed run callback of managed summary handlers.
            /// </summary>
            static Delegate cb_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_;

            /// <summary>
            /// Connector that the interface's Register attribute names with its type and assembly;
            /// the runtime calls it to register run for a managed implementation, building the
            /// delegate only on first use.
            /// </summary>
            static Delegate GetRun_Lcom_galritec_android_fenvevo_InAppInboxSummary_Handler ()
            {
                if (cb_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_ == null)
                    cb_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Run_Lcom_galritec_android_fenvevo_InAppInboxSummary_);
                return cb_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_;
            }

            /// <summary>
            /// Runs when Java calls run on a managed handler implementation: resolves the borrowed
            /// target and summary handles and forwards the summary, which arrives as null if Java
            /// passed null.
            /// </summary>
            static void n_Run_Lcom_galritec_android_fenvevo_InAppInboxSummary_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxSummaryHandler __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxSummaryHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Galritec.Android.Fenvevo.InAppInboxSummary? p0 = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.InAppInboxSummary> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Run (p0!);
            }

            /// <summary>
            /// Method ID for run, cached per instance; zero until the first Run call looks it up on
            /// class_ref.
            /// </summary>
            IntPtr id_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_;
            /// <summary>
            /// Calls run on the wrapped Java object with the summary's handle, or a Java null when
            /// p0 is null, using the raw JNIEnv call path with the cached method ID.
            /// </summary>
            public unsafe void Run (global::Com.Galritec.Android.Fenvevo.InAppInboxSummary? p0)
            {
                if (id_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_ == IntPtr.Zero)
                    id_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_ = JNIEnv.GetMethodID (class_ref, "run", "(Lcom/galritec/android/fenvevo/InAppInboxSummary;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_run_Lcom_galritec_android_fenvevo_InAppInboxSummary_, __args);
            }

            /// <summary>
            /// Peer-members table binding the interface's Java path to this invoker type;
            /// java_class_ref and the threshold type are read from it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/GalritecInApp$InAppInboxSummaryHandler", typeof (IInAppInboxSummaryHandlerInvoker));
        }

        /// <summary>
        /// Wraps a Java object that implements the inbox-updated interface, whose only method is a
        /// run taking no arguments.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/fenvevo/GalritecInApp$InAppInboxUpdatedHandler", DoNotGenerateAcw=true)]
        internal class IInAppInboxUpdatedHandlerInvoker : global::Java.Lang.Object, IInAppInboxUpdatedHandler {
            /// <summary>
            /// Global reference to the wrapped object's runtime class, created in the constructor
            /// and freed in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Interface class used by Validate to check incoming handles.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Threshold is the concrete runtime class, matching the class used for the run lookup.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the peer for a handle typed as the inbox-updated interface, using the base
            /// lookup.
            /// </summary>
            public static new IInAppInboxUpdatedHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IInAppInboxUpdatedHandler> (handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException with the actual Java class name when the handle does not
            /// implement the interface; it runs ahead of the base constructor.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.galritec.android.fenvevo.GalritecInApp.InAppInboxUpdatedHandler'.");
                return handle;
            }

            /// <summary>
            /// Releases the class global reference at most once, because the zeroed field makes
            /// later calls skip the delete, then lets the base release the object.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Keeps a global reference to the object's class, since the local one from
            /// GetObjectClass does not outlive the current JNI frame; the local reference is
            /// deleted once copied.
            /// </summary>
            public IInAppInboxUpdatedHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for the Java-to-managed run callback of managed inbox-updated
            /// handlers.
            /// </summary>
            static Delegate cb_run;
#pragma warning disable 0169
            /// <summary>
            /// Connector named in the interface's Register attribute; it creates the delegate once
            /// and reuses it.
            /// </summary>
            static Delegate GetRunHandler ()
            {
                if (cb_run == null)
                    cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
                return cb_run;
            }

            /// <summary>
            /// Runs when Java calls run on a managed inbox-updated handler; it resolves the
            /// borrowed target and calls its Run.
            /// </summary>
            static void n_Run (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxUpdatedHandler __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.IInAppInboxUpdatedHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Run ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for the no-argument run, looked up on first use and reused.
            /// </summary>
            IntPtr id_run;
            /// <summary>
            /// Calls run on the wrapped Java object; with no arguments no argument array is built.
            /// </summary>
            public unsafe void Run ()
            {
                if (id_run == IntPtr.Zero)
                    id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_run);
            }

            /// <summary>
            /// Peer-members table for the inbox-updated interface and this invoker type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/GalritecInApp$InAppInboxUpdatedHandler", typeof (IInAppInboxUpdatedHandlerInvoker));
        }
        /// <summary>
        /// The third Register argument names the invoker the runtime instantiates when a Java
        /// object implementing this interface has no managed peer yet.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/fenvevo/GalritecInApp$InAppInboxSummaryHandler", "", "Com.Galritec.Android.Fenvevo.GalritecInApp/IInAppInboxSummaryHandlerInvoker")]
        public interface IInAppInboxSummaryHandler : IJavaObject, IDisposable, IJavaPeerable
        {

            /// <summary>
            /// The connector string includes the invoker type and its assembly because the handler
            /// method lives on the invoker, not on the interface.
            /// </summary>
            [global::Android.Runtime.Register ("run", "(Lcom/galritec/android/fenvevo/InAppInboxSummary;)V", "GetRun_Lcom_galritec_android_fenvevo_InAppInboxSummary_Handler:Com.Galritec.Android.Fenvevo.GalritecInApp/IInAppInboxSummaryHandlerInvoker, GarvoNia.Android.Wrapper")]
            void Run (global::Com.Galritec.Android.Fenvevo.InAppInboxSummary? p0);
        }

        /// <summary>
        /// Extends IRunnable, so a handler can also be used where a Java Runnable is expected.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/fenvevo/GalritecInApp$InAppInboxUpdatedHandler", "", "Com.Galritec.Android.Fenvevo.GalritecInApp/IInAppInboxUpdatedHandlerInvoker")]
        public interface IInAppInboxUpdatedHandler : global::Java.Lang.IRunnable, IJavaObject, IDisposable, IJavaPeerable
        {

            /// <summary>
            /// Redeclared with new so this interface's run carries its own Register connector on
            /// the invoker.
            /// </summary>
            [global::Android.Runtime.Register ("run", "()V", "GetRunHandler:Com.Galritec.Android.Fenvevo.GalritecInApp/IInAppInboxUpdatedHandlerInvoker, GarvoNia.Android.Wrapper")]
            new void Run ();
        }
        /// <summary>
        /// Wraps a Java enum; its constants are fetched from Java static fields rather than held as
        /// managed values.
        /// </summary>
        [global::Android.Runtime.Register ("com/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult", DoNotGenerateAcw=true)]
        public sealed class InboxMessagePresentationResult : global::Java.Lang.Enum {
            /// <summary>
            /// Each read fetches the Java static field FAILED, keyed by field name and type
            /// descriptor, and wraps the returned local reference, which the wrapper then owns.
            /// </summary>
            [global::Android.Runtime.Register ("FAILED")]
            public static global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult Failed {
                get {
                    const string __id = "FAILED.Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;";
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// Reads the FAILED_EXPIRED constant from its Java static field on each access.
            /// </summary>
            [global::Android.Runtime.Register ("FAILED_EXPIRED")]
            public static global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult FailedExpired {
                get {
                    const string __id = "FAILED_EXPIRED.Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;";
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// Reads the PAUSED constant from its Java static field on each access.
            /// </summary>
            [global::Android.Runtime.Register ("PAUSED")]
            public static global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult Paused {
                get {
                    const string __id = "PAUSED.Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;";
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// Reads the PRESENTED constant from its Java static field on each access.
            /// </summary>
            [global::Android.Runtime.Register ("PRESENTED")]
            public static global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult Presented {
                get {
                    const string __id = "PRESENTED.Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;";
                    var __rm = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// Hides the base class_ref so code inside this type gets the enum's own Java class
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

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so managed callers cannot create new constants; existing Java constants
            /// are wrapped through it.
            /// </summary>
            internal InboxMessagePresentationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (
                javaReference, transfer)
            {}

            /// <summary>
            /// Calls Java's static valueOf, which matches the exact constant name: "PRESENTED"
            /// yields Presented, while "Presented" makes Java throw for an unknown name.
            /// </summary>
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;", "")]
            public static unsafe global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult? ValueOf (string? name)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;";
                // NewString creates a Java string local reference that the finally block below
                // deletes, whether valueOf succeeds or throws.
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            /// <summary>
            /// Calls Java's static values, which returns every constant in declaration order, and
            /// converts the Java array into a managed array of wrappers.
            /// </summary>
            [global::Android.Runtime.Register ("values", "()[Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;", "")]
            public static unsafe global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult?[] Values ()
            {
                const string __id = "values.()[Lcom/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // GetArray with TransferLocalRef takes over the Java array's local reference while
                // it builds the managed copy.
                return (global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult?[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galritec.Android.Fenvevo.GalritecInApp.InboxMessagePresentationResult))!;
            }

            /// <summary>
            /// Peer-members table for the enum class; every constant getter and static method above
            /// resolves through it.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/fenvevo/GalritecInApp$InboxMessagePresentationResult", typeof (GalritecInApp.InboxMessagePresentationResult));
        }

    }
}
