using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Realtime {

	/// <summary>
	/// Java constants interface; its constants live in RealtimeConstants, its invoker beside it.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.realtime']/interface[@name='RealtimeConstants']"
	[Register ("com/galritec/android/realtime/RealtimeConstants", "", "Com.Galritec.Android.Realtime.IRealtimeConstantsInvoker")]
	public partial interface IRealtimeConstants : IJavaObject, IJavaPeerable {
	}
}
