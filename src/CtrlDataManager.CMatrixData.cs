/*
 * Copies color matrix settings from a dynamically typed API result into the shared m_CtrlData
 * fields, one field per named entry, and uses 0 when an entry yields null.
 */
namespace Zalbevan.LanleTec
{
    using System;


    partial class CtrlDataManager
    {
        #region Update all color matrix control data

        private void UpdateCMatrixData(in dynamic GetAPIData)
        {
            // Any exception ends the copy without notice, so fields set before the failing entry
            // keep their new values and later fields keep their previous ones.
            try
            {
                // The dynamic assignment converts each value to the field's type at runtime.
                m_CtrlData.blueGain = GetAPIData["BlueGain"] ?? 0;
                m_CtrlData.blueHue = GetAPIData["BlueHue"] ?? 0;
                m_CtrlData.cyanGain = GetAPIData["CyanGain"] ?? 0;
                m_CtrlData.cyanHue = GetAPIData["CyanHue"] ?? 0;
                m_CtrlData.greenGain = GetAPIData["GreenGain"] ?? 0;
                m_CtrlData.greenHue = GetAPIData["GreenHue"] ?? 0;
                m_CtrlData.magGain = GetAPIData["MagentaGain"] ?? 0;
                m_CtrlData.magHue = GetAPIData["MagentaHue"] ?? 0;
                m_CtrlData.redGain = GetAPIData["RedGain"] ?? 0;
                m_CtrlData.redHue = GetAPIData["RedHue"] ?? 0;
                m_CtrlData.yellowGain = GetAPIData["YellowGain"] ?? 0;
                m_CtrlData.yellowHue = GetAPIData["YellowHue"] ?? 0;
                m_CtrlData.colourGain = GetAPIData["ExtColourGain"] ?? 0;
                m_CtrlData.huePhase = GetAPIData["ExtHuePhase"] ?? 0;
            }
            catch (Exception) { }
        }

        #endregion

    }
}
