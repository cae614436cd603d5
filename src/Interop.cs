/*
 * Declares a COM interface that fetches an object by service GUID and interface GUID, plus an
 * event delegate.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop {
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("6D5140C1-7436-11CE-8034-00AA006009FA")]
	[ComVisible(true)]
	public interface IComServiceLookup {
		/// <summary>
		/// PreserveSig hands back the raw HRESULT instead of throwing; check it before using
		/// ppvObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.I4)]
		int QueryServiceObject([In] ref Guid guidService, [In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppvObject);
	}
	public delegate void ComponentEventHandler(object sender, EventArgs e);
}
