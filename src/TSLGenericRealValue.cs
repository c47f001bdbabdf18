namespace Ixvotix.SignalLab.Native
{
    using static Module1;

    public class TSLGenericRealValue
    {
        /// <summary>
        /// Returns whatever ft reports.
        /// </summary>
        public static int _LoagVCLLibrary_()
        {
            var r = ft();
            return r;
        }
        
        /// <summary>
        /// Instance is passed to hi unchanged and unchecked.
        /// </summary>
        public static void SetValue(int Instance, double AValue)
        {
            hi(Instance, AValue);
        }
    
        public static double GetValue(int Instance)
        {
            var r = hj(Instance);
            return r;
        }
    }
}
