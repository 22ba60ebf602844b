using System;
using Android.Runtime;

namespace Com.Drarebex.Security {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.security']/interface[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/drarebex/security/BuildConfig", "", "Com.Drarebex.Security.IBuildConfigInvoker")]
	public partial interface IBuildConfig : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.security']/interface[@name='BuildConfig']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Ljava/lang/String;", "GetValueOf_Ljava_lang_String_Handler:Com.Drarebex.Security.IBuildConfigInvoker, IxtaNor")]
		string ValueOf (string? p0);

	}
}
