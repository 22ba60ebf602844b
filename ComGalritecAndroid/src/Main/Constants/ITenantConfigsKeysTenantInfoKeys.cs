using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galritec.Android.Main.Constants {

	/// <summary>
	/// Java constants interface; its constants live in TenantConfigsKeysTenantInfoKeys, its invoker
	/// beside it.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.constants']/interface[@name='TenantConfigsKeys.TenantInfoKeys']"
	[Register ("com/galritec/android/main/constants/TenantConfigsKeys$TenantInfoKeys", "", "Com.Galritec.Android.Main.Constants.ITenantConfigsKeysTenantInfoKeysInvoker")]
	public partial interface ITenantConfigsKeysTenantInfoKeys : IJavaObject, IJavaPeerable {
	}
}
