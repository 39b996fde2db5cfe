namespace Zalbevan.LanleTec
{
    using System;
    using System.Linq;

    /// <summary>
    /// Label tables of the camera dials. GetAdjustmentValue shows a dial's stored value through
    /// these arrays, using the value as the index, so every table starts at index 0 and reaches
    /// the highest value that ApplyAdjustment can clamp to. The suffix names the model group:
    /// _100 for versions outside 4 to 12, _200 for 4 to 9, _400 and _4k for 10 to 12.
    /// </summary>
    internal class CtrlConstValues
    {
        // Exposure compensation steps, symmetric around the centre index.
        public readonly String[] expLevel_100 = Enumerable.Range(0, 15).Select(i => (i - 7).ToString("+0;-0;0")).ToArray();
        public readonly String[] expLevel_200 = Enumerable.Range(0, 256).Select(i => (i - 128).ToString("+0;-0;0")).ToArray();
        public readonly String[] expLevel_400 = Enumerable.Range(0, 15).Select(i => (i - 7).ToString("+0;-0;0")).ToArray();

        // Gain in 3 dB steps.
        public readonly String[] gainLvl_100 = Enumerable.Range(0, 16).Select(i => i * 3 + " dB").ToArray();
        public readonly String[] gainLvl_200 = Enumerable.Range(0, 16).Select(i => i * 3 + " dB").ToArray();
        public readonly String[] gainLvl_400 = Enumerable.Range(0, 18).Select(i => i * 3 + " dB").ToArray();

        // Iris as F-numbers from closed to fully open. Below the first open position the iris is
        // closed.
        public readonly String[] irisLvl_100 = { "CLOSE", "F14", "F11", "F9.6", "F8", "F6.8", "F5.6", "F4.8", "F4", "F3.4", "F2.8", "F2.4", "F2", "F1.6" };
        public readonly String[] irisLvl_200 = { "CLOSE", "CLOSE", "CLOSE", "CLOSE", "CLOSE",
            "F16", "F14", "F11", "F9.6", "F8", "F6.8", "F5.6", "F4.8", "F4", "F3.4", "F2.8", "F2.4", "F2" };
        public readonly String[] irisLvl_400 = { "CLOSE", "CLOSE", "CLOSE", "CLOSE", "CLOSE",
            "F22", "F19", "F16", "F14", "F13", "F11", "F9.6", "F8.7", "F8", "F7.3", "F6.8",
            "F6.2", "F5.6", "F5.2", "F4.8", "F4.4", "F4", "F3.7", "F3.4", "F3.1", "F2.8" };
        public readonly String[] irisLvl_4k = { "CLOSE", "CLOSE", "CLOSE", "CLOSE", "CLOSE",
            "F11", "F10", "F9.6", "F8.7", "F8", "F7.3", "F6.8", "F6.2", "F5.6", "F5.2", "F4.8",
            "F4.4", "F4", "F3.7", "F3.4", "F3.1", "F2.8", "F2.6", "F2.4", "F2.2", "F2" };

        // Shutter times in seconds, from the slowest to the fastest, for the frame-rate family in
        // the name.
        public readonly String[] shtrLimit_200 = { "1/60", "1/30", "1/15", "1/8", "1/4", "1/2", "1" };
        public readonly String[] shtrSpeed_6030_100 = { "1", "1/2", "1/4", "1/8", "1/15", "1/30", "1/60", "1/90",
            "1/100", "1/125", "1/180", "1/250", "1/350", "1/500", "1/725", "1/1000", "1/1500", "1/2000",
            "1/3000", "1/4000", "1/6000", "1/10000" };
        public readonly String[] shtrSpeed_5025_100 = { "1", "1/2", "1/3", "1/6", "1/12", "1/25", "1/50", "1/75",
            "1/100", "1/120", "1/150", "1/215", "1/300", "1/425", "1/600", "1/1000", "1/1250", "1/1750",
            "1/2500", "1/3500", "1/6000", "1/10000" };
        public readonly String[] shtrSpeed_6030_400 = { "1", "1/2", "1/3", "1/4", "1/6", "1/8", "1/10", "1/15",
            "1/20", "1/30", "1/40", "1/50", "1/60", "1/90", "1/100", "1/120", "1/125", "1/180", "1/250",
            "1/350", "1/500", "1/725", "1/1000", "1/1500", "1/2000", "1/3000", "1/4000", "1/6000", "1/8000",
            "1/10000", "1/12000", "1/16000", "1/20000", "1/30000" };
        public readonly String[] shtrSpeed_5025_400 = { "1", "1/2", "1/3", "1/4", "1/6", "1/8", "1/12", "1/17",
            "1/25", "1/33", "1/40", "1/50", "1/60", "1/75", "1/100", "1/120", "1/150", "1/215", "1/300",
            "1/425", "1/600", "1/800", "1/1000", "1/1250", "1/1750", "1/2500", "1/3500", "1/5000", "1/6000",
            "1/8000", "1/10000", "1/12000", "1/16000", "1/20000" };
        public readonly String[] shtrSpeed_2398_400 = { "1", "1/2", "1/3", "1/4", "1/6", "1/8", "1/12", "1/16",
            "1/24", "1/32", "1/40", "1/48", "1/60", "1/72", "1/96", "1/120", "1/144", "1/192", "1/250",
            "1/350", "1/500", "1/725", "1/1000", "1/1500", "1/2000", "1/3000", "1/4000", "1/5000", "1/6000",
            "1/8000", "1/10000", "1/12000", "1/16000", "1/20000" };

        // Gain limits in dB; with high sensitivity on, the same positions reach higher.
        public readonly String[] gainLimit_200 = Enumerable.Range(0, 16).Select(i => i * 3 + " dB").ToArray();
        public readonly String[] gainLimitoff_400 = Enumerable.Range(0, 14).Select(i => i * 3 + " dB").ToArray();
        public readonly String[] gainLimiton_400 = Enumerable.Range(0, 14).Select(i => i * 3 + 6 + " dB").ToArray();

        // White-balance tint ratios, offset and phase, symmetric around the centre index.
        public readonly String[] gainValues = Enumerable.Range(0, 199).Select(i => (i - 99).ToString("+0;-0;0")).ToArray();
        public readonly String[] offsetValue = Enumerable.Range(0, 15).Select(i => (i - 7).ToString("+0;-0;0")).ToArray();
        public readonly String[] phaseValue = Enumerable.Range(0, 15).Select(i => (i - 7).ToString("+0;-0;0")).ToArray();

        // Gamma and black levels, and the detail balance, symmetric around the centre index.
        public readonly String[] blackGammaLevel = Enumerable.Range(0, 15).Select(i => (i - 7).ToString("+0;-0;0")).ToArray();
        public readonly String[] effectValues = Enumerable.Range(0, 7).Select(i => (i - 3).ToString("+0;-0;0")).ToArray();
        public readonly String[] level = Enumerable.Range(0, 15).Select(i => (i - 7).ToString("+0;-0;0")).ToArray();
        public readonly String[] offsetGammaValues = Enumerable.Range(0, 129).Select(i => (i - 64).ToString("+0;-0;0")).ToArray();
        public readonly String[] blackLevelValues = Enumerable.Range(0, 97).Select(i => (i - 48).ToString("+0;-0;0")).ToArray();
        public readonly String[] hvBalanceValues = Enumerable.Range(0, 10).Select(i => (i - 7).ToString("+0;-0;0")).ToArray();

        public readonly String[] sharpness_200 = Enumerable.Range(0, 256).Select(i => i.ToString()).ToArray();

        // Noise reduction and wide dynamic range: "Off", then the levels.
        public readonly String[] NRValues = { "Off", "1", "2", "3", "4", "5" };
        public readonly String[] WDRValues = { "Off", "1", "2", "3", "4", "5", "6" };
        public readonly String[] threeDRValues = { "Off", "1", "2", "3", "4", "5" };
        public readonly String[] twoDRValues = { "Off", "1", "2", "3", "4", "5" };

        // Tracking sliders.
        public readonly String[] sliderTrackValues = Enumerable.Range(0, 11).Select(i => i.ToString()).ToArray();
        public readonly String[] zoomTrackingValues = Enumerable.Range(0, 11).Select(i => i.ToString()).ToArray();
    }
}
