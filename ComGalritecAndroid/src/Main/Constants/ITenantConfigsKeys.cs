using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Constants {

	/// <summary>
	/// Java constants interface; its constants live in TenantConfigsKeys, its invoker beside it.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.constants']/interface[@name='TenantConfigsKeys']"
	[Register ("com/galritec/android/main/constants/TenantConfigsKeys", "", "Com.Galritec.Android.Main.Constants.ITenantConfigsKeysInvoker")]
	public partial interface ITenantConfigsKeys : IJavaObject, IJavaPeerable {
	}
}
