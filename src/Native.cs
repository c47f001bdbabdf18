/*
 * Declares P/Invoke entry points into the native SignalLabNative library and helpers that allocate
 * and free unmanaged memory sized for one unmanaged value.
 */
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.Native
{
    internal static class Module1
    {
        /// <summary>
        /// Every DllImport here, including the one in Access, uses this name, so it only needs
        /// changing in one place.
        /// </summary>
        internal const string Library = "SignalLabNative";

        [DllImport(Library)] internal static extern int ft();
        [DllImport(Library)] internal static extern void hi(int Instance, double AValue);
        [DllImport(Library)] internal static extern double hj(int Instance);
        [DllImport(Library)] internal static extern void hk(int Instance);
    }
}

namespace Vcl.Native
{
    public static class Access
    {
        [DllImport(Ixvotix.SignalLab.Native.Module1.Library)]
        public static extern int VCL_SetMethodProperty(int handle, string eventName, nint function, nint data);
    }
}

namespace Ixvotix.SignalLab.BasicVCL.Native.CoreUnit
{
    public static class CoreHelper
    {
        /// <summary>
        /// The AllocHGlobal block is uninitialized, and the GC never reclaims it, so it must be
        /// released with _Free_CALLBACK_.
        /// </summary>
        public static unsafe T* _Alloc_CALLBACK_<T>() where T : unmanaged
        {
            return (T*)Marshal.AllocHGlobal(sizeof(T));
        }

        /// <summary>
        /// Only pointers returned by _Alloc_CALLBACK_ may be passed here.
        /// </summary>
        public static unsafe void _Free_CALLBACK_(void* pointer)
        {
            Marshal.FreeHGlobal((nint)pointer);
        }
    }
}
