/*
 * Copies pan, tilt and zoom speeds and the focus and speed-control modes from a dynamically typed
 * API response into m_CtrlData, turning numeric mode codes into text labels.
 */
namespace Zalbevan.LanleTec
{
    using System;

    using Newtonsoft.Json;

    internal partial class CtrlDataManager
    {
        private void UpdatePTZData(in dynamic GetAPIData)
        {
            // Any exception is swallowed, so fields set before a failing lookup keep their new
            // values while later ones keep their old ones.
            try
            {
                // A null lookup result is stored as speed 0.
                this.m_CtrlData.panSpeed = GetAPIData["panspeed"] ?? 0;
                this.m_CtrlData.tiltSpeed = GetAPIData["tiltspeed"] ?? 0;
                this.m_CtrlData.zoomSpeed = GetAPIData["zoomspeed"] ?? 0;
                // A code other than 0 or 1 leaves the previous focusMode unchanged, and
                // speedControl below behaves the same way.
                if (GetAPIData["focusmode"] == 0)
                {
                    this.m_CtrlData.focusMode = "Manual";
                }
                else if (GetAPIData["focusmode"] == 1)
                {
                    this.m_CtrlData.focusMode = "Auto";
                }
                if (GetAPIData["speedcontrol"] == 0)
                {
                    this.m_CtrlData.speedControl = "Fine";
                }
                else if (GetAPIData["speedcontrol"] == 1)
                {
                    this.m_CtrlData.speedControl = "Std";
                }
            }
            catch (Exception) { }
        }
    }
}
