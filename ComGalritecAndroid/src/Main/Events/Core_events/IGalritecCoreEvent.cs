using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Events.Core_events {

	/// <summary>
	/// Marks the SDK's own events (user id, email, page visit, user agent).
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.events.core_events']/interface[@name='GalritecCoreEvent']"
	[Register ("com/galritec/android/main/events/core_events/GalritecCoreEvent", DoNotGenerateAcw=true)]
	public partial interface IGalritecCoreEvent : IJavaObject, IJavaPeerable {
	}
}
