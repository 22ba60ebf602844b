/*
 * Adapts .NET delegates to the Java listener interface, so managed code can supply the callbacks
 * that Java invokes. Each interface method reads its handler field once into a local. When no
 * handler is attached it returns false or null. GetCode and ValueOf wrap their arguments in event
 * args whose Handled starts as true, raise the handler with the stored sender, and return Handled
 * afterwards. Values passes its arguments straight to its delegate and returns that result.
 * __IsEmpty is true only when all three handler fields are null.
 */
using System;
using Android.Runtime;

namespace Com.Drarebex.Internal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drarebex.internal']/interface[@abstract='true'and @visibility='public'][@name='setDeviceConfigEventListener']"
	[global::Android.Runtime.Register ("mono/com/drarebex/internal/setDeviceConfigEventListenerImplementor")]
	internal sealed class ISetDeviceConfigEventListenerImplementor : global::Java.Lang.Object, global::Com.Drarebex.Internal.ISetDeviceConfigEventListener {

		object sender;

		/// <summary>
		/// The Java peer of the registered implementor class is created with its no-argument
		/// constructor, and FinishCreateInstance must run on Handle before the object is used. The
		/// sender given here is the first argument of every event raised later.
		/// </summary>
		public ISetDeviceConfigEventListenerImplementor (object sender): base (
			Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/drarebex/internal/setDeviceConfigEventListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public System.EventHandler<global::Com.Drarebex.Internal.GetCodeEventArgs>? GetCodeHandler;
		public bool GetCode (global::Java.Util.UUID? p0, global::Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf? p1)
		{
			var __h = GetCodeHandler;
			if (__h == null)
				return default;
			// Handled starts as true, so a handler that does nothing still makes the Java caller
			// receive true; a handler must set Handled to false to return false.
			var __e = new global::Com.Drarebex.Internal.GetCodeEventArgs (true, p0, p1);
			__h (sender, __e);
			return __e.Handled;
		}

		public System.EventHandler<global::Com.Drarebex.Internal.ValueOfEventArgs>? ValueOfHandler;
		public bool ValueOf ()
		{
			var __h = ValueOfHandler;
			if (__h == null)
				return default;
			// ValueOf follows the same rule: an attached handler that leaves Handled alone yields
			// true.
			var __e = new global::Com.Drarebex.Internal.ValueOfEventArgs (true);
			__h (sender, __e);
			return __e.Handled;
		}

		public global::Com.Drarebex.Internal.SetDeviceConfigEventValuesHandler? ValuesHandler;
		public global::Java.Util.UUID? Values (global::Com.Drarebex.Internal.ShowAppUsageSettings? p0, long p1)
		{
			var __h = ValuesHandler;
			if (__h == null)
				return default;
			else
				return __h (p0, p1);
		}

		internal static bool __IsEmpty (ISetDeviceConfigEventListenerImplementor value)
		{
			return value.GetCodeHandler == null && value.ValueOfHandler == null && value.ValuesHandler == null;
		}
	}

	public class GetCodeEventArgs : global::System.EventArgs {

		public GetCodeEventArgs (bool handled, global::Java.Util.UUID? p0, global::Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf? p1)
		{
			this.handled = handled;
			this.p0 = p0;
			this.p1 = p1;
		}

		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}
		public global::Java.Util.UUID? P0 {
			get { return p0; }
		}
		public global::Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf? P1 {
			get { return p1; }
		}
		bool handled;
		global::Java.Util.UUID? p0;
		global::Com.Drarebex.Internal.ISetDeviceConfigEventListenerValueOf? p1;
	}

	public class ValueOfEventArgs : global::System.EventArgs {

		public ValueOfEventArgs (bool handled)
		{
			this.handled = handled;
		}

		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}
		bool handled;
	}
}
