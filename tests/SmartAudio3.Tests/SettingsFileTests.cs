/*
 * Checks loading and saving of the profile file: defaults when it is missing or unreadable, and a
 * round trip. The constructor deletes the file before every test.
 */
using System.IO;
using SmartAudio.Fenlanix;
using Xunit;

namespace SmartAudio3.Tests
{
    public class SettingsFileTests
    {
        public SettingsFileTests()
        {
            StandIn.Reset();
        }

        [Fact]
        public void WithoutAFileTheDefaultsApply()
        {
            ProfileSetting setting = SettingsFile.Create().Setting;

            Assert.Equal(0, setting.EqualizerValue);
            Assert.True(setting.NoiseReductionFlag);
            Assert.True(setting.DolbySurroungFlag);
            Assert.Equal(1, setting.SidetoneMode);
        }

        [Fact]
        public void AnUnreadableFileGivesTheDefaults()
        {
            // Text that isn't a profile falls back to the defaults, seen here as sidetone mode 1.
            File.WriteAllText(ProfileFile.Path, "not a profile");

            Assert.Equal(1, SettingsFile.Create().Setting.SidetoneMode);
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            SettingsFile file = SettingsFile.Create();
            // Each value differs from its default, so the round trip cannot pass on defaults
            // alone.
            file.Setting = new ProfileSetting(3, false, false, 2);
            file.Save();

            ProfileSetting loaded = SettingsFile.Create().Setting;
            Assert.Equal(3, loaded.EqualizerValue);
            Assert.False(loaded.NoiseReductionFlag);
            Assert.False(loaded.DolbySurroungFlag);
            Assert.Equal(2, loaded.SidetoneMode);
        }
    }
}
