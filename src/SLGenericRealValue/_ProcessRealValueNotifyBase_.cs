/*
 * Connects a managed handler to a named event on a native VCL object identified by an integer
 * handle. SetReff captures the abstract Delegate as a _ProcessRealValueNotify_, allocates a native
 * callback block holding that delegate's function pointer, and passes the pointer and the block's
 * address to Access.VCL_SetMethodProperty. ClearReff unsets the event and then releases the block,
 * while Dispose only releases the block. The stored delegate and the block are the state these
 * calls share.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab.BasicVCL.Native.CoreUnit;
using Vcl.Native;

namespace Ixvotix.SignalLab.Native.SLGenericRealValue
{
  public abstract class _ProcessRealValueNotifyBase_ : IDisposable
  {
     protected object mOwner;

     protected unsafe _CALLBACK_ProcessRealValueNotify_* _m_Dispatcher;

     // Kept alive for the native function pointer that calls it.
     private _ProcessRealValueNotify_ _m_Delegate;

     public unsafe void SetReff( int aHandle, string aEventName )
     {
        _m_Delegate = Delegate;
        _m_Dispatcher = CoreHelper._Alloc_CALLBACK_<_CALLBACK_ProcessRealValueNotify_>();
        _m_Dispatcher->Function = Marshal.GetFunctionPointerForDelegate( _m_Delegate );
        Access.VCL_SetMethodProperty( aHandle, aEventName, _m_Dispatcher->Function, (nint)_m_Dispatcher );
     }

     private unsafe void FreeDispatcher()
     {
        if (_m_Dispatcher != null)
        {
            CoreHelper._Free_CALLBACK_(_m_Dispatcher);
            _m_Dispatcher = null;
        }
     }

     public unsafe void ClearReff( int aHandle, string aEventName )
     {

        // With a zero handle the event property is left untouched, but the block is still freed
        // below.
        if ( aHandle != 0 )
           Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

        if( _m_Dispatcher != null )
           CoreHelper._Free_CALLBACK_( _m_Dispatcher );

        _m_Dispatcher = null;

     }

    public _ProcessRealValueNotifyBase_( object aOwner )
    {
      mOwner = aOwner;
    }

    /// <summary>
    /// P3 and P4 are passed by reference, so an override can write values back to the native
    /// caller.
    /// </summary>
    public abstract void Delegate( int P1, double P2, ref double P3, ref bool P4 );

    #region Disposing

    protected virtual void Dispose( bool disposing )
    {
       if ( disposing )
          FreeDispatcher();
    }

    public void Dispose()
    {
       Dispose(true);
       GC.SuppressFinalize( this );
    }

    #endregion
  }

  public delegate void _ProcessRealValueNotify_( int P1, double P2, ref double P3, ref bool P4 );

  public struct _CALLBACK_ProcessRealValueNotify_
  {
     public nint Function;
  }
} // End of Namespace
