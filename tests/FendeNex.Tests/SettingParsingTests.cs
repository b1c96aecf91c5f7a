/*
 * Pins the accepted range of each setting class, both from text through TryParse(string) and from
 * raw device bytes through TryParse(byte[]). It also pins the Bytes and Value conversion that
 * sends temperatures and the hysteresis as tenths, low byte first. A failed parse is checked to
 * leave its output at zero.
 */
using System.Globalization;
using Xunit;

namespace FendeNex.Tests
{
    public class SettingParsingTests
    {
        public SettingParsingTests()
        {
            // Invariant culture makes "0.1" and "10.1" parse with a dot as decimal separator on
            // any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void TextIsAcceptedUpToTheRangeEdgesOnly()
        {
            // 60000 is the top of the heater power range; one more is refused.
            Assert.True(HeaterPowerSetting.TryParse("60000", out ushort power));
            Assert.Equal(60000, power);
            Assert.False(HeaterPowerSetting.TryParse("60001", out _));
            Assert.False(HeaterVolumeSetting.TryParse("", out _));
            Assert.False(HeaterHeightSetting.TryParse("-1", out _));
            Assert.True(SensorHeightSetting.TryParse("1000", out _));
            // Sensor height from text stops at 1000.
            Assert.False(SensorHeightSetting.TryParse("1001", out _));

            // A period of 0 is refused, while 10000 is accepted.
            Assert.False(AntibacterialModePeriodSetting.TryParse("0", out _));
            Assert.True(AntibacterialModePeriodSetting.TryParse("10000", out _));
            Assert.False(AntibacterialModeHoldTimeSetting.TryParse("9", out _));
            Assert.True(AntibacterialModeHoldTimeSetting.TryParse("180", out _));
            // 9 and 181 are outside the hold time range and 180 is inside it.
            Assert.False(AntibacterialModeHoldTimeSetting.TryParse("181", out ushort holdTime));
            // A refused parse leaves the output at 0.
            Assert.Equal(0, holdTime);

            Assert.True(TemperatureHysteresisSetting.TryParse("0.1", out double hysteresis));
            Assert.Equal(0.1, hysteresis);
            // For the hysteresis, 0.1 is the smallest value accepted, and 0 and 10.1 are refused.
            Assert.False(TemperatureHysteresisSetting.TryParse("0", out _));
            Assert.False(TemperatureHysteresisSetting.TryParse("10.1", out _));
            Assert.True(FreezeProtectionTemperatureSetting.TryParse("0", out _));
            Assert.False(AntibacterialModeTemperatureSetting.TryParse("49.9", out _));
            Assert.True(AntibacterialModeTemperatureSetting.TryParse("70", out _));
            Assert.True(MinimumTemperatureManualModeSetting.TryParse("40", out _));
            Assert.False(MaximumTemperatureManualModeSetting.TryParse("80.1", out _));
            Assert.False(MaximumTemperatureManualModeSetting.TryParse("abc", out _));
        }

        [Fact]
        public void TemperaturesAndHysteresisTravelAsTenths()
        {
            TemperatureHysteresisSetting hysteresis = new TemperatureHysteresisSetting { Value = 2.5 };
            // 2.5 is sent as 25 tenths, low byte first.
            Assert.Equal(new byte[] { 25, 0 }, hysteresis.Bytes);
            hysteresis.Bytes = new byte[] { 7, 0 };
            // Setting Bytes works the other way: 7 tenths reads as 0.7.
            Assert.Equal(0.7, hysteresis.Value);

            // 65.5 is 655 tenths, which is 0x028F.
            Assert.Equal(new byte[] { 0x8F, 0x02 }, new AntibacterialModeTemperatureSetting { Value = 65.5 }.Bytes);
            Assert.Equal(new byte[] { 35, 0 }, new FreezeProtectionTemperatureSetting { Value = 3.5 }.Bytes);
            // 62.5 is 625, or 0x0271; 45 is 450, or 0x01C2.
            Assert.Equal(new byte[] { 0x71, 0x02 }, new MaximumTemperatureManualModeSetting { Value = 62.5 }.Bytes);
            Assert.Equal(new byte[] { 0xC2, 0x01 }, new MinimumTemperatureManualModeSetting { Value = 45 }.Bytes);

            // 100 tenths, 10.0, is the top hysteresis value still accepted from bytes.
            Assert.True(TemperatureHysteresisSetting.TryParse(new byte[] { 100, 0 }, out double maximum));
            Assert.Equal(10, maximum);
            Assert.True(AntibacterialModeTemperatureSetting.TryParse(new byte[] { 0xF4, 0x01 }, out double temperature));
            Assert.Equal(50, temperature);
            // 0x012C is 300 tenths, 30.0, which is below the minimum manual temperature, so it is
            // refused.
            Assert.False(MinimumTemperatureManualModeSetting.TryParse(new byte[] { 0x2C, 0x01 }, out _));
        }

        [Fact]
        public void BytesAreCheckedForLengthAndRange()
        {
            // 0xEA60 is 60000 and is accepted; 0xEA61, one more, is refused.
            Assert.True(HeaterPowerSetting.TryParse(new byte[] { 0x60, 0xEA }, out ushort power));
            Assert.Equal(60000, power);
            Assert.False(HeaterPowerSetting.TryParse(new byte[] { 0x61, 0xEA }, out _));
            // A two-byte setting given one byte is refused.
            Assert.False(HeaterHeightSetting.TryParse(new byte[] { 1 }, out _));
            // From bytes, the full 16-bit value 65535 is accepted for a sensor height.
            Assert.True(SensorHeightSetting.TryParse(new byte[] { 0xFF, 0xFF }, out ushort height));
            Assert.Equal(65535, height);
            Assert.False(AntibacterialModeHoldTimeSetting.TryParse(new byte[] { 9, 0 }, out _));
            // A three-byte value is refused for a two-byte setting, even when its value would fit.
            Assert.False(AntibacterialModePeriodSetting.TryParse(new byte[] { 0, 0, 0 }, out _));

            // A byte of 2 reads as enabled, so 1 is not the only value that counts as true.
            Assert.True(SensorEnableSetting.TryParse(new byte[] { 2 }, out bool enabled));
            Assert.True(enabled);
            Assert.True(NoWaterProtectionEnableSetting.TryParse(new byte[] { 0 }, out enabled));
            Assert.False(enabled);
            // Enables take exactly one byte: two bytes or none are refused.
            Assert.False(FreezeProtectionEnableSetting.TryParse(new byte[] { 1, 0 }, out _));
            Assert.False(AntibacterialModeEnableSetting.TryParse(new byte[0], out _));
        }
    }
}
