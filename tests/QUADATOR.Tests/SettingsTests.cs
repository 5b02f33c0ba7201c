/*
 * Checks the single-instance guard and the INI settings file. A missing key or section reads as an
 * empty string, a second write to a key replaces the first, and written values show up in a fresh
 * INIFiles instance alongside the shipped Instrument Address.
 */
using Xunit;

namespace QUADATOR.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void OnlyTheFirstCallerForACaptionIsTheOnlyProcess()
        {
            Assert.True(ProcessChecker.IsOnlyProcess("QUADATOR.Tests caption"));
            // The first call keeps its mutex in a static field, so a second call with the same
            // caption, even from the same process, finds it taken. A different caption gets its
            // own mutex.
            Assert.False(ProcessChecker.IsOnlyProcess("QUADATOR.Tests caption"));
            Assert.True(ProcessChecker.IsOnlyProcess("QUADATOR.Tests other caption"));
        }

        [Fact]
        public void SettingsFileKeepsWrittenValuesAndTheShippedOnes()
        {
            INIFiles ini = new INIFiles();

            Assert.Equal("GPIB0::5::INSTR", ini.Read("Instrument", "Address"));
            Assert.Equal("", ini.Read("Instrument", "NoSuchKey"));
            Assert.Equal("", ini.Read("NoSuchSection", "Address"));

            ini.Write("TestSection", "key", "one");
            ini.Write("TestSection", "key", "two");
            ini.Write("Instrument", "TestKey", "three");

            INIFiles reread = new INIFiles();
            Assert.Equal("two", reread.Read("TestSection", "key"));
            Assert.Equal("three", reread.Read("Instrument", "TestKey"));
            Assert.Equal("GPIB0::5::INSTR", reread.Read("Instrument", "Address"));
        }
    }
}
