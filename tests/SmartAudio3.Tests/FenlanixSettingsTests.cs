/*
 * Checks that each FenlanixSettings setter sends its value to the headset, read back through the
 * StandIn getters, and saves it in the profile, read through SettingsFile.Create. A new
 * FenlanixSettings shows what a restart loads. The constructor reconnects the headset and deletes
 * the profile, so each test starts from the profile defaults.
 */
using SmartAudio.Fenlanix;
using Xunit;

namespace SmartAudio3.Tests
{
    public class FenlanixSettingsTests
    {
        public FenlanixSettingsTests()
        {
            StandIn.Reset();
        }

        [Fact]
        public void EqModeAndLfeGainReachTheHeadsetAndTheProfile()
        {
            FenlanixSettings settings = new FenlanixSettings();
            settings.EqMode = 2;
            settings.LfeChannel = 1;

            Assert.Equal(2, StandIn.StandIn_GetEqualizerMode());
            Assert.Equal(1UL, StandIn.StandIn_GetLFEChannelGain());
            Assert.Equal(2, SettingsFile.Create().Setting.EqualizerValue);
            Assert.Equal(2, new FenlanixSettings().EqMode);
        }

        [Fact]
        public void NoiseReductionReachesTheHeadsetAndTheProfile()
        {
            FenlanixSettings settings = new FenlanixSettings();
            settings.IsNoiseReductionON = true;
            Assert.Equal(1, StandIn.StandIn_GetNoiseReduction());

            // The profile default for noise reduction is on, so a false in the profile proves the
            // switch-off was saved.
            settings.IsNoiseReductionON = false;
            Assert.Equal(0, StandIn.StandIn_GetNoiseReduction());
            Assert.False(SettingsFile.Create().Setting.NoiseReductionFlag);
            Assert.False(new FenlanixSettings().IsNoiseReductionON);
        }

        [Fact]
        public void NoiseReductionThatTheHeadsetRefusesIsNotSaved()
        {
            FenlanixSettings settings = new FenlanixSettings();
            settings.IsNoiseReductionON = false;
            // Disconnecting makes the next write fail at the headset, so the profile keeps the
            // false saved before it.
            StandIn.StandIn_SetConnected(0);

            settings.IsNoiseReductionON = true;

            Assert.False(SettingsFile.Create().Setting.NoiseReductionFlag);
        }

        [Fact]
        public void SidetoneModeReachesTheHeadsetAndIsRestoredFromTheProfile()
        {
            // The default sidetone mode is 1, so 3 can only come from the saved profile.
            new FenlanixSettings().SidetoneMode = 3;

            FenlanixSettings restarted = new FenlanixSettings();
            Assert.Equal(3, SettingsFile.Create().Setting.SidetoneMode);
            Assert.Equal(3, restarted.InitSidetoneMode);
            Assert.Equal(3, restarted.SidetoneMode);
        }

        [Fact]
        public void SidetoneModeReadsAsFailedWhileTheHeadsetIsDisconnected()
        {
            StandIn.StandIn_SetConnected(0);

            // -1 is what a failed read of the headset returns.
            Assert.Equal(-1, new FenlanixSettings().SidetoneMode);
        }

        [Fact]
        public void SurroundReachesTheHeadsetAndTheProfile()
        {
            FenlanixSettings settings = new FenlanixSettings();
            settings.IsSoundSurroundON = true;
            Assert.Equal(1, StandIn.StandIn_GetSurroundReport());

            // Surround also defaults to on, so false in the profile shows the write.
            settings.IsSoundSurroundON = false;
            Assert.Equal(0, StandIn.StandIn_GetSurroundReport());
            Assert.False(SettingsFile.Create().Setting.DolbySurroungFlag);
            Assert.False(new FenlanixSettings().IsSoundSurroundON);
        }
    }
}
