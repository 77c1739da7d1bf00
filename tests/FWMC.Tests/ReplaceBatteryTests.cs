using Welbetor.IA.Field.ISA100.ReplaceBattery;
using Xunit;

namespace FWMC.Tests
{
    public class ReplaceBatteryTests
    {
        [Fact]
        public void JoinAndOperatingStatesReadAsTheBatteryWindowShowsThem()
        {
            Assert.Equal("Full Join", StringConverter.JoinStatusToStr(DevJoinStatus.JOINED_AND_CONFIGURED));
            Assert.Equal("Disconnected", StringConverter.JoinStatusToStr(DevJoinStatus.JOINED));
            Assert.Equal("Now connecting ...", StringConverter.JoinStatusToStr(DevJoinStatus.SM_JOIN_RECEIVED));

            Assert.Equal("Published", StringConverter.OpStatusToStr(OpStatus.Published));
            Assert.Equal("Session Timeout", StringConverter.OpStatusToStr(OpStatus.Timeout));
            Assert.Equal("-", StringConverter.OpStatusToStr((OpStatus)9));
        }

        [Fact]
        public void BatteryLifeShowsDaysWithTheSentinelAndNegativesHandled()
        {
            Assert.Equal("120", StringConverter.BatteryLifeToStr((short)120));
            Assert.Equal("0", StringConverter.BatteryLifeToStr((short)-5));
            Assert.Equal("-", StringConverter.BatteryLifeToStr(short.MaxValue));
            Assert.Equal("-", StringConverter.BatteryLifeToStr(120));
        }
    }
}
