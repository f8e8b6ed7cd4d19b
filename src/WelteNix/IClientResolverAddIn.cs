/*
 * Declares a COM interface, based on IUnknown, through which an add-in turns a phone number into a
 * name and reports its preferred number style, along with the enum that names those styles.
 */
using System;
using System.Runtime.InteropServices;

namespace WelteNix
{
	public enum PreferredNumberStyle { Full, Plain, Canonical };

	/// <summary>
	/// Schnittstelle für Add-Ins, die Rufnummern in Namen auflösen
	/// </summary>
	[ComVisible(true), AutomationProxy(false)]
	[Guid("f8e55371-4c00-11d3-80bc-00105a653379")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IClientResolverAddIn	
	{
		/// <summary>
		/// PreserveSig passes the int straight back as the HRESULT instead of turning failures into
		/// exceptions.
		/// </summary>
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.Error)]
		int ResolveNumber([In, MarshalAs(UnmanagedType.BStr)] string Number, 
		                  [Out, MarshalAs(UnmanagedType.BStr)] out string Name);

		/// <summary>
		/// The style is passed out as an unsigned 32-bit int, not as the enum type.
		/// </summary>
		[ PreserveSig ]
		[ return: MarshalAs(UnmanagedType.Error) ]
		int GetPreferredNumberStyle( [ MarshalAs( UnmanagedType.U4 ) ] out int preferredNumberStyle ) ;
	}

} // namespace WelteNix
