using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Optistream {

	/// <summary>
	/// Java constants interface; its constants live in OptitrackConstants, its invoker in
	/// IOptitrackConstantsInvoker.cs.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.optistream']/interface[@name='OptitrackConstants']"
	[Register ("com/galritec/android/optistream/OptitrackConstants", "", "Com.Galritec.Android.Optistream.IOptitrackConstantsInvoker")]
	public partial interface IOptitrackConstants : IJavaObject, IJavaPeerable {
	}
}
