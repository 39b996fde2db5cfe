/*
 * Copies tracking settings from a dynamic API response into the shared m_CtrlData object. Numeric
 * fields are copied directly, and integer codes are turned into the display strings used for mode,
 * type and switch states.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Net.Http;

    using Newtonsoft.Json;

    internal partial class CtrlDataManager
    {
        private void UpdateTrackingData(in dynamic GetAPIData)
        {



            // Any exception is swallowed, so fields assigned before a failing read keep their new
            // values while later ones keep their old ones.
            try
            {

                // A null value falls back to 0 instead of being stored.
                m_CtrlData.gamma_tracking = GetAPIData["trackinggamma"] ?? 0;
                m_CtrlData.hminError = GetAPIData["hminerror"] ?? 0;
                m_CtrlData.xCoord   = GetAPIData["trackingxcoord"] ?? 0;
                m_CtrlData.yCoord   = GetAPIData["trackingycoord"] ?? 0;
                m_CtrlData.vminError = GetAPIData["vminerror"] ?? 0;

                m_CtrlData.zoomValue_tracking = GetAPIData["zoomvalue"] ?? 0;

                // Codes other than 0 or 1 leave the previous string unchanged.
                if (GetAPIData["trackingMode"] == 0) m_CtrlData.trackingMode = "Off";
                else if (GetAPIData["trackingMode"] == 1) m_CtrlData.trackingMode = "On";

                // For example, a code of 3 keeps whatever type was shown before.
                if (GetAPIData["trackingtype"] == 0) m_CtrlData.trackingType = "FALL BACK";
                else if (GetAPIData["trackingtype"] == 1) m_CtrlData.trackingType = "FACE";
                else if (GetAPIData["trackingtype"] == 2) m_CtrlData.trackingType = "BODY";


                if (GetAPIData["verttrack"] == 0) m_CtrlData.vertTrack = "Off";
                else if (GetAPIData["verttrack"] == 1) m_CtrlData.vertTrack = "On";

                if (GetAPIData["autozoom"] == 0) m_CtrlData.autoZoom = "Off";
                else if (GetAPIData["autozoom"] == 1) m_CtrlData.autoZoom = "On";

                if (GetAPIData["trigreset"] == 0) m_CtrlData.trigReset = "Off";
                else if (GetAPIData["trigreset"] == 1) m_CtrlData.trigReset = "On";
            }
            catch (Exception)
            {

            }




        }

    }
}
