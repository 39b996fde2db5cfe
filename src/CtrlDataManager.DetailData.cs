/*
 * Copies detail settings from a camera API response into the shared m_CtrlData state. The response
 * is a dynamic object read by the key names shown in the format below. Numeric fields are copied
 * directly. The Bandwidth and BandwidthBalance codes are turned into display strings. The
 * DetailMode value decides whether detail reads Auto or Manual. The other keys in that format are
 * not read here.
 */
using System;
using Newtonsoft.Json;

namespace Zalbevan.LanleTec
{
    partial class CtrlDataManager
    {
        private void UpdateDetailData(in dynamic GetAPIData)
        {
            //
            // *** camera API format ***
            // {
            //     "Crispening": 50,
            //     "Level": 1,
            //     "HighlightDetail": 1,
            //     "HVBalance": 1,
            //     "Limit": 0,
            //     "SuperLow": 1,
            //     "Bandwidth": 0,
            //     "DetailMode": 1,
            //     "BandwidthSetStatus": 0,
            //     "BandwidthBalance": 0,
            //     "HVBalanceSetStatus": 1,
            //     "FreqSampling": 2,
            //     "FreqCutoff": 2,
            //     "HDetailLevel": 470,
            //     "VDetailLevel": 0,
            //     "Gamma": 3,
            //     "SDetailLevel": 0
            // }
            //

            try {
                // When a key's indexer returns null, ?? stores 0 instead, so a missing value
                // resets the field rather than keeping its previous value.
                m_CtrlData.crispening      = GetAPIData["Crispening"] ?? 0;
                m_CtrlData.detailLevel     = GetAPIData["Level"] ?? 0;
                m_CtrlData.highDetail      = GetAPIData["HighlightDetail"] ?? 0;
                m_CtrlData.hvBalance       = GetAPIData["HVBalance"] ?? 0;
                m_CtrlData.limit           = GetAPIData["Limit"] ?? 0;
                m_CtrlData.superLow        = GetAPIData["SuperLow"] ?? 0;
                // Defaults to an empty string, which matches neither "1" nor "0" below, so detail
                // then keeps whatever value it had before.
                m_CtrlData.detailMode      = GetAPIData["DetailMode"] ?? "";
                
                // Codes 0 to 4 map to DEFAULT, LOW, MIDDLE, HIGH and WIDE. For example, 2 gives
                // "MIDDLE". Any other value leaves bandwidth unchanged.
                if (GetAPIData["Bandwidth"] == 0) {
                    m_CtrlData.bandwidth = "DEFAULT";           // Bandwidth = 0
                } else {
                    if (GetAPIData["Bandwidth"] == 1) {
                        m_CtrlData.bandwidth = "LOW";           // Bandwidth = 1
                    } else {
                        if (GetAPIData["Bandwidth"] == 2) {
                            m_CtrlData.bandwidth = "MIDDLE";    // Bandwidth = 2
                        } else {
                            if (GetAPIData["Bandwidth"] == 3) {
                                m_CtrlData.bandwidth = "HIGH";  // Bandwidth = 3
                            } else {
                                if (GetAPIData["Bandwidth"] == 4) {
                                    m_CtrlData.bandwidth = "WIDE";  // Bandwidth = 4
                                }
                            }
                        }
                    }
                }
                // Code n from 0 to 4 maps to TYPEn+1. For example, 3 gives "TYPE4". Values outside
                // that range leave bwBalance unchanged.
                if (GetAPIData["BandwidthBalance"] == 0) {
                    m_CtrlData.bwBalance = "TYPE1";             // BandwidthBalance = 0
                } else {
                    if (GetAPIData["BandwidthBalance"] == 1) {
                        m_CtrlData.bwBalance = "TYPE2";         // BandwidthBalance = 1
                    } else {
                        if (GetAPIData["BandwidthBalance"] == 2) {
                            m_CtrlData.bwBalance = "TYPE3";     // BandwidthBalance = 2
                        } else {
                            if (GetAPIData["BandwidthBalance"] == 3) {
                                m_CtrlData.bwBalance = "TYPE4"; // BandwidthBalance = 3
                            } else {
                                if (GetAPIData["BandwidthBalance"] == 4) {
                                    m_CtrlData.bwBalance = "TYPE5"; // BandwidthBalance = 4
                                }
                            }
                        }
                    }
                }

                //
                // *** calculate "Auto/Manual" of "DetailMode" ***
                //
                if (m_CtrlData.detailMode == "1") {
                    m_CtrlData.detail = "Auto";
                } else {
                    if (m_CtrlData.detailMode == "0") {
                        m_CtrlData.detail = "Manual";
                    }
                }

            } catch (Exception) {
            }
            // An exception ends the update at the failing step. Fields assigned before it keep
            // their new values, later ones keep their old values, and the caller gets no sign of
            // the failure.
            return;
        }
    }
}
