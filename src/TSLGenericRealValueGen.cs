/*
 * Static wrappers expose the native loader and per-instance pump call to managed callers.
 */
namespace Ixvotix.SignalLab.Native
{
    using static Module1;

    public class TSLGenericRealValueGen
    {
        public static int _LoagVCLLibrary_()
        {
            return ft();
        }
        
        public static void Pump(int Instance)
        {
            hk(Instance);
        }
    }
}
