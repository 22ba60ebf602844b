/*
 * Managed peer of the Java class OptistreamDbHelper, a SQLiteOpenHelper that also implements the
 * persistence adapter interface. Each public method packs its arguments into a stack-allocated
 * JniArgumentValue array and calls the Java method through _members, keyed by a "name.signature"
 * id. The static n_ methods take calls arriving from Java, find the managed OptistreamDbHelper
 * behind the native handle and forward to the virtual managed method, so a managed override is the
 * one that runs. Java strings made for arguments are local references deleted in finally blocks.
 * Object arguments are held with GC.KeepAlive until the Java call returns.
 */
using System;
using Android.Runtime;

namespace Com.Galritec.Android.Optistream {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamDbHelper']"
	[global::Android.Runtime.Register ("com/galritec/android/optistream/OptistreamDbHelper", DoNotGenerateAcw=true)]
	public partial class OptistreamDbHelper : global::Android.Database.Sqlite.SQLiteOpenHelper, global::Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapter {
		/// <summary>
		/// Unlike the invokers, which keep the runtime class of each instance, this is the Java
		/// class of OptistreamDbHelper itself, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Wraps a Java instance that already exists; the transfer value decides whether this peer
		/// takes ownership of javaReference.
		/// </summary>
		protected OptistreamDbHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamDbHelper']/constructor[@name='OptistreamDbHelper' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe OptistreamDbHelper (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound to this peer, so creating
			// another one would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Creation is split into two steps. SetHandle must run between them, so the new
				// Java object is tied to this peer before FinishCreateInstance completes
				// construction with the same argument array.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context from being collected while its raw handle sits in the argument
				// array, even if the constructor throws.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached callback delegate, built on the first request for the handler and shared
		/// afterwards.
		/// </summary>
		static Delegate? cb_getFirstEvents_I;
#pragma warning disable 0169
		static Delegate GetGetFirstEvents_IHandler ()
		{
			if (cb_getFirstEvents_I == null)
				cb_getFirstEvents_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetFirstEvents_I);
			return cb_getFirstEvents_I;
		}

		/// <summary>
		/// Resolves the peer without taking ownership of native__this and calls the virtual
		/// GetFirstEvents, so a subclass override answers Java; the result goes back as a local JNI
		/// handle.
		/// </summary>
		static IntPtr n_GetFirstEvents_I (IntPtr jnienv, IntPtr native__this, int numberOfEvents)
		{
			return JNIEnv.ToLocalJniHandle ((global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)).GetFirstEvents (numberOfEvents));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamDbHelper']/method[@name='getFirstEvents' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getFirstEvents", "(I)Lcom/galritec/android/optistream/OptistreamPersistanceAdapter$EventsBulk;", "GetGetFirstEvents_IHandler")]
		public virtual unsafe global::Com.Galritec.Android.Optistream.OptistreamPersistanceAdapterEventsBulk? GetFirstEvents (int numberOfEvents)
		{
			// The id joins the Java method name and its JNI signature with a dot, which is how
			// _members finds the method; it must match the Register attribute above.
			const string __id = "getFirstEvents.(I)Lcom/galritec/android/optistream/OptistreamPersistanceAdapter$EventsBulk;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (numberOfEvents);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The local reference returned by the call is handed to the wrapper with
			// TransferLocalRef; the result is nullable because Java may return null.
			return global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamPersistanceAdapterEventsBulk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_insertEvent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInsertEvent_Ljava_lang_String_Handler ()
		{
			if (cb_insertEvent_Ljava_lang_String_ == null)
				cb_insertEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_InsertEvent_Ljava_lang_String_);
			return cb_insertEvent_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string without releasing Java's reference, then returns the
		/// managed InsertEvent result to Java as the boolean.
		/// </summary>
		static bool n_InsertEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventJson)
		{
			global::Com.Galritec.Android.Optistream.OptistreamDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? eventJson = JNIEnv.GetString (native_eventJson, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InsertEvent (eventJson);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamDbHelper']/method[@name='insertEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("insertEvent", "(Ljava/lang/String;)Z", "GetInsertEvent_Ljava_lang_String_Handler")]
		public virtual unsafe bool InsertEvent (string? eventJson)
		{
			const string __id = "insertEvent.(Ljava/lang/String;)Z";

			// Made before the try, so the finally always deletes this local reference, even when
			// the Java call throws.
			IntPtr native_eventJson = JNIEnv.NewString (eventJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventJson);
				// The Java method's boolean result is passed straight back to the caller.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_eventJson);
			}
		}

