/*
 * Wraps the Java exception passed to an error listener in a .NET event argument; P0 returns it
 * unchanged, and it may be null.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galritec.Android.Main.Tools.Networking {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galritec.android.main.tools.networking']/interface[@name='HttpClient.ErrorListener']"
	public partial class HttpClient {
		public class ErrorEventArgs : global::System.EventArgs {
			Java.Lang.Exception p0;

			public ErrorEventArgs (Java.Lang.Exception p0)
			{
				this.p0 = p0;
			}

			public Java.Lang.Exception P0 {
				get { return p0; }
			}
		}
	}
}
