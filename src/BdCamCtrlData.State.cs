/*
 * Reads camera control state for the channel in m_ActiveChannel, either from a local HTTP service
 * on port 7080 or from values held in m_CtrlManager.m_CtrlData. The HTTP helpers put the channel
 * index in a query string, block on the reply and parse it as a JSON object, turning any failure
 * into a fallback result. GetAdjustmentValue picks a control by the prefix of its name and a
 * lookup table by GetVersion() and, for shutter controls, by the format CheckVideoFormat reports,
 * then returns the value as text. The change-status getters read and then clear their flags, and
 * the page methods forward to m_CtrlManager.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public partial class BdCamCtrlData
    {
        /// <summary>
        /// Asks the local service for the active channel's info and copies its host_name and format
        /// fields into the caller's variables. On any failure both ref arguments keep whatever the
        /// caller passed in, so callers should seed them with defaults. If a JSON object comes back
        /// without one of the keys, the JObject indexer yields null and that argument is set to
        /// null.
        /// </summary>
        public void GetChannelInformation(ref String sHostName, ref String sFormat)
        {
            // Stays null when the request or the parse throws, which is the condition tested after
            // the client is disposed.
            dynamic camJsonString = null;

            HttpClient client = new HttpClient();
            // The channel index is appended to the query string. No timeout is set here, so a
            // stalled service can block this call for HttpClient's default timeout of 100 seconds.
            client.BaseAddress = new Uri("http://localhost:7080/?cmd=source&subcmd=chinfo&idx=" + m_ActiveChannel.ToString());
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            try
            {
                // Blocking on .Result makes the call synchronous and wraps failures in
                // AggregateException. Any status code is accepted, so an error reply reaches the
                // parser and lands in the catch only if its body is not a JSON object.
                HttpResponseMessage response = client.GetAsync(client.BaseAddress).Result;
                Task<string> readTask = response.Content.ReadAsStringAsync();
                camJsonString = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(readTask.Result);
            }
            catch (Exception)
            {
                // Connection failures, timeouts and malformed JSON all end here and are handled
                // the same way.
                camJsonString = null;
            }

            // Dispose of the HttpClient instance
            client.Dispose();
            // Returning here leaves both ref arguments exactly as the caller supplied them.
            if (camJsonString == null)
            {
                return;
            }
            // camJsonString is dynamic, so each token is converted to String at run time.
            sHostName = camJsonString["host_name"];
            sFormat = camJsonString["format"];
        }

        /// <summary>
        /// Channel 0 counts as no active channel: the manager is not consulted and false is
        /// returned.
        /// </summary>
        public Boolean UpdateCtrlData()
        {
            Boolean updateStatus = false;

            if (m_ActiveChannel != 0)
            {
                updateStatus = m_CtrlManager.UpdateCtrlData();
            }
            return updateStatus;
        }

        /// <summary>
        /// Read-and-clear: it returns the manager's button-changed flag and then resets it, so each
        /// change is reported to one caller only. With channel 0 the flag is neither read nor
        /// cleared, so a pending change is kept until a non-zero channel is active.
        /// </summary>
        public Boolean GetBtnChangeStatus()
        {
            Boolean updateStatus = false;

            if (m_ActiveChannel != 0)
            {
                updateStatus = m_CtrlManager.GetBtnChangeStatus();

                m_CtrlManager.SetBtnChangeStatus(false);
            }
            return updateStatus;
        }
        /// <summary>
        /// Same read-and-clear pattern as GetBtnChangeStatus, applied to the slider flag; two calls
        /// after a single change return true and then false.
        /// </summary>
        public Boolean GetSliderChangeStatus()
        {
            Boolean updateStatus = false;

            if (m_ActiveChannel != 0)
            {
                updateStatus = m_CtrlManager.GetSliderChangeStatus();
                m_CtrlManager.SetSliderChangeStatus(false);
            }
            return updateStatus;
        }

        /// <summary>
        /// Unlike the status getters, the page methods forward to m_CtrlManager whatever
        /// m_ActiveChannel holds, including 0.
        /// </summary>
        public Pages GetCurrentPage()
        { 
            return m_CtrlManager.GetCurrentPage();
        }

        public void SetCurrentPage(Pages ePage)
        {
            m_CtrlManager.SetCurrentPage(ePage);
        }

        public Pages SetInitialPageBasedOnVersion(int nVersionNumber)
        {
            return m_CtrlManager.SetInitialPageBasedOnVersion(nVersionNumber);
        }

        /// <summary>
        /// The page handed to the manager comes from Instance.GetCurrentPage(), not from this
        /// object's own GetCurrentPage, so the list follows the page of the object Instance refers
        /// to.
        /// </summary>
        public List<String> PageList()
        {
            return m_CtrlManager.PageList(Instance.GetCurrentPage());
        }

        /// <summary>
        /// Fetches the active channel's video format string, such as "1080p50", from the local
        /// service. Any exception makes it return the literal "Exception". That text matches none
        /// of the format comparisons in GetAdjustmentValue, so shutter lookups there fall through
        /// to their shtrSpeed_6030 tables.
        /// </summary>
        public String CheckVideoFormat()
        {
            HttpClient client = new HttpClient();

            String sVideoFormat = "";

            try
            {
                // 0.1 seconds is 100 ms; a slower reply throws inside this try and is treated as a
                // failure.
                client.Timeout = TimeSpan.FromSeconds(0.1);

                client.BaseAddress = new Uri("http://localhost:7080/?cmd=source&subcmd=videoformat&idx=" + m_ActiveChannel.ToString());
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = client.GetAsync(client.BaseAddress).Result;
                Task<string> readTask = response.Content.ReadAsStringAsync();
                dynamic camJsonString = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(readTask.Result);
                // If the object has no videoformat property, the indexer yields null and calling
                // ToString on that null dynamic value throws, so this case also returns
                // "Exception".
                sVideoFormat = camJsonString["videoformat"].ToString();
            }
            catch (Exception)
            {
                // The client is disposed on both exit paths, because this catch returns before the
                // dispose below.
                client.Dispose();
                return "Exception";
            }

            // Dispose of the HttpClient instance
            client.Dispose();
            return sVideoFormat;
        }

        /// <summary>
        /// Maps a control name to the text of its current value in m_CtrlManager.m_CtrlData.
        /// Branches are tested in order with StartsWith and the first match wins, so text after a
        /// known prefix is ignored. A new name placed after a prefix it begins with would never be
        /// reached. An unknown name, or a control not offered for the detected version, returns
        /// null, and a null actionParameter throws from StartsWith. Table-based controls use the
        /// stored value as the lookup key. Version bands: 4–9 use the _200 tables, 10–12 the _400
        /// tables, and any other version the _100 tables.
        /// </summary>
        public String GetAdjustmentValue(String actionParameter)
        {
            // Read once on every call, even for controls whose value does not depend on the
            // version.
            int nMeldefenCamVersion = GetVersion();
            if (actionParameter.StartsWith("ECLevel"))
            {
                // Example: version 7 looks up expCompLevel in expLevel_200, version 11 uses
                // expLevel_400, and versions 0–3 or 13 use expLevel_100.
                if (nMeldefenCamVersion >= 4 && nMeldefenCamVersion <= 9)
                {
                    return m_controlConsts.expLevel_200.GetValue(m_CtrlManager.m_CtrlData.expCompLevel).ToString();
                }
                else if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    return m_controlConsts.expLevel_400.GetValue(m_CtrlManager.m_CtrlData.expCompLevel).ToString();
                }
                else
                {
                    return m_controlConsts.expLevel_100.GetValue(m_CtrlManager.m_CtrlData.expCompLevel).ToString();
                }
            }
            else if (actionParameter.StartsWith("AEResp"))
            {
                return m_CtrlManager.m_CtrlData.aeResponse.ToString();
            }
            else if (actionParameter.StartsWith("BrLevel"))
            {
                return m_CtrlManager.m_CtrlData.brightLevel.ToString();
            }
            else if (actionParameter.StartsWith("GLevel"))
            {
                // Here the 10–12 band is tested before 4–9, but the ranges do not overlap, so the
                // band mapping matches ECLevel.
                if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    return m_controlConsts.gainLvl_400.GetValue(m_CtrlManager.m_CtrlData.gainLevel).ToString();
                }
                else if (nMeldefenCamVersion >= 4 && nMeldefenCamVersion <= 9)
                {
                    return m_controlConsts.gainLvl_200.GetValue(m_CtrlManager.m_CtrlData.gainLevel).ToString();
                }
                else
                {
                    return m_controlConsts.gainLvl_100.GetValue(m_CtrlManager.m_CtrlData.gainLevel).ToString();
                }
            }
            else if (actionParameter.StartsWith("ILevel"))
            {
                // Iris splits the 10–12 band: versions 10 and 12 use irisLvl_400, while version 11
                // alone uses irisLvl_4k.
                if (nMeldefenCamVersion >= 4 && nMeldefenCamVersion <= 9)
                {
                    return m_controlConsts.irisLvl_200.GetValue(m_CtrlManager.m_CtrlData.irisLevel).ToString();
                }
                else if (nMeldefenCamVersion == 10 || nMeldefenCamVersion == 12)
                {
                    return m_controlConsts.irisLvl_400.GetValue(m_CtrlManager.m_CtrlData.irisLevel).ToString();
                }
                else if (nMeldefenCamVersion == 11)
                {
                    return m_controlConsts.irisLvl_4k.GetValue(m_CtrlManager.m_CtrlData.irisLevel).ToString();
                }
                else
                {
                    return m_controlConsts.irisLvl_100.GetValue(m_CtrlManager.m_CtrlData.irisLevel).ToString();
                }
            }
            else if (actionParameter.StartsWith("OSpeed"))
            {
                return (m_CtrlManager.m_CtrlData.shutterSpeedOverwrite).ToString();
            }
            else if (actionParameter.StartsWith("SSLimit"))
            {
                // Only versions 4–12 have a shutter limit. For 4–9 the table ignores the video
                // format, for 10–12 it depends on it, and any other version returns null.
                if (nMeldefenCamVersion >= 4 && nMeldefenCamVersion <= 9)
                {
                    return m_controlConsts.shtrLimit_200.GetValue(m_CtrlManager.m_CtrlData.shutterLimit).ToString();
                }
                else if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    // Format groups used by every shutter branch for 10–12: the 24 and 23.97
                    // formats pick the _2398_400 table, and the listed 50 and 25 formats pick
                    // _5025_400. Everything else, including unlisted formats and the "Exception"
                    // failure text, picks _6030_400. Comparisons are exact and case-sensitive. For
                    // example, "720p25" selects shtrSpeed_5025_400.
                    String data = CheckVideoFormat();
                    if ((data == "1080p24") || (data == "1080p23.97") || (data == "2160p24") || (data == "2160p23.97"))
                    {
                        return m_controlConsts.shtrSpeed_2398_400.GetValue(m_CtrlManager.m_CtrlData.shutterLimit).ToString();
                    }
                    else if ((data == "1080p50") || (data == "1080i50") || (data == "1080p25") || (data == "720p50") || (data == "720p25") || (data == "2160p25"))
                    {
                        return m_controlConsts.shtrSpeed_5025_400.GetValue(m_CtrlManager.m_CtrlData.shutterLimit).ToString();
                    }
                    else
                    {
                        return m_controlConsts.shtrSpeed_6030_400.GetValue(m_CtrlManager.m_CtrlData.shutterLimit).ToString();
                    }
                }
                else
                {
                    return null;
                }
            }
            else if (actionParameter.StartsWith("GLimit"))
            {
                if (nMeldefenCamVersion >= 4 && nMeldefenCamVersion <= 9)
                {
                    return m_controlConsts.gainLimit_200.GetValue(m_CtrlManager.m_CtrlData.gainLimit).ToString();
                }
                else if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    // The table depends on highSensitivity, compared as exact, case-sensitive
                    // text; any value other than "Off" or "On" returns null.
                    if (m_CtrlManager.m_CtrlData.highSensitivity == "Off")
                    {
                        return m_controlConsts.gainLimitoff_400.GetValue(m_CtrlManager.m_CtrlData.gainLimit).ToString();
                    }
                    else if (m_CtrlManager.m_CtrlData.highSensitivity == "On")
                    {
                        return m_controlConsts.gainLimiton_400.GetValue(m_CtrlManager.m_CtrlData.gainLimit).ToString();
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else if (actionParameter.StartsWith("PPosition"))
            {
                // Looks up gainPosition in the same gainLvl_400 table used for GLevel, and only
                // for versions 10–12.
                if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    return m_controlConsts.gainLvl_400.GetValue(m_CtrlManager.m_CtrlData.gainPosition).ToString();
                }
                else
                {
                    return null;
                }
            }
            else if (actionParameter.StartsWith("MaxSpeed"))
            {
                if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    // The format is queried only inside the 10–12 branch, so other versions return
                    // null without an HTTP call.
                    String data = CheckVideoFormat();
                    if ((data == "1080p24") || (data == "1080p23.97") || (data == "2160p24") || (data == "2160p23.97"))
                    {
                        return m_controlConsts.shtrSpeed_2398_400.GetValue(m_CtrlManager.m_CtrlData.maxSpeed).ToString();
                    }
                    else if ((data == "1080p50") || (data == "1080i50") || (data == "1080p25") || (data == "720p50") || (data == "720p25") || (data == "2160p25"))
                    {
                        return m_controlConsts.shtrSpeed_5025_400.GetValue(m_CtrlManager.m_CtrlData.maxSpeed).ToString();
                    }
                    else
                    {
                        return m_controlConsts.shtrSpeed_6030_400.GetValue(m_CtrlManager.m_CtrlData.maxSpeed).ToString();
                    }
                }
                else
                {
                    return null;
                }
            }
            else if (actionParameter.StartsWith("MinSpeed"))
            {
                // Unlike MaxSpeed, the format is fetched before the version test, so a version
                // outside 10–12 still makes a request of up to 100 ms before null is returned.
                String data = CheckVideoFormat();

                if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    if ((data == "1080p24") || (data == "1080p23.97") || (data == "2160p24") || (data == "2160p23.97"))
                    {
                        return m_controlConsts.shtrSpeed_2398_400.GetValue(m_CtrlManager.m_CtrlData.minSpeed).ToString();
                    }
                    else if ((data == "1080p50") || (data == "1080i50") || (data == "1080p25") || (data == "720p50") || (data == "720p25") || (data == "2160p25"))
                    {
                        return m_controlConsts.shtrSpeed_5025_400.GetValue(m_CtrlManager.m_CtrlData.minSpeed).ToString();
                    }
                    else
                    {
                        return m_controlConsts.shtrSpeed_6030_400.GetValue(m_CtrlManager.m_CtrlData.minSpeed).ToString();
                    }
                }
                else
                {
                    return null;
                }
            }
            else if (actionParameter.StartsWith("ShSpeed"))
            {
                // The format is fetched up front and used by both the 10–12 and 4–9 bands;
                // versions outside 4–12 ignore it.
                String data = CheckVideoFormat();

                if (nMeldefenCamVersion >= 10 && nMeldefenCamVersion <= 12)
                {
                    if ((data == "1080p24") || (data == "1080p23.97") || (data == "2160p24")|| (data == "2160p23.97"))
                    {
                        return m_controlConsts.shtrSpeed_2398_400.GetValue(m_CtrlManager.m_CtrlData.shutterSpeed).ToString();
                    }
                    else if ((data == "1080p50") || (data== "1080i50") || (data == "1080p25") || (data == "720p50") || (data == "720p25") || (data == "2160p25"))
                    {
                        return m_controlConsts.shtrSpeed_5025_400.GetValue(m_CtrlManager.m_CtrlData.shutterSpeed).ToString();
                    }
                    else
                    {
                        return m_controlConsts.shtrSpeed_6030_400.GetValue(m_CtrlManager.m_CtrlData.shutterSpeed).ToString();
                    }
                }
                else if (nMeldefenCamVersion >= 4 && nMeldefenCamVersion <= 9)
                {
                    // For 4–9 there are only two tables, and this list has no 2160p25 and no 24
                    // formats. So "1080p24" or "2160p25" on version 6 reads shtrSpeed_6030_100.
                    if ((data == "1080p50") || (data == "1080i50") || (data == "1080p25") || (data == "720p50") || (data == "720p25"))
                    {
                        return m_controlConsts.shtrSpeed_5025_100.GetValue(m_CtrlManager.m_CtrlData.shutterSpeed).ToString();
                    }
                    else
                    {
                        return m_controlConsts.shtrSpeed_6030_100.GetValue(m_CtrlManager.m_CtrlData.shutterSpeed).ToString();
                    }
                }
                else
                {
                    // Versions outside 4–12 read shtrSpeed_6030_100 whatever format was reported.
                    return m_controlConsts.shtrSpeed_6030_100.GetValue(m_CtrlManager.m_CtrlData.shutterSpeed).ToString();
                }
            }
            else if (actionParameter.StartsWith("CRGain"))
            {
                return m_CtrlManager.m_CtrlData.camRedGain.ToString();
            }
            else if (actionParameter.StartsWith("CBGain"))
            {
                return m_CtrlManager.m_CtrlData.camBlueGain.ToString();
            }
            else if (actionParameter.StartsWith("CTemp"))
            {
                return m_CtrlManager.m_CtrlData.colorTemp.ToString();
            }
            //===========================================================================
            // Color Tint Tracking
            //===========================================================================
            else if (actionParameter.StartsWith("BG:"))
            {
                // All six tint ratios share the gainValues table. The colon is part of each
                // prefix, so the "BGain" and "RGain" names further down do not match the "BG:" or
                // "RG:" branches.
                return m_controlConsts.gainValues.GetValue(m_CtrlManager.m_CtrlData.BG).ToString();
            }
            else if (actionParameter.StartsWith("BR:"))
            {
                return m_controlConsts.gainValues.GetValue(m_CtrlManager.m_CtrlData.BR).ToString();
            }
            else if (actionParameter.StartsWith("GB:"))
            {
                return m_controlConsts.gainValues.GetValue(m_CtrlManager.m_CtrlData.GB).ToString();
            }
            else if (actionParameter.StartsWith("GR:"))
            {
                return m_controlConsts.gainValues.GetValue(m_CtrlManager.m_CtrlData.GR).ToString();
            }
            else if (actionParameter.StartsWith("RB:"))
            {
                return m_controlConsts.gainValues.GetValue(m_CtrlManager.m_CtrlData.RB).ToString();
            }
            else if (actionParameter.StartsWith("RG:"))
            {
                return m_controlConsts.gainValues.GetValue(m_CtrlManager.m_CtrlData.RG).ToString();
            }
            else if (actionParameter.StartsWith("WB_Lvl"))
            {
                return m_CtrlManager.m_CtrlData.wb_level.ToString();
            }
            else if (actionParameter.StartsWith("WB_Off"))
            {
                // The white-balance level is returned as stored, while the offset is mapped
                // through offsetValue.
                return m_controlConsts.offsetValue.GetValue(m_CtrlManager.m_CtrlData.wb_offset).ToString();
            }
            //===========================================================================
            // Color Correction Tracking
            //===========================================================================
            else if (actionParameter.StartsWith("Phase"))
            {
                // In this group only the phase is mapped through a table; the gain and hue values
                // below are returned as stored.
                return m_controlConsts.phaseValue.GetValue(m_CtrlManager.m_CtrlData.phase).ToString();
            }
            else if (actionParameter.StartsWith("Speed"))
            {
                return m_CtrlManager.m_CtrlData.speed.ToString();
            }
            else if (actionParameter.StartsWith("BGain"))
            {
                return m_CtrlManager.m_CtrlData.blueGain.ToString();
            }
            else if (actionParameter.StartsWith("BHue"))
            {
                return m_CtrlManager.m_CtrlData.blueHue.ToString();
            }
            else if (actionParameter.StartsWith("CGain"))
            {
                return m_CtrlManager.m_CtrlData.cyanGain.ToString();
            }
            else if (actionParameter.StartsWith("CHue"))
            {
                return m_CtrlManager.m_CtrlData.cyanHue.ToString();
            }
            else if (actionParameter.StartsWith("GGain"))
            {
                return m_CtrlManager.m_CtrlData.greenGain.ToString();
            }
            else if (actionParameter.StartsWith("GHue"))
            {
                return m_CtrlManager.m_CtrlData.greenHue.ToString();
            }
            else if (actionParameter.StartsWith("MGain"))
            {
                return m_CtrlManager.m_CtrlData.magGain.ToString();
            }
            else if (actionParameter.StartsWith("MHue"))
            {
                return m_CtrlManager.m_CtrlData.magHue.ToString();
            }
            else if (actionParameter.StartsWith("RGain"))
            {
                return m_CtrlManager.m_CtrlData.redGain.ToString();
            }
            else if (actionParameter.StartsWith("RHue"))
            {
                return m_CtrlManager.m_CtrlData.redHue.ToString();
            }
            else if (actionParameter.StartsWith("YGain"))
            {
                return m_CtrlManager.m_CtrlData.yellowGain.ToString();
            }
            else if (actionParameter.StartsWith("YHue"))
            {
                return m_CtrlManager.m_CtrlData.yellowHue.ToString();
            }
            //===========================================================================
            // Picture Correction
            //===========================================================================
            else if (actionParameter.StartsWith("ECGain"))
            {
                return m_CtrlManager.m_CtrlData.colourGain.ToString();
            }
            else if (actionParameter.StartsWith("HPhase"))
            {
                return m_CtrlManager.m_CtrlData.huePhase.ToString();
            }
            else if (actionParameter.StartsWith("B'ness"))
            {
                return m_CtrlManager.m_CtrlData.brightness.ToString();
            }
            else if (actionParameter.StartsWith("BlkGamLvl"))
            {
                // From here on, some controls return the stored number directly and some map it
                // through a table in m_controlConsts; the branch decides which, not the group
                // heading.
                return m_controlConsts.blackGammaLevel.GetValue(m_CtrlManager.m_CtrlData.blkGamma).ToString();
            }
            else if (actionParameter.StartsWith("Effect"))
            {
                return m_controlConsts.effectValues.GetValue(m_CtrlManager.m_CtrlData.effect).ToString();
            }
            else if (actionParameter.StartsWith("Gam_Lvl"))
            {
                return m_controlConsts.level.GetValue(m_CtrlManager.m_CtrlData.lvl).ToString();
            }
            else if (actionParameter.StartsWith("Gam_Off"))
            {
                return m_controlConsts.offsetGammaValues.GetValue(m_CtrlManager.m_CtrlData.offset).ToString();
            }
            else if (actionParameter.StartsWith("Pattern"))
            {
                return m_CtrlManager.m_CtrlData.pattern.ToString();
            }
            else if (actionParameter.StartsWith("Fine"))
            {
                return m_CtrlManager.m_CtrlData.patternFine.ToString();
            }
            else if (actionParameter.StartsWith("Bl_Level"))
            {
                return m_controlConsts.blackLevelValues.GetValue(m_CtrlManager.m_CtrlData.blackLevel).ToString();
            }
            else if (actionParameter.StartsWith("Crisp"))
            {
                return m_CtrlManager.m_CtrlData.crispening.ToString();
            }
            else if (actionParameter.StartsWith("HDetail"))
            {
                return m_CtrlManager.m_CtrlData.highDetail.ToString();
            }
            else if (actionParameter.StartsWith("HvBal"))
            {
                return m_controlConsts.hvBalanceValues.GetValue(m_CtrlManager.m_CtrlData.hvBalance).ToString();
            }
            else if (actionParameter.StartsWith("Limit"))
            {
                return m_CtrlManager.m_CtrlData.limit.ToString();
            }
            else if (actionParameter.StartsWith("SupLow"))
            {
                return m_CtrlManager.m_CtrlData.superLow.ToString();
            }
            //===========================================================================
            // Color Balance
            //===========================================================================
            else if (actionParameter.StartsWith("DetLvl"))
            {
                return m_CtrlManager.m_CtrlData.detailLevel.ToString();
            }
            else if (actionParameter.StartsWith("Sat"))
            {
                return m_CtrlManager.m_CtrlData.saturation.ToString();
            }
            else if (actionParameter.StartsWith("Hue"))
            {
                return m_CtrlManager.m_CtrlData.hue.ToString();
            }
            else if (actionParameter.StartsWith("HCMask"))
            {
                return m_CtrlManager.m_CtrlData.highlightMask.ToString();
            }
            //===========================================================================
            // Picture
            //===========================================================================
            else if (actionParameter.StartsWith("Contrast"))
            {
                return m_CtrlManager.m_CtrlData.contrast.ToString();
            }
            else if (actionParameter.StartsWith("Pic_Gamma"))
            {
                return m_CtrlManager.m_CtrlData.gamma.ToString();
            }
            else if (actionParameter.StartsWith("S'ness"))
            {
                // Sharpness is offered only for versions 0–9: 0–3 return the raw value and 4–9 map
                // it through sharpness_200. Version 10 and above, and negative versions, return
                // null.
                if ((nMeldefenCamVersion == 0) || (nMeldefenCamVersion == 1) || (nMeldefenCamVersion == 2) || (nMeldefenCamVersion == 3))
                {
                    return m_CtrlManager.m_CtrlData.sharpness.ToString();
                }
                else if ((nMeldefenCamVersion == 4) || (nMeldefenCamVersion == 5) || (nMeldefenCamVersion == 6) || (nMeldefenCamVersion == 7) || (nMeldefenCamVersion == 8) || (nMeldefenCamVersion == 9))
                {
                    return m_controlConsts.sharpness_200.GetValue(m_CtrlManager.m_CtrlData.sharpness).ToString();
                }
                else
                {
                    return null;
                }
            }
            //===========================================================================
            // Noise Reduction
            //===========================================================================
            else if (actionParameter.StartsWith("NRed"))
            {
                // All four noise-reduction controls are mapped through their own tables, whatever
                // the version.
                return m_controlConsts.NRValues.GetValue(m_CtrlManager.m_CtrlData.NR).ToString();
            }
            else if (actionParameter.StartsWith("WDR"))
            {
                return m_controlConsts.WDRValues.GetValue(m_CtrlManager.m_CtrlData.WDR).ToString();
            }
            else if (actionParameter.StartsWith("3D-NR"))
            {
                return m_controlConsts.threeDRValues.GetValue(m_CtrlManager.m_CtrlData.threeDR).ToString();
            }
            else if (actionParameter.StartsWith("2D-NR"))
            {
                return m_controlConsts.twoDRValues.GetValue(m_CtrlManager.m_CtrlData.twoDR).ToString();
            }
            //===========================================================================
            // Speed Settings
            //===========================================================================
            else if (actionParameter.StartsWith("PSpeed"))
            {
                // Pan, tilt and zoom speeds are returned as stored, with no table or version
                // check.
                return m_CtrlManager.m_CtrlData.panSpeed.ToString();
            }
            else if (actionParameter.StartsWith("TSpeed"))
            {
                return m_CtrlManager.m_CtrlData.tiltSpeed.ToString();
            }
            else if (actionParameter.StartsWith("ZSpeed"))
            {
                return m_CtrlManager.m_CtrlData.zoomSpeed.ToString();
            }
            //===========================================================================
            // Tracking Value Settings
            //===========================================================================
            else if (actionParameter.StartsWith("XCoord"))
            {
                return m_CtrlManager.m_CtrlData.xCoord.ToString();
            }
            else if (actionParameter.StartsWith("YCoord"))
            {
                return m_CtrlManager.m_CtrlData.yCoord.ToString();
            }
            else if (actionParameter.StartsWith("Tr_Gam"))
            {
                // The gamma tracking value and both error values share sliderTrackValues, and the
                // zoom value uses zoomTrackingValues, while XCoord and YCoord are returned raw.
                return m_controlConsts.sliderTrackValues.GetValue(m_CtrlManager.m_CtrlData.gamma_tracking).ToString();
            }
            else if (actionParameter.StartsWith("HErr"))
            {
                return m_controlConsts.sliderTrackValues.GetValue(m_CtrlManager.m_CtrlData.hminError).ToString();
            }
            else if (actionParameter.StartsWith("VErr"))
            {
                return m_controlConsts.sliderTrackValues.GetValue(m_CtrlManager.m_CtrlData.vminError).ToString();
            }
            else if (actionParameter.StartsWith("ZValue"))
            {
                return m_controlConsts.zoomTrackingValues.GetValue(m_CtrlManager.m_CtrlData.zoomValue_tracking).ToString();
            }
            // Reached only when no prefix matched actionParameter.
            return null;
        }
    }
}
