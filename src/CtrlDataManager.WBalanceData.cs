/*
 * Reads white balance settings from a dynamic API response into m_CtrlData. Numeric gains, levels,
 * phase, offset and speed are copied directly, while the mode, matrix and select codes are
 * translated into display strings. A code with no matching branch leaves the previous string in
 * place.
 */
namespace Zalbevan.LanleTec
{
    using System;


    using System.Security.Cryptography;

    using System.Net.Sockets;
    using System.Net.NetworkInformation;
    using System.Net.Http.Headers;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    partial class CtrlDataManager
    {
        private void UpdateWBalanceData(in dynamic GetAPIData)
        {
            // Any exception is swallowed. Fields assigned before the failing lookup keep their new
            // values, and the fields after it keep their old ones.
            try
            {
                // Each numeric field falls back to 0 when its lookup yields null.
                m_CtrlData.camRedGain = GetAPIData["WBRedGain"] ?? 0;
                m_CtrlData.camBlueGain = GetAPIData["WBBlueGain"] ?? 0;
                m_CtrlData.colorTemp = GetAPIData["ColorTemperature"] ?? 0;
                m_CtrlData.BG = GetAPIData["BG"] ?? 0;
                m_CtrlData.BR = GetAPIData["BR"] ?? 0;
                m_CtrlData.GB = GetAPIData["GB"] ?? 0;
                m_CtrlData.GR = GetAPIData["GR"] ?? 0;
                m_CtrlData.RB = GetAPIData["RB"] ?? 0;
                m_CtrlData.RG = GetAPIData["RG"] ?? 0;
                m_CtrlData.wb_level = GetAPIData["Level"] ?? 0;
                m_CtrlData.phase = GetAPIData["Phase"] ?? 0;
                m_CtrlData.wb_offset = GetAPIData["WBOffset"] ?? 0;
                m_CtrlData.speed = GetAPIData["Speed"] ?? 0;

                // For example, a mode of 3 sets "ONEPUSH", while a code outside 0 to 9 skips every
                // branch and keeps the current wbMode.
                if (GetAPIData["WhiteBalanceMode"] == 0) { m_CtrlData.wbMode = "AUTO"; }
                else if (GetAPIData["WhiteBalanceMode"] == 1) { m_CtrlData.wbMode = "INDOOR"; }
                else if (GetAPIData["WhiteBalanceMode"] == 2) { m_CtrlData.wbMode = "OUTDOOR"; }
                else if (GetAPIData["WhiteBalanceMode"] == 3) { m_CtrlData.wbMode = "ONEPUSH"; }
                else if (GetAPIData["WhiteBalanceMode"] == 4) { m_CtrlData.wbMode = "ATW"; }
                else if (GetAPIData["WhiteBalanceMode"] == 5) { m_CtrlData.wbMode = "USER"; }
                else if (GetAPIData["WhiteBalanceMode"] == 6) { m_CtrlData.wbMode = "OUTDOOR-AUTO"; }
                else if (GetAPIData["WhiteBalanceMode"] == 7) { m_CtrlData.wbMode = "SVL-AUTO"; }
                else if (GetAPIData["WhiteBalanceMode"] == 8) { m_CtrlData.wbMode = "SVL"; }
                else if (GetAPIData["WhiteBalanceMode"] == 9) { m_CtrlData.wbMode = "SVL-OUTDOOR-AUTO"; }

                if (GetAPIData["Matrix"] == 0) { m_CtrlData.matrix = "Off"; }
                else if (GetAPIData["Matrix"] == 1) { m_CtrlData.matrix = "On"; }

                // Only codes 2 to 5 are mapped, so 0, 1 or any other value leaves select
                // untouched.
                if (GetAPIData["Select"] == 2) { m_CtrlData.select = "STD"; }
                else if (GetAPIData["Select"] == 3) { m_CtrlData.select = "OFF"; }
                else if (GetAPIData["Select"] == 4) { m_CtrlData.select = "HIGH-SAT"; }
                else if (GetAPIData["Select"] == 5) { m_CtrlData.select = "FL-LIGHT"; }

            }
            catch (Exception)
            {
            }
        }
    }
}
