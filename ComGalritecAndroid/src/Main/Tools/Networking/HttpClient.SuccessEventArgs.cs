/*
 * Wraps the response a success listener receives in a .NET event argument; P0 returns it as a
 * plain Java.Lang.Object, possibly null, with no conversion to the listener's Java type parameter.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galritec.Android.Main.Tools.Networking {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/interface[@name='HttpClient.SuccessListener']"
	public partial class HttpClient {
		public class SuccessEventArgs : global::System.EventArgs {
			Java.Lang.Object p0;

			public SuccessEventArgs (Java.Lang.Object p0)
			{
				this.p0 = p0;
			}

			public Java.Lang.Object P0 {
				get { return p0; }
			}
		}
	}
}