		static Delegate? cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
#pragma warning disable 0169
		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		/// <summary>
		/// Both handles belong to the Java caller, so the peer and the SQLiteDatabase wrapper are
		/// fetched with DoNotTransfer before the managed OnCreate runs.
		/// </summary>
		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
		{
			global::Com.Galritec.Android.Optistream.OptistreamDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Database.Sqlite.SQLiteDatabase? db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (db);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamDbHelper']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.database.sqlite.SQLiteDatabase']]"
		[global::Android.Runtime.Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		public override unsafe void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase? db)
		{
			const string __id = "onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null db becomes a null JNI reference; otherwise the wrapper's handle is passed
				// without a new reference being made.
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps db reachable until the Java call has finished with its handle.
				global::System.GC.KeepAlive (db);
			}
		}

		static Delegate? cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
#pragma warning disable 0169
		static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler ()
		{
			if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
				cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
			return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		}

		/// <summary>
		/// Same path as OnCreate; the two version numbers arrive as plain ints and are passed on
		/// unchanged.
		/// </summary>
		static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II (IntPtr jnienv, IntPtr native__this, IntPtr native_db, int oldVersion, int newVersion)
		{
			global::Com.Galritec.Android.Optistream.OptistreamDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Database.Sqlite.SQLiteDatabase? db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgrade (db, oldVersion, newVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamDbHelper']/method[@name='onUpgrade' and count(parameter)=3 and parameter[1][@type='android.database.sqlite.SQLiteDatabase'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
		public override unsafe void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase? db, int oldVersion, int newVersion)
		{
			const string __id = "onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V";

			try {
				// The three slots follow the signature order, database then oldVersion then
				// newVersion; reordering them would pass the wrong values to Java's onUpgrade.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				__args [1] = new JniArgumentValue (oldVersion);
				__args [2] = new JniArgumentValue (newVersion);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps db alive until the upgrade call returns, whether or not it throws.
				global::System.GC.KeepAlive (db);
			}
		}

		static Delegate? cb_removeEvents_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveEvents_Ljava_lang_String_Handler ()
		{
			if (cb_removeEvents_Ljava_lang_String_ == null)
				cb_removeEvents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveEvents_Ljava_lang_String_);
			return cb_removeEvents_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts lastId to a managed string, which may be null, and forwards it; Java gets no
		/// return value.
		/// </summary>
		static void n_RemoveEvents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lastId)
		{
			global::Com.Galritec.Android.Optistream.OptistreamDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Galritec.Android.Optistream.OptistreamDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? lastId = JNIEnv.GetString (native_lastId, JniHandleOwnership.DoNotTransfer);
			__this.RemoveEvents (lastId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/class[@name='OptistreamDbHelper']/method[@name='removeEvents' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("removeEvents", "(Ljava/lang/String;)V", "GetRemoveEvents_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveEvents (string? lastId)
		{
			const string __id = "removeEvents.(Ljava/lang/String;)V";

			// Released in the finally below, so no local reference is left behind when the call
			// fails.
			IntPtr native_lastId = JNIEnv.NewString (lastId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lastId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_lastId);
			}
		}

		/// <summary>
		/// Binds every id string used above to the Java class OptistreamDbHelper and to this
		/// managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galritec/android/optistream/OptistreamDbHelper", typeof (OptistreamDbHelper));
	}
}
