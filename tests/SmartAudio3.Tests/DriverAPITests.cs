/*
 * Checks DriverAPI's headset detection against StandIn's connected switch: direct queries, the
 * cached answer, and detection through Authenticate. The constructor reconnects the headset and
 * deletes the profile before every test.
 */
using SmartAudio.Core.Audio.AudioDriverAPI;
using Xunit;

namespace SmartAudio3.Tests
{
    public class DriverAPITests
    {
        public DriverAPITests()
        {
            StandIn.Reset();
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void DetectsTheTargetHeadset(int connected, bool present)
        {
            StandIn.StandIn_SetConnected(connected);
            // The cached field is reset by hand because it is static on DriverAPI and outlives
            // each test.
            DriverAPI._areTargetCallarioDevicesPresent = -1;

            Assert.Equal(present, DriverAPI.AreCallarioDevicesPresent(false));
            Assert.Equal(present, DriverAPI.AreTargetCallarioDevicesPresent);
        }

        [Fact]
        public void CachedDetectionIgnoresTheHeadsetUntilAsked()
        {
            StandIn.StandIn_SetConnected(0);
            DriverAPI.AreCallarioDevicesPresent(false);
            DriverAPI._areTargetCallarioDevicesPresent = -1;
            Assert.False(DriverAPI.AreTargetCallarioDevicesPresent);

            StandIn.StandIn_SetConnected(1);

            // With the headset now connected, true returns the earlier false and leaves the
            // property false; only false checks the headset again.
            Assert.False(DriverAPI.AreCallarioDevicesPresent(true));
            Assert.False(DriverAPI.AreTargetCallarioDevicesPresent);
            Assert.True(DriverAPI.AreCallarioDevicesPresent(false));
        }

        [Fact]
        public void AuthenticateDetectsAgainOnANewStatusOnly()
        {
            StandIn.StandIn_SetConnected(0);
            DriverAPI.Authenticate(false, DriverAPI.eDeviceStatus.Removal);
            Assert.False(DriverAPI.AreTargetCallarioDevicesPresent);

            StandIn.StandIn_SetConnected(1);
            DriverAPI.Authenticate(false, DriverAPI.eDeviceStatus.Arrival);
            Assert.True(DriverAPI.AreTargetCallarioDevicesPresent);

            StandIn.StandIn_SetConnected(0);
            // A second Arrival with the headset gone still reads true: only a change of status,
            // here Removal to Arrival, detects again.
            DriverAPI.Authenticate(false, DriverAPI.eDeviceStatus.Arrival);
            Assert.True(DriverAPI.AreTargetCallarioDevicesPresent);
        }
    }
}
