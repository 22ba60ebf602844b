using System;
using Android.Runtime;

namespace Com.Drarebex.Workmanager.Datatypes {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.workmanager.datatypes']/interface[@name='DataCloneable']"
	[global::Android.Runtime.Register ("com/drarebex/workmanager/datatypes/DataCloneable", "", "Com.Drarebex.Workmanager.Datatypes.IDataCloneableInvoker")]
	public partial interface IDataCloneable : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drarebex.workmanager.datatypes']/interface[@name='DataCloneable']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler:Com.Drarebex.Workmanager.Datatypes.IDataCloneableInvoker, IxtaNor")]
		Java.Lang.Object Clone ();
	}
}
