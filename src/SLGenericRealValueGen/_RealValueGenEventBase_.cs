/*
 * Routes a named native VCL event, reached through an integer handle, to the Delegate override of
 * a subclass. SetReff keeps a _RealValueGenEvent_ for Delegate in a field, stores its function
 * pointer in a block from CoreHelper._Alloc_CALLBACK_, and registers the pointer and the block's
 * address through Access.VCL_SetMethodProperty. ClearReff removes that registration before freeing
 * the block, whereas Dispose frees the block without unsetting the event property.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab.BasicVCL.Native.CoreUnit;
using Vcl.Native;

namespace Ixvotix.SignalLab.Native.SLGenericRealValueGen
{
  public abstract class _RealValueGenEventBase_ : IDisposable
  {
     protected object mOwner;

     protected unsafe _CALLBACK_RealValueGenEvent_* _m_Dispatcher;

     // Kept alive for the native function pointer that calls it.
     private _RealValueGenEvent_ _m_Delegate;

     public unsafe void SetReff( int aHandle, string aEventName )
     {
        _m_Delegate = Delegate;
        _m_Dispatcher = CoreHelper._Alloc_CALLBACK_<_CALLBACK_RealValueGenEvent_>();
        _m_Dispatcher->Function = Marshal.GetFunctionPointerForDelegate( _m_Delegate );
        Access.VCL_SetMethodProperty( aHandle, aEventName, _m_Dispatcher->Function, (nint)_m_Dispatcher );
     }

     /// <summary>
     /// The pointer is nulled after freeing, so a repeated Dispose finds null and frees nothing.
     /// </summary>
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

        if ( aHandle != 0 )
           Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

        if( _m_Dispatcher != null )
           CoreHelper._Free_CALLBACK_( _m_Dispatcher );

        _m_Dispatcher = null;

     }

    public _RealValueGenEventBase_( object aOwner )
    {
      mOwner = aOwner;
    }

    /// <summary>
    /// Three of the four parameters are by reference, letting the override hand results back to
    /// native code.
    /// </summary>
    public abstract void Delegate( int P1, ref double P2, ref bool P3, ref bool P4 );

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

  public delegate void _RealValueGenEvent_( int P1, ref double P2, ref bool P3, ref bool P4 );

  public struct _CALLBACK_RealValueGenEvent_
  {
     public nint Function;
  }
} // End of Namespace
