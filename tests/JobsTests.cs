using Ixvotix.SignalLab.Native;
using Xunit;

public class JobsTests
{
    public JobsTests() => TSLGenericRealValue._LoagVCLLibrary_();

    [Fact]
    public void LoadsTheLibrary()
    {
        Assert.NotEqual(0, TSLGenericRealValue._LoagVCLLibrary_());
        Assert.NotEqual(0, TSLGenericRealValueGen._LoagVCLLibrary_());
    }

    [Fact]
    public void SetsAndReadsAValue()
    {
        TSLGenericRealValue.SetValue(11, 2.5);
        Assert.Equal(2.5, TSLGenericRealValue.GetValue(11));
    }

    [Fact]
    public void PumpWithNoHandlerKeepsTheValue()
    {
        TSLGenericRealValue.SetValue(12, 7);
        TSLGenericRealValueGen.Pump(12);
        Assert.Equal(7, TSLGenericRealValue.GetValue(12));
    }
}
