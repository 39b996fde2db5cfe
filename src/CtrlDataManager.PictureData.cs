/*
 * Copies picture settings from a dynamic API response into the shared m_CtrlData object held by
 * CtrlDataManager. Numeric levels are cast to int, with a null entry becoming 0. Coded switches
 * are mapped to display strings.
 */
namespace Zalbevan.LanleTec
{
    using System;

    internal partial class CtrlDataManager
    {
        private void UpdatePictureData(in dynamic GetAPIData)
        {
            // Any exception, such as a value that cannot convert to int, is caught and discarded.
            // Fields assigned before it keep their new values, and all later fields keep their
            // previous ones.
            try
            {
                // The ?? 0 applies before the cast, so a null entry stores 0; for example, a null
                // Colour gives saturation 0.
                this.m_CtrlData.saturation = (int)(GetAPIData["Colour"] ?? 0);
                this.m_CtrlData.hue = (int)(GetAPIData["Hue"] ?? 0);
                this.m_CtrlData.contrast = (int)(GetAPIData["Contrast"] ?? 0);
                this.m_CtrlData.gamma = (int)(GetAPIData["Gamma"] ?? 0);
                this.m_CtrlData.sharpness = (int)(GetAPIData["Sharpness"] ?? 0);
                this.m_CtrlData.NR = (int)(GetAPIData["NoiseReduction"] ?? 0);
                this.m_CtrlData.WDR = (int)(GetAPIData["WideDynamicRange"] ?? 0);
                this.m_CtrlData.threeDR = (int)(GetAPIData["3DNR"] ?? 0);
                this.m_CtrlData.twoDR = (int)(GetAPIData["2DNR"] ?? 0);
                this.m_CtrlData.highlightMask = (int)(GetAPIData["HLCMask"] ?? 0);
                // Codes 0 to 3 map to OFF, LOW, MID and HIGH in upper case; any other code matches
                // no branch and leaves chromeSuppress unchanged.
                if ((GetAPIData["ChromeSuppress"] == 0))
                    this.m_CtrlData.chromeSuppress = "OFF";
                else if ((GetAPIData["ChromeSuppress"] == 1))
                    this.m_CtrlData.chromeSuppress = "LOW";
                else if ((GetAPIData["ChromeSuppress"] == 2))
                    this.m_CtrlData.chromeSuppress = "MID";
                else if ((GetAPIData["ChromeSuppress"] == 3))
                    this.m_CtrlData.chromeSuppress = "HIGH";

                // Unlike chromeSuppress, these switches use mixed-case Off and On; a code other
                // than 0 or 1 keeps the earlier string.
                if ((GetAPIData["HLC"] == 0))
                    this.m_CtrlData.highComp = "Off";
                else if ((GetAPIData["HLC"] == 1))
                    this.m_CtrlData.highComp = "On";

                if ((GetAPIData["IRCutFilter"] == 0))
                    this.m_CtrlData.irCutFilter = "Off";
                else if ((GetAPIData["IRCutFilter"] == 1))
                    this.m_CtrlData.irCutFilter = "On";

                // Here 1 is checked first and maps to BW, while 0 maps to Off.
                if ((GetAPIData["PictureEffect"] == 1))
                    this.m_CtrlData.pic_effect = "BW";
                else if ((GetAPIData["PictureEffect"] == 0))
                    this.m_CtrlData.pic_effect = "Off";

                if ((GetAPIData["Flip"] == 0))
                    this.m_CtrlData.flip = "Off";
                else if ((GetAPIData["Flip"] == 1))
                    this.m_CtrlData.flip = "On";

                if ((GetAPIData["Mirror"] == 0))
                    this.m_CtrlData.mirror = "Off";
                else if ((GetAPIData["Mirror"] == 1))
                    this.m_CtrlData.mirror = "On";

                if ((GetAPIData["Stabalizer"] == 0))
                    this.m_CtrlData.stabilizer = "Off";
                else if ((GetAPIData["Stabalizer"] == 1))
                    this.m_CtrlData.stabilizer = "On";

                if ((GetAPIData["BackLightComp"] == 0))
                    this.m_CtrlData.backlightComp = "Off";
                else if ((GetAPIData["BackLightComp"] == 1))
                    this.m_CtrlData.backlightComp = "On";

            }
            catch (Exception)
            {

            }
        }
    }
}
