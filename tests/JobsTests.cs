/*
 * xUnit tests that drive the native value store through the managed wrappers: setting and reading
 * values, pumping, and attaching or detaching subclassed handlers by event name. Each test uses
 * its own instance number, which keeps values from different tests apart.
 */
using Ixvotix.SignalLab.Native;
using Ixvotix.SignalLab.Native.SLGenericRealValue;
using Ixvotix.SignalLab.Native.SLGenericRealValueGen;
using Xunit;

public class JobsTests
{
    class Doubler : _ProcessRealValueNotifyBase_
    {
        public bool Send = true;
        public Doubler() : base(null) { }
        /// <summary>
        /// Writes twice the incoming value to P3. The tests expect a false P4 to leave the stored
        /// value unchanged.
        /// </summary>
        public override void Delegate(int P1, double P2, ref double P3, ref bool P4) { P3 = P2 * 2; P4 = Send; }
    }

    class Counter : _RealValueGenEventBase_
    {
        public Counter() : base(null) { }
        /// <summary>
        /// Adds one per call, so the value counts how many times the handler ran.
        /// </summary>
        public override void Delegate(int P1, ref double P2, ref bool P3, ref bool P4) => P2 += 1;
    }

    /// <summary>
    /// xUnit builds a new instance for every test, so the library is loaded before each one.
    /// </summary>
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

    [Fact]
    public void ProcessDataHandlerGetsEverySetValue()
    {
        var doubler = new Doubler();
        doubler.SetReff(21, "OnProcessData");
        TSLGenericRealValue.SetValue(21, 21);
        // The handler doubles 21 to 42 before the value is stored.
        Assert.Equal(42, TSLGenericRealValue.GetValue(21));
        doubler.Send = false;
        TSLGenericRealValue.SetValue(21, 5);
        // With Send false, 5 is rejected and 42 stays.
        Assert.Equal(42, TSLGenericRealValue.GetValue(21));
        doubler.Dispose();
    }

    [Fact]
    public void GenerateHandlerGetsEveryPump()
    {
        var counter = new Counter();
        counter.SetReff(22, "OnGenerate");
        TSLGenericRealValueGen.Pump(22);
        TSLGenericRealValueGen.Pump(22);
        // From an unset instance, two pumps at one increment each give 2.
        Assert.Equal(2, TSLGenericRealValue.GetValue(22));
        counter.Dispose();
    }

    [Fact]
    public void ClearedHandlersAreNotCalledAndFreedOnce()
    {
        var doubler = new Doubler();
        var counter = new Counter();
        doubler.SetReff(23, "OnProcessData");
        counter.SetReff(23, "OnGenerate");
        // Instance 0 does not match the attached instance 23, and the real detach follows on the
        // next line.
        doubler.ClearReff(0, "OnProcessData");
        doubler.ClearReff(23, "OnProcessData");
        counter.ClearReff(23, "OnGenerate");
        // Clearing twice is expected to be harmless.
        counter.ClearReff(23, "OnGenerate");
        doubler.Dispose();
        counter.Dispose();
        TSLGenericRealValue.SetValue(23, 5);
        TSLGenericRealValueGen.Pump(23);
        // Neither detached handler ran: a doubler would have given 10, and a counter 6.
        Assert.Equal(5, TSLGenericRealValue.GetValue(23));
    }
}
