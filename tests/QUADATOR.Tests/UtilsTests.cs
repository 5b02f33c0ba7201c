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
    }
}
