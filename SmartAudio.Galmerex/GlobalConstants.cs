/*
 * Holds fixed values shared across the application: an opacity for disabled controls, profile
 * counts and indices, a default speaker setting, and whole-degree angles.
 */
namespace SmartAudio.Galmerex
{
    using System.Windows.Controls;
    /// <summary>
    /// Provides constant values to Smart Audio 2.0 application.
    /// </summary>
    public class GlobalConstants
    {
        /// <summary>
        /// Opacity used when disable controls in Smart Audio 2.0.
        /// </summary>
        public const double DisableOpacity = 0.5;

        /// <summary>
        /// Maximum custom profiles in Smart Audio 2.0.
        /// </summary>
        public const int MaxCustomProfiles = 10;
        
        /// <summary>
        /// The staring index of custom profiles in Smart Audio 2.0.
        /// </summary>
        public const int StartingCustomProfileIndex = 12;

        /// <summary>
        /// The default speaker configuration.
        /// </summary>
        public const double DefaultSpeakerConfiguration = 8.0;

        public const int DefauleUserProfileNum = 6;
        public const int MaxUserProfileNum = 5;
        /// <summary>
        /// LastAngle is FullAngle minus one, the largest whole degree below a full turn. The other
        /// angles are the quarter, half and three-quarter turns of 360.
        /// </summary>
        public const int LastAngle = 359;
        public const int FullAngle = 360;
        public const int HalfAngle = 180;
        public const int QuarterAngle = 90;
        public const int ThreeFourthAngle = 270;
   }
}
