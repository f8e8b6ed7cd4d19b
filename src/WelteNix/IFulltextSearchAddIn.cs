using System;
using System.Runtime.InteropServices;

namespace WelteNix
{
	/// <summary>
	/// Schnittstelle für Add-Ins, die eine Volltextsuche in Kontakten anbieten
	/// </summary>
	[ComVisible(true), AutomationProxy(false)]
	[Guid("F8E55548-4C00-11D3-80BC-00105A653379")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFulltextSearchAddIn	
	{
		/// <summary>
		/// The result collection crosses as an IDispatch object the add-in fills in place. The bool
		/// marshals as a four-byte Win32 BOOL.
		/// </summary>
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.Error)]
		int FulltextSearchInContacts([In, MarshalAs(UnmanagedType.BStr)] string SearchText, [In, MarshalAs(UnmanagedType.Bool)] bool EnableSearchInNumbers, [In, Out, MarshalAs(UnmanagedType.IDispatch)] Object SearchResultCollection);
	}

} // namespace WelteNix
