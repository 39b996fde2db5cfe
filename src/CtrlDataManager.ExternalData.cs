/*
 * Turns four numeric switch states from a dynamically typed data object into "On"/"Off" text on
 * the shared m_CtrlData record, checking keys in a fixed order.
 */
namespace Zalbevan.LanleTec
{
    using System;

    partial class CtrlDataManager
    {
        /// <summary>
        /// Each key is compared with 0 and 1 at run time; any other value leaves that field
        /// unchanged, so Aux = 2 keeps its earlier text.
        /// </summary>
        private void UpdateExternalData(in dynamic GetAPIData)
        {
            // An exception on one key skips the keys after it, while fields already set keep their
            // new text; the exception is discarded.
            try
            {
                //Aux
                if (GetAPIData["Aux"] == 0)
                {
                    m_CtrlData.aux = "Off";
                }
                else if (GetAPIData["Aux"] == 1)
                {
                    m_CtrlData.aux = "On";
                }
                //RainWiper
                if (GetAPIData["RainWiper"] == 0)
                {
                    m_CtrlData.rainWiper = "Off";
                }
                else if (GetAPIData["RainWiper"] == 1)
                {
                    m_CtrlData.rainWiper = "On";
                }
                //V12vOut
                if (GetAPIData["V12vOut"] == 0)
                {
                    m_CtrlData.v12Out = "Off";
                }
                else if (GetAPIData["V12vOut"] == 1)
                {
                    m_CtrlData.v12Out = "On";
                }
                //Defog
                if (GetAPIData["Defog"] == 0)
                {
                    m_CtrlData.defog = "Off";
                }
                else if (GetAPIData["Defog"] == 1)
                {
                    m_CtrlData.defog = "On";
                }
            }
            catch (Exception e)
            {

            }
        }
    }
}
