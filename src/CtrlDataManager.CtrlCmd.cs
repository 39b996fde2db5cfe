/*
 * Declares the camera control command names as an enumeration nested in the partial
 * CtrlDataManager class. No member has an explicit value, so each member's underlying integer is
 * its position in the list, counting from zero. This part of the class holds nothing else.
 */
namespace Zalbevan.LanleTec
{
    using Newtonsoft.Json.Linq;

    using static System.Net.Mime.MediaTypeNames;

    internal partial class CtrlDataManager
    {
        /// <summary>
        /// Names mix upper and lower case, and some repeat apart from case. Any code that turns
        /// text into a member must therefore treat case as significant.
        /// </summary>
        public enum CtrlCmd
        {
            /// <summary>
            /// As the first member, TwoDNR converts to 0, ThreeDNR to 1, and so on down the list.
            /// </summary>
            TwoDNR,
            ThreeDNR,
            AEResponse,
            Aux,
            BG,
            BR,
            BackLight,
            BackLightComp,
            Bandwidth,
            BandwidthBalance,
            BlackGamma,
            BlackGammaRange,
            BlackLevel,
            BlueGain,
            BlueHue,
            BrightLevel,
            Brightness,
            BrightnessComp,
            ChromeSuppress,
            ColorTemperature,
            Colour,
            CompLevel,
            Contrast,
            Crispening,
            CyanGain,
            CyanHue,
            DetailMode,
            Effect,
            ExposureComp,
            ExposureCompLevel,
            ExposureMode,
            ExtColourGain,
            ExtExposureCompLevel,
            ExtHuePhase,
            Flip,
            GB,
            GR,
            Gain,
            GainLimit,
            GainPoint,
            GainPointPos,
            Gamma,
            GammaMode,
            GreenGain,
            GreenHue,
            HLC,
            HLCMask,
            HVBalance,
            HighResolution,
            HighSensitivity,
            HighlightDetail,
            Hue,
            IRCutFilter,
            Iris,
            /// <summary>
            /// Level and the lowercase level further down are two separate members, because C#
            /// identifiers are case-sensitive.
            /// </summary>
            Level,
            Limit,
            MagentaGain,
            MagentaHue,
            Matrix,
            MaxSpeed,
            MinSpeed,
            Mirror,
            NoiseReduction,
            Offset,
            Pattern,
            PatternFine,
            Phase,
            PictureEffect,
            RB,
            RG,
            RainWiper,
            RedGain,
            RedHue,
            Select,
            ShCtrlOverwrite,
            ShSpeedOverwrite,
            Sharpness,
            ShutterPosition,
            SlowShutter,
            SlowShutterLimit,
            Speed,
            SpotLight,
            Stabalizer,
            SuperLow,
            V12vOut,
            VideoEnhancement,
            VisibilityEnhancer,
            WBBlueGain,
            WBOffset,
            WBRedGain,
            WhiteBalanceMode,
            WideDynamicRange,
            YellowGain,
            YellowHue,
            autozoom,
            focusmode,
            hminerror,
            level,
            panspeed,
            tiltspeed,
            trackingMode,
            trackinggamma,
            trackingtype,
            trackingxcoord,
            trackingycoord,
            trigreset,
            verttrack,
            vminerror,
            zoomspeed,
            zoomvalue,
            /// <summary>
            /// Inserting or moving a member above this point shifts the integer of every member
            /// after it. As placed, Defog is 110.
            /// </summary>
            Defog,
            SpeedControl,
            Preset,
            /// <summary>
            /// Last of the 114 members, so SavePreset converts to 113.
            /// </summary>
            SavePreset
        }

    }
}
