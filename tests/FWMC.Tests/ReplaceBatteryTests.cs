/*
 * Tests check how the battery-replacement screen turns field-device data into display text and row
 * state: join and operating status labels, battery-life days, row sort order and warnings, and the
 * radio-button command that reports through two delegates. Each test calls the static converters
 * or builds OneOfFWDevice rows and asserts the resulting strings and flags.
 */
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
            // An operating status value with no named member falls back to "-".
            Assert.Equal("-", StringConverter.OpStatusToStr((OpStatus)9));
        }

        [Fact]
        public void BatteryLifeShowsDaysWithTheSentinelAndNegativesHandled()
        {
            Assert.Equal("120", StringConverter.BatteryLifeToStr((short)120));
            // A negative day count shows as zero, not as a minus number.
            Assert.Equal("0", StringConverter.BatteryLifeToStr((short)-5));
            Assert.Equal("-", StringConverter.BatteryLifeToStr(short.MaxValue));
            // Unlike the short 120 above, the plain int 120 is expected to give "-".
            Assert.Equal("-", StringConverter.BatteryLifeToStr(120));
        }
            [Fact]
        public void DeviceRowsPutUnjoinedDevicesFirstAndWarnOnlyForRealBatteryAlerts()
        {
            var joined = new OneOfFWDevice(new FDDataForBattery.FieldDevData
            {
                DeviceTag = "FT-101", Vendor = "WELBETOR", BatteryLife = 120, BatteryLifeAlertFlag = AlertTypes.Error,
                JoinStatus = DevJoinStatus.JOINED_AND_CONFIGURED, JoinCount = 3,
            });
            var unjoined = new OneOfFWDevice(new FDDataForBattery.FieldDevData
            {
                DeviceTag = "FT-102", Vendor = "WELBETOR", BatteryLife = 10, BatteryLifeAlertFlag = AlertTypes.Error,
                IsNotJoined = true,
            });

            // Both devices carry an Error alert, yet the unjoined one gets the lower sort key.
            Assert.True(unjoined.BatteryLifeShortType < joined.BatteryLifeShortType);
            Assert.Equal("-", unjoined.VendorName);
            // The Error flag alone gives no warning when the device is not joined.
            Assert.False(unjoined.IsBatteryLifeWarning);
            Assert.True(joined.IsBatteryLifeWarning);
            Assert.Equal("120Days", joined.PowerStatus);
            // The join label adds the join count in parentheses, so JoinCount 3 reads "Full
            // Join(3)".
            Assert.Equal("Full Join(3)", joined.JoinStatus);

            OneOfFWDevice cleared = null;
            string selectedTag = null;
            joined.UnselectAllRdButDelegate = vm => cleared = vm;
            joined.UpdateTagAndRepButDelegate = tag => selectedTag = tag;
            // The delegates are set first because executing the command passes the row itself to
            // one and its tag to the other.
            joined.RadioButCheckedCommand.Execute(null);
            Assert.True(joined.IsRadioButChecked);
            Assert.Same(joined, cleared);
            Assert.Equal("FT-101", selectedTag);
        }
    }
}
