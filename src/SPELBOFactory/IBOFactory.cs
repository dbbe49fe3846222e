/*
 * Dual COM interface: clients call OpenPBO early-bound or through IDispatch as dispatch ID 1.
 */
using System;
using System.Runtime.InteropServices;
using SPELPBOInf;

namespace SPELBOFactory
{
    [Guid( "51f62139-5206-42D2-B2B3-65895BB7EBEA" )]
    [ComVisible( true )]
    [InterfaceType( ComInterfaceType.InterfaceIsDual )]
    public interface IBOFactory
    {
        [DispId( 1 )]
        IPBOCommon OpenPBO( int connectionID ); 
    }
}
