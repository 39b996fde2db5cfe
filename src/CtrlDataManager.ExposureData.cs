/*
 * Copies one set of exposure readings from a dynamically typed response into the shared m_CtrlData
 * of this CtrlDataManager partial class. Numeric settings are copied as they arrive, and coded
 * settings are turned into display strings. The whole update runs inside one try block whose catch
 * ignores every exception.
 */
namespace Zalbevan.LanleTec
{
    using System;

    using Zalbevan;

    using System.Net.Sockets;
    using System.Security.Cryptography;

    internal partial class CtrlDataManager

    {
        /// <summary>
        /// Each value is read by key through the dynamic indexer, so member binding and type
        /// conversion are resolved only at run time, and a mismatch there throws.
        /// </summary>
        private void UpdateExposureData(in dynamic GetAPIData)
        {

            // If any read or assignment throws, the update stops silently: fields assigned before
            // that point keep their new values and the rest keep whatever they held before.
            try
            {
                // The null-coalescing fallback stores 0 when the indexer returns null, so these
                // numeric fields are never assigned null by this method.
                m_CtrlData.expCompLevel = GetAPIData["ExposureCompLevel"] ?? 0;
                m_CtrlData.shutterSpeed = GetAPIData["ShutterPosition"] ?? 0;
                m_CtrlData.gainLevel = GetAPIData["Gain"] ?? 0;
                m_CtrlData.irisLevel = GetAPIData["Iris"] ?? 0;
                m_CtrlData.brightLevel = GetAPIData["BrightLevel"] ?? 0;
                m_CtrlData.aeResponse = GetAPIData["AEResponse"] ?? 0;
                m_CtrlData.shutterLimit = GetAPIData["SlowShutterLimit"] ?? 0;
                m_CtrlData.gainLimit = GetAPIData["GainLimit"] ?? 0;
                m_CtrlData.maxSpeed = GetAPIData["MaxSpeed"] ?? 0;
                m_CtrlData.minSpeed = GetAPIData["MinSpeed"] ?? 0;
                m_CtrlData.gainPosition = GetAPIData["GainPointPos"] ?? 0;
                m_CtrlData.shutterSpeedOverwrite = GetAPIData["ShSpeedOverwrite"] ?? 0;


                // Only codes 0, 3, 10, 11, 13 and 14 are mapped; for example, 11 sets "IRIS-PRI".
                // Any other code matches no branch and leaves expMode at its previous value.
                if (GetAPIData["ExposureMode"] == 0)
                {
                    m_CtrlData.expMode = "FULL-AUTO";
                }
                else if (GetAPIData["ExposureMode"] == 3)
                {
                    m_CtrlData.expMode = "MANUAL";
                }
                else if (GetAPIData["ExposureMode"] == 10)
                {
                    m_CtrlData.expMode = "SHUTTER-PRI";
                }
                else if (GetAPIData["ExposureMode"] == 11)
                {
                    m_CtrlData.expMode = "IRIS-PRI";
                }
                else if (GetAPIData["ExposureMode"] == 13)
                {
                    m_CtrlData.expMode = "BRIGHT";
                }
                else if (GetAPIData["ExposureMode"] == 14)
                {
                    m_CtrlData.expMode = "GAIN-PRI";
                }

                // Each flag below uses the same rule: 0 gives "Off" and 1 gives "On". Any other
                // value leaves the stored string unchanged, so an empty string stays empty.
                if (GetAPIData["ExposureComp"] == 0)
                {
                    m_CtrlData.expCompEn = "Off";
                }
                else if (GetAPIData["ExposureComp"] == 1)
                {
                    m_CtrlData.expCompEn = "On";
                }

                if (GetAPIData["SlowShutter"] == 0)
                {
                    m_CtrlData.slowShutterEn = "Off";
                }
                else if (GetAPIData["SlowShutter"] == 1)
                {
                    m_CtrlData.slowShutterEn = "On";
                }

                if (GetAPIData["HighSensitivity"] == 0)
                {
                    m_CtrlData.highSensitivity = "Off";
                }
                else if (GetAPIData["HighSensitivity"] == 1)
                {
                    m_CtrlData.highSensitivity = "On";
                }

                if (GetAPIData["SpotLight"] == 0)
                {
                    m_CtrlData.spotLight = "Off";
                }
                else if (GetAPIData["SpotLight"] == 1)
                {
                    m_CtrlData.spotLight = "On";
                }

                if (GetAPIData["BackLight"] == 0)
                {
                    m_CtrlData.backLight = "Off";
                }
                else if (GetAPIData["BackLight"] == 1)
                {
                    m_CtrlData.backLight = "On";
                }

                if (GetAPIData["GainPoint"] == 0)
                {
                    m_CtrlData.gainPoint = "Off";
                }
                else if (GetAPIData["GainPoint"] == 1)
                {
                    m_CtrlData.gainPoint = "On";
                }

                // This is the last flag, so it is the last field this method sets.
                if (GetAPIData["ShCtrlOverwrite"] == 0)
                {
                    m_CtrlData.shutterCtrlOverwrite = "Off";
                }
                else if (GetAPIData["ShCtrlOverwrite"] == 1)
                {
                    m_CtrlData.shutterCtrlOverwrite = "On";
                }

            }

            catch (Exception)
            {
            }
        }
    }
}
