/*
 * Checks the engineering-notation formatters: 5e-9 A gives 5 in nA and 0.5 V gives 500 in mV. The
 * unitless formatter returns only the scaled number and records the scale it chose.
 */
using Xunit;

namespace QUADATOR.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void CurrentFormatterGivesNanoAmperes()
        {
            string unit;
            string text = Utils.ToEngineeringNotation_A(5e-9, out unit);

            Assert.Equal("nA", unit);
            Assert.Equal(5.0, double.Parse(text), 6);
        }

        [Fact]
        public void VoltageFormatterGivesMilliVolts()
        {
            string unit;
            string text = Utils.ToEngineeringNotation(0.5, out unit);

            Assert.Equal("mV", unit);
            Assert.Equal(500.0, double.Parse(text), 6);
        }

        [Fact]
        public void UnitlessFormatterScalesTheValueToTheScaleItSets()
        {
            Assert.Equal(4.2, double.Parse(Utils.ToEngineeringNotationWithoutUnit(4200)), 6);
            // getScaleEnum reports the scale chosen by the most recent conversion, so it is read
            // after each one: 4200 is 4.2 KILO, 0.0042 is 4.2 MILLI, and 0.0000042 is 4.2 MICRO.
            Assert.Equal(ESCALEENUM.KILO, Utils.getScaleEnum());
            Assert.Equal(4.2, double.Parse(Utils.ToEngineeringNotationWithoutUnit(0.0042)), 6);
            Assert.Equal(ESCALEENUM.MILLI, Utils.getScaleEnum());
            Assert.Equal(4.2, double.Parse(Utils.ToEngineeringNotationWithoutUnit(0.0000042)), 6);
            Assert.Equal(ESCALEENUM.MICRO, Utils.getScaleEnum());
        }
    }
}
