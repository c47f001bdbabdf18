/*
 * Static wrappers pass an integer instance handle, plus a double when setting, straight to Module1
 * functions and return their results unchanged.
 */
namespace Ixvotix.SignalLab.Native
{
    using static Module1;

    public class TSLGenericRealValue
    {
        public static int _LoagVCLLibrary_()
        {
            return ft();
        }
        
        public static void SetValue(int Instance, double AValue)
        {
            hi(Instance, AValue);
        }
    
        public static double GetValue(int Instance)
        {
            return hj(Instance);
        }
    }
}
