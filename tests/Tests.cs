/*
 * Exposes a managed provider as a COM interface pointer, calls its fourth vtable slot through a
 * native delegate, and checks that a handler delegate receives its arguments; the failure count is
 * printed and returned.
 */
using System;
using System.Runtime.InteropServices;
using Interop;

class Provider : IComServiceLookup {
	public int QueryServiceObject(ref Guid guidService, ref Guid riid, out object ppvObject) {
		// Only the empty GUID is answered, with the provider itself.
		ppvObject = guidService == Guid.Empty ? this : null;
		// Any other service yields E_NOINTERFACE.
		return ppvObject == null ? unchecked((int)0x80004002) : 0;
	}
}
delegate uint NativeQuery(IntPtr self, ref Guid guidService, ref Guid riid, out IntPtr ppvObject);
class Tests {
	static int Main() {
		var pointer = Marshal.GetComInterfaceForObject(new Provider(), typeof(IComServiceLookup));
		var query = Marshal.GetDelegateForFunctionPointer<NativeQuery>(Marshal.ReadIntPtr(Marshal.ReadIntPtr(pointer), 3 * IntPtr.Size));
		Guid offered = Guid.Empty, other = Guid.NewGuid();
		EventArgs args = new EventArgs(), seen = null;
		ComponentEventHandler handler = (sender, e) => seen = e;
		handler(null, args);
		// Each of the two checks adds one failure.
		int failed = (query(pointer, ref offered, ref other, out IntPtr obj) == 0 && query(pointer, ref other, ref other, out obj) == 0x80004002 ? 0 : 1) + (seen == args ? 0 : 1);
		Console.WriteLine(2 - failed + " passed, " + failed + " failed");
		// The exit code ranges from 0 to 2.
		return failed;
	}
}
