using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Optistream {

	/// <summary>
	/// Storage of the events waiting to be sent to Optistream: OptistreamDbHelper keeps them in
	/// SQLite; the invoker (IOptistreamPersistanceAdapterInvoker.cs) wraps a Java implementation.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.optistream']/interface[@name='OptistreamPersistanceAdapter']"
	[Register ("com/galritec/android/optistream/OptistreamPersistanceAdapter", "", "Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapterInvoker")]
	public partial interface IOptistreamPersistanceAdapter : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/interface[@name='OptistreamPersistanceAdapter']/method[@name='getFirstEvents' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFirstEvents", "(I)Lcom/galritec/android/optistream/OptistreamPersistanceAdapter$EventsBulk;", "GetGetFirstEvents_IHandler:Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapterInvoker, GarvoNia.Android.Wrapper")]
		global::Com.Galritec.Android.Optistream.OptistreamPersistanceAdapterEventsBulk? GetFirstEvents (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/interface[@name='OptistreamPersistanceAdapter']/method[@name='insertEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("insertEvent", "(Ljava/lang/String;)Z", "GetInsertEvent_Ljava_lang_String_Handler:Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapterInvoker, GarvoNia.Android.Wrapper")]
		bool InsertEvent (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galritec.android.optistream']/interface[@name='OptistreamPersistanceAdapter']/method[@name='removeEvents' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeEvents", "(Ljava/lang/String;)V", "GetRemoveEvents_Ljava_lang_String_Handler:Com.Galritec.Android.Optistream.IOptistreamPersistanceAdapterInvoker, GarvoNia.Android.Wrapper")]
		void RemoveEvents (string? p0);
	}
}
