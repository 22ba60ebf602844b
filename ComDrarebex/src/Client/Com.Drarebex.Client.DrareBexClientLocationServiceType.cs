/*
 * Exposes the Java enum com.drarebex.client.DrareBexClientLocationServiceType to managed code as a
 * sealed wrapper over Java.Lang.Enum, with its two constants as static properties. All JNI lookups
 * go through the shared _members table, which ties the Java class name to this managed type. Each
 * property getter reads the Java static field through that table and wraps the returned reference
 * as a managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClientLocationServiceType']"
	[global::Android.Runtime.Register ("com/drarebex/client/DrareBexClientLocationServiceType", DoNotGenerateAcw=true)]
	public sealed partial class DrareBexClientLocationServiceType : global::Java.Lang.Enum {
		/// <summary>
		/// Used by every member below to resolve the Java class, read the static fields and report
		/// the class and type handles the runtime asks for.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientLocationServiceType", typeof (DrareBexClientLocationServiceType));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when a Java reference to an enum value must be wrapped; transfer
		/// decides whether the wrapper takes over the reference.
		/// </summary>
		internal DrareBexClientLocationServiceType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClientLocationServiceType']/field[@name='GPS_LOCATION']"
		[Register ("GPS_LOCATION")]
		public static global::Com.Drarebex.Client.DrareBexClientLocationServiceType GpsLocation {
			get {
				// The key is the field name, a dot, then its JNI type signature, so the lookup
				// finds a static field whose type is this enum class.
				const string __id = "GPS_LOCATION.Lcom/drarebex/client/DrareBexClientLocationServiceType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read over to
				// GetObject, so nothing here frees it; the field is read again on every access.
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.DrareBexClientLocationServiceType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drarebex.client']/class[@name='DrareBexClientLocationServiceType']/field[@name='WIFI_AND_MOBILE_NETWORK_LOCATION']"
		[Register ("WIFI_AND_MOBILE_NETWORK_LOCATION")]
		public static global::Com.Drarebex.Client.DrareBexClientLocationServiceType WifiAndMobileNetworkLocation {
			get {
				const string __id = "WIFI_AND_MOBILE_NETWORK_LOCATION.Lcom/drarebex/client/DrareBexClientLocationServiceType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.DrareBexClientLocationServiceType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
