/*
 * Copies advanced display settings from a dynamic API result into m_CtrlData, turning numeric
 * codes into text labels.
 */
using System;

namespace Zalbevan.LanleTec
{
    internal partial class CtrlDataManager
    {
        private void UpdateAdvancedData(in dynamic GetAPIData)
        {
            try
            {
                // A null Brightness is stored as 0, while the code fields below get no such
                // default.
                m_CtrlData.brightness = GetAPIData["Brightness"] ?? 0;
                // Each code field is compared against its listed values, so a value outside them
                // leaves the previous label in place; for example, BrightnessComp 2 sets
                // brightComp to STANDARD.
                if (GetAPIData["BrightnessComp"] == 0) { m_CtrlData.brightComp = "VERY DARK"; }
                else if (GetAPIData["BrightnessComp"] == 1) { m_CtrlData.brightComp = "DARK"; }
                else if (GetAPIData["BrightnessComp"] == 2) { m_CtrlData.brightComp = "STANDARD"; }
                else if (GetAPIData["BrightnessComp"] == 3) { m_CtrlData.brightComp = "BRIGHT"; }

                if (GetAPIData["CompLevel"] == 0) { m_CtrlData.CompLevel = "LOW"; }
                else if (GetAPIData["CompLevel"] == 1) { m_CtrlData.CompLevel = "MID"; }
                else if (GetAPIData["CompLevel"] == 2) { m_CtrlData.CompLevel = "HIGH"; }

                // Both on/off settings treat 0 as Off and 1 as On.
                if (GetAPIData["VideoEnhancement"] == 0) { m_CtrlData.videoEn = "Off"; }
                else if (GetAPIData["VideoEnhancement"] == 1) { m_CtrlData.videoEn = "On"; }

                if (GetAPIData["HighResolution"] == 0) { m_CtrlData.highRes = "Off"; }
                else if (GetAPIData["HighResolution"] == 1) { m_CtrlData.highRes = "On"; }

            }
            catch(Exception ex) { }
        }
   }
}
