/*
 * Keeps two separate paths for camera settings on the partial CtrlDataManager class. The
 * Update…Value methods take a short code for one setting and store it in the shared m_CtrlData
 * object. Each stores either the raw number or a display label picked from a fixed table, and none
 * of them contacts the camera. UpdateCamCtrlCmd works in the other direction: it maps a CtrlCmd to
 * a command group and a subcommand name, then passes them with the value and the m_channelNumber
 * field to UpdateCamControl, which sends one blocking HTTP GET to a service on localhost port
 * 7080. Neither path calls the other, so callers must keep m_CtrlData in step with what was sent.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    internal partial class CtrlDataManager
    {
        /// <summary>
        /// Turns the slow shutter code into a label: 0 gives "Off" and 1 gives "On". Any other
        /// code, such as 2 or -1, matches no branch and leaves slowShutterEn with its previous
        /// label, so an unknown code is ignored without any error.
        /// </summary>
        public void UpdateSlowShutterValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.slowShutterEn = "Off";
            else if (nValue == 1) m_CtrlData.slowShutterEn = "On";
        }

        /// <summary>
        /// Maps 0 to "Fine" and 1 to "Std". Unlike most two-state settings here, the labels are not
        /// Off/On. As with the other label methods, any other code leaves speedControl unchanged.
        /// </summary>
        public void UpdateSpeedControl(in short nValue)
        {
            if (nValue == 0) m_CtrlData.speedControl = "Fine";
            else if (nValue == 1) m_CtrlData.speedControl = "Std";
        }

        /// <summary>
        /// Stores the code as a number with no range check, so any short, negative values included,
        /// is written to shutterLimit exactly as given.
        /// </summary>
        public void UpdateSlowShutterLimitValue(in short nValue)
        {
            m_CtrlData.shutterLimit = nValue;
        }

        /// <summary>
        /// Copies the raw code into speed. No translation is applied, so m_CtrlData reports back
        /// whatever number the caller passed, for example 12 stays 12.
        /// </summary>
        public void UpdateSpeedValue(in short nValue)
        {
            m_CtrlData.speed = nValue;
        }
        /// <summary>
        /// Same 0/1 to "Off"/"On" table as the other switch settings. A code outside 0 and 1 keeps
        /// the earlier spotLight label.
        /// </summary>
        public void UpdateSpotLightValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.spotLight = "Off";
            else if (nValue == 1) m_CtrlData.spotLight = "On";
        }
        /// <summary>
        /// 0 sets stabilizer to "Off" and 1 sets it to "On". Any other code changes nothing.
        /// </summary>
        public void UpdateStabalizerValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.stabilizer = "Off";
            else if (nValue == 1) m_CtrlData.stabilizer = "On";
        }

        /// <summary>
        /// Raw numeric copy into superLow, with no bounds applied.
        /// </summary>
        public void UpdateSuperLowValue(in short nValue)
        {
            m_CtrlData.superLow = nValue;
        }

        /// <summary>
        /// 0 gives "Off" and 1 gives "On" for v12Out. Codes outside that pair are dropped, so the
        /// field keeps its last label.
        /// </summary>
        public void UpdateV12vOutValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.v12Out = "Off";
            else if (nValue == 1) m_CtrlData.v12Out = "On";
        }
        /// <summary>
        /// Translates the video enhancement code with the same two-entry table. Unmatched codes
        /// leave videoEn as it was.
        /// </summary>
        public void UpdateVideoEnhancementValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.videoEn = "Off";
            else if (nValue == 1) m_CtrlData.videoEn = "On";
        }
        /// <summary>
        /// 0 gives "Off" and 1 gives "On" for visEnhance. Any other value is ignored.
        /// </summary>
        public void UpdateVisibilityEnhancerValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.visEnhance = "Off";
            else if (nValue == 1) m_CtrlData.visEnhance = "On";
        }

        /// <summary>
        /// Copies the blue gain code unchanged into camBlueGain.
        /// </summary>
        public void UpdateWBBlueGainValue(in short nValue)
        {
            m_CtrlData.camBlueGain = nValue;
        }

        /// <summary>
        /// Copies the offset code unchanged into wb_offset. A negative offset is stored as it is.
        /// </summary>
        public void UpdateWBOffsetValue(in short nValue)
        {
            m_CtrlData.wb_offset = nValue;
        }

        /// <summary>
        /// Copies the red gain code unchanged into camRedGain.
        /// </summary>
        public void UpdateWBRedGainValue(in short nValue)
        {
            m_CtrlData.camRedGain = nValue;
        }

        /// <summary>
        /// Translates a white balance mode code from 0 to 9 into its label. For example, 3 gives
        /// "ONEPUSH" and 7 gives "SVL-AUTO". A code such as 10 or -1 matches none of the ten
        /// branches, so wbMode keeps whatever label it held before.
        /// </summary>
        public void UpdateWhiteBalanceModeValue(in short nValue)
        {
            // Each branch tests a different value and the chain stops at the first match, so the
            // order of the branches does not change the result. A new mode needs its own branch
            // here to get a label.
            if (nValue == 0) m_CtrlData.wbMode = "AUTO";
            else if (nValue == 1) m_CtrlData.wbMode = "INDOOR";
            else if (nValue == 2) m_CtrlData.wbMode = "OUTDOOR";
            else if (nValue == 3) m_CtrlData.wbMode = "ONEPUSH";
            else if (nValue == 4) m_CtrlData.wbMode = "ATW";
            else if (nValue == 5) m_CtrlData.wbMode = "USER";
            else if (nValue == 6) m_CtrlData.wbMode = "OUTDOOR-AUTO";
            else if (nValue == 7) m_CtrlData.wbMode = "SVL-AUTO";
            else if (nValue == 8) m_CtrlData.wbMode = "SVL";
            else if (nValue == 9) m_CtrlData.wbMode = "SVL-OUTDOOR-AUTO";
        }

        /// <summary>
        /// Raw numeric copy into WDR, with no range check.
        /// </summary>
        public void UpdateWideDynamicRangeValue(in short nValue)
        {
            m_CtrlData.WDR = nValue;
        }

        /// <summary>
        /// Raw numeric copy into yellowGain.
        /// </summary>
        public void UpdateYellowGainValue(in short nValue)
        {
            m_CtrlData.yellowGain = nValue;
        }
        /// <summary>
        /// Raw numeric copy into yellowHue.
        /// </summary>
        public void UpdateYellowHueValue(in short nValue)
        {
            m_CtrlData.yellowHue = nValue;
        }

        /// <summary>
        /// 0 gives "Off" and 1 gives "On" for autoZoom. Other codes leave it unchanged.
        /// </summary>
        public void UpdateautozoomValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.autoZoom = "Off";
            else if (nValue == 1) m_CtrlData.autoZoom = "On";
        }

        /// <summary>
        /// Here 0 means "Manual" and 1 means "Auto", not Off/On. A code outside that pair keeps the
        /// previous focusMode label.
        /// </summary>
        public void UpdatefocusmodeValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.focusMode = "Manual";
            else if (nValue == 1) m_CtrlData.focusMode = "Auto";
        }
        /// <summary>
        /// Raw numeric copy into hminError.
        /// </summary>
        public void UpdatehminerrorValue(in short nValue)
        {
            m_CtrlData.hminError = nValue;
        }

        /// <summary>
        /// Stores the code in the detailLevel field as a number, with no translation.
        /// </summary>
        public void UpdatelevelValue(in short nValue)
        {
            m_CtrlData.detailLevel = nValue;
        }

        /// <summary>
        /// Raw numeric copy into panSpeed. No limits are applied here.
        /// </summary>
        public void UpdatepanspeedValue(in short nValue)
        {
            m_CtrlData.panSpeed = nValue;
        }
        /// <summary>
        /// Raw numeric copy into tiltSpeed.
        /// </summary>
        public void UpdatetiltspeedValue(in short nValue)
        {
            m_CtrlData.tiltSpeed = nValue;
        }

        /// <summary>
        /// 0 gives "Off" and 1 gives "On" for trackingMode. Any other code is ignored.
        /// </summary>
        public void UpdatetrackingModeValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.trackingMode = "Off";
            else if (nValue == 1) m_CtrlData.trackingMode = "On";
        }

        /// <summary>
        /// Stores the code in gamma_tracking as a number.
        /// </summary>
        public void UpdatetrackinggammaValue(in short nValue)
        {
            m_CtrlData.gamma_tracking = nValue;
        }

        /// <summary>
        /// Three-entry table: 0 gives "FALL BACK" (with a space), 1 gives "FACE" and 2 gives
        /// "BODY". A code of 3 or more, or a negative one, leaves trackingType unchanged.
        /// </summary>
        public void UpdatetrackingtypeValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.trackingType = "FALL BACK";
            else if (nValue == 1) m_CtrlData.trackingType = "FACE";
            else if (nValue == 2) m_CtrlData.trackingType = "BODY";
        }

        /// <summary>
        /// Raw numeric copy into xCoord. Negative coordinates are stored as they are.
        /// </summary>
        public void UpdatetrackingxcoordValue(in short nValue)
        {
            m_CtrlData.xCoord = nValue;
        }
        /// <summary>
        /// Raw numeric copy into yCoord.
        /// </summary>
        public void UpdatetrackingycoordValue(in short nValue)
        {
            m_CtrlData.yCoord = nValue;
        }

        /// <summary>
        /// 0 gives "Off" and 1 gives "On" for trigReset. Unmatched codes keep the previous label.
        /// </summary>
        public void UpdatetrigresetValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.trigReset = "Off";
            else if (nValue == 1) m_CtrlData.trigReset = "On";
        }

        /// <summary>
        /// 0 gives "Off" and 1 gives "On" for vertTrack. Other codes are ignored.
        /// </summary>
        public void UpdateverttrackValue(in short nValue)
        {
            if (nValue == 0) m_CtrlData.vertTrack = "Off";
            else if (nValue == 1) m_CtrlData.vertTrack = "On";
        }

        /// <summary>
        /// Raw numeric copy into vminError.
        /// </summary>
        public void UpdatevminerrorValue(in short nValue)
        {
            m_CtrlData.vminError = nValue;
        }
        /// <summary>
        /// Raw numeric copy into zoomSpeed.
        /// </summary>
        public void UpdatezoomspeedValue(in short nValue)
        {
            m_CtrlData.zoomSpeed = nValue;
        }
        /// <summary>
        /// Stores the code in zoomValue_tracking as a number.
        /// </summary>
        public void UpdatezoomvalueValue(in short nValue)
        {
            m_CtrlData.zoomValue_tracking = nValue;
        }

        /// <summary>
        /// Sends one setting to the local control service as a GET request whose query string
        /// carries the group, subcommand, value and channel index. The call blocks until the
        /// request finishes or fails, and it returns nothing, so the caller cannot tell whether the
        /// setting was applied.
        /// </summary>
        private void UpdateCamControl(in string cmd, in string subCmd, in short nValue, in int nChannelNumber)
        {
            // A new client is created on every call and disposed in the finally block. No client
            // or connection state is kept between calls.
            HttpClient httpClient = new HttpClient();
            // Any exception raised while building the URI or sending the request is caught by the
            // empty catch and discarded. This includes a refused connection, which Result reports
            // as an AggregateException.
            try
            {
                httpClient.BaseAddress = new Uri("http://localhost:7080/" + "?cmd=" + cmd + "&subcmd=" + subCmd + "&value=" + nValue + "&idx=" + nChannelNumber);
                // Asks the service for a JSON reply. The reply body is never read in this method.
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Result blocks the calling thread until the response arrives. GetAsync does not
                // throw for an error status such as 404 or 500, and the response is assigned but
                // never examined, so such a status passes without any effect.
                HttpResponseMessage response = httpClient.GetAsync(httpClient.BaseAddress).Result;
            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block runs after both success and a swallowed failure, so the client
                // is released either way.
                httpClient.Dispose();
            }
        }

        /// <summary>
        /// Sends one camera setting: picks the fixed group and subcommand strings for the given
        /// CtrlCmd and forwards them with nValue and the current m_channelNumber. The switch has no
        /// default branch, so a CtrlCmd value without a case sends no request. This method never
        /// writes to m_CtrlData; the Update…Value methods above do that separately.
        /// </summary>
        public void UpdateCamCtrlCmd(in CtrlCmd cd, in short nValue)
        {
            // Several enum values that differ only in case are separate cases with different
            // targets. For example, Level goes to whitebalance/Level and level goes to
            // gamma/level.
            switch (cd)
            {
                // Every case follows the same pattern. The braces give each case its own scope,
                // which is what allows cmd and subCmd to be declared again in every case. For
                // example, nValue 1 on channel 0 sends ?cmd=picture&subcmd=2DNR&value=1&idx=0.
                case CtrlCmd.TwoDNR:
                    {
                        string cmd = @"picture";
                        string subCmd = @"2DNR";
                        // m_channelNumber is passed by readonly reference and read only once, when
                        // the URL is built, so the channel in effect at that moment is the one
                        // sent.
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Same picture group as TwoDNR; only the subcommand text differs.
                case CtrlCmd.ThreeDNR:
                    {
                        string cmd = @"picture";
                        string subCmd = @"3DNR";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // First of the exposure group. nValue is forwarded as a decimal number with no
                // scaling.
                case CtrlCmd.AEResponse:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"AEResponse";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The external group holds Aux, RainWiper, V12vOut and Defog.
                case CtrlCmd.Aux:
                    {
                        string cmd = @"external";
                        string subCmd = @"Aux";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The two-letter subcommands BG, BR, GB, GR, RB and RG all go to the whitebalance
                // group and are forwarded exactly as written.
                case CtrlCmd.BG:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"BG";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.BR:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"BR";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // BackLight goes to the exposure group, while BackLightComp below goes to picture.
                // Names that share a prefix do not share a group, so each target has to be checked
                // per case.
                case CtrlCmd.BackLight:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"BackLight";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.BackLightComp:
                    {
                        string cmd = @"picture";
                        string subCmd = @"BackLightComp";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The detail group covers Bandwidth, BandwidthBalance, Crispening, DetailMode,
                // HVBalance, HighlightDetail, Limit and SuperLow.
                case CtrlCmd.Bandwidth:
                    {
                        string cmd = @"detail";
                        string subCmd = @"Bandwidth";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.BandwidthBalance:
                    {
                        string cmd = @"detail";
                        string subCmd = @"BandwidthBalance";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The gamma group covers BlackGamma, BlackGammaRange, BlackLevel, Effect,
                // GammaMode, Offset, Pattern, PatternFine, VisibilityEnhancer and level.
                case CtrlCmd.BlackGamma:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"BlackGamma";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.BlackGammaRange:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"BlackGammaRange";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.BlackLevel:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"BlackLevel";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // BlueGain goes to colourmatrix/BlueGain, while WBBlueGain further down goes to
                // whitebalance/WBBlueGain. On the wire these are two different settings.
                case CtrlCmd.BlueGain:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"BlueGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.BlueHue:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"BlueHue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.BrightLevel:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"BrightLevel";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The advanced group covers BrightnessComp, CompLevel, HighResolution and
                // VideoEnhancement.
                case CtrlCmd.BrightnessComp:
                    {
                        string cmd = @"advanced";
                        string subCmd = @"BrightnessComp";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ChromeSuppress:
                    {
                        string cmd = @"picture";
                        string subCmd = @"ChromeSuppress";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Sends the colour temperature as a short. Anything above 32767 cannot be
                // expressed in nValue, so the range is limited by the parameter type.
                case CtrlCmd.ColorTemperature:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"ColorTemperature";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The subcommand keeps the spelling "Colour", matching the enum member; the
                // service receives exactly this text.
                case CtrlCmd.Colour:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Colour";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.CompLevel:
                    {
                        string cmd = @"advanced";
                        string subCmd = @"CompLevel";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Contrast:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Contrast";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Crispening:
                    {
                        string cmd = @"detail";
                        string subCmd = @"Crispening";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The colourmatrix group pairs a Gain and a Hue subcommand for each of red, green,
                // blue, cyan, magenta and yellow, plus ExtColourGain and ExtHuePhase.
                case CtrlCmd.CyanGain:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"CyanGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.CyanHue:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"CyanHue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.DetailMode:
                    {
                        string cmd = @"detail";
                        string subCmd = @"DetailMode";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Effect:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"Effect";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // ExposureComp, ExposureCompLevel and ExtExposureCompLevel are three separate
                // subcommands in the exposure group, each sent only when its own enum value is
                // given.
                case CtrlCmd.ExposureComp:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"ExposureComp";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ExposureCompLevel:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"ExposureCompLevel";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ExposureMode:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"ExposureMode";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ExtColourGain:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"ExtColourGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ExtExposureCompLevel:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"ExtExposureCompLevel";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ExtHuePhase:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"ExtHuePhase";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Flip and Mirror are both sent to the picture group as separate subcommands, each
                // carrying its own value.
                case CtrlCmd.Flip:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Flip";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GB:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"GB";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GR:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"GR";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Gain, GainLimit, GainPoint and GainPointPos all go to the exposure group.
                case CtrlCmd.Gain:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"Gain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GainLimit:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"GainLimit";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GainPoint:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"GainPoint";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GainPointPos:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"GainPointPos";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Gamma is sent to the picture group, while GammaMode below goes to the gamma
                // group.
                case CtrlCmd.Gamma:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Gamma";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GammaMode:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"GammaMode";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GreenGain:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"GreenGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.GreenHue:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"GreenHue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // HLC and HLCMask are separate picture subcommands; sending one does not send the
                // other.
                case CtrlCmd.HLC:
                    {
                        string cmd = @"picture";
                        string subCmd = @"HLC";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.HLCMask:
                    {
                        string cmd = @"picture";
                        string subCmd = @"HLCMask";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.HVBalance:
                    {
                        string cmd = @"detail";
                        string subCmd = @"HVBalance";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.HighResolution:
                    {
                        string cmd = @"advanced";
                        string subCmd = @"HighResolution";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.HighSensitivity:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"HighSensitivity";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.HighlightDetail:
                    {
                        string cmd = @"detail";
                        string subCmd = @"HighlightDetail";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Hue:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Hue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.IRCutFilter:
                    {
                        string cmd = @"picture";
                        string subCmd = @"IRCutFilter";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // For example, Iris with value 8 on channel 1 gives
                // ?cmd=exposure&subcmd=Iris&value=8&idx=1.
                case CtrlCmd.Iris:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"Iris";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Level (capitalised) goes to the whitebalance group. The lowercase level case
                // further down goes to gamma instead.
                case CtrlCmd.Level:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"Level";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Limit:
                    {
                        string cmd = @"detail";
                        string subCmd = @"Limit";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.MagentaGain:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"MagentaGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.MagentaHue:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"MagentaHue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Matrix:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"Matrix";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // MaxSpeed and MinSpeed are independent exposure subcommands. Nothing here checks
                // that the minimum stays below the maximum.
                case CtrlCmd.MaxSpeed:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"MaxSpeed";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.MinSpeed:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"MinSpeed";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Mirror:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Mirror";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.NoiseReduction:
                    {
                        string cmd = @"picture";
                        string subCmd = @"NoiseReduction";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Offset goes to the gamma group, while WBOffset below goes to whitebalance.
                case CtrlCmd.Offset:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"Offset";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Pattern:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"Pattern";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.PatternFine:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"PatternFine";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Phase and Select both go to the whitebalance group.
                case CtrlCmd.Phase:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"Phase";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.PictureEffect:
                    {
                        string cmd = @"picture";
                        string subCmd = @"PictureEffect";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.RB:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"RB";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.RG:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"RG";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.RainWiper:
                    {
                        string cmd = @"external";
                        string subCmd = @"RainWiper";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.RedGain:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"RedGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.RedHue:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"RedHue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Select:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"Select";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // ShCtrlOverwrite and ShSpeedOverwrite are sent as two separate exposure
                // subcommands.
                case CtrlCmd.ShCtrlOverwrite:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"ShCtrlOverwrite";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ShSpeedOverwrite:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"ShSpeedOverwrite";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.Sharpness:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Sharpness";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.ShutterPosition:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"ShutterPosition";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // SlowShutter and SlowShutterLimit go to the exposure group. The matching local
                // fields are updated only by UpdateSlowShutterValue and
                // UpdateSlowShutterLimitValue, which this switch does not call.
                case CtrlCmd.SlowShutter:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"SlowShutter";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.SlowShutterLimit:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"SlowShutterLimit";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Speed goes to the whitebalance group, not ptz. The ptz speeds use the lowercase
                // panspeed, tiltspeed and zoomspeed cases.
                case CtrlCmd.Speed:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"Speed";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.SpotLight:
                    {
                        string cmd = @"exposure";
                        string subCmd = @"SpotLight";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The subcommand is sent with the same spelling as the enum member, "Stabalizer".
                case CtrlCmd.Stabalizer:
                    {
                        string cmd = @"picture";
                        string subCmd = @"Stabalizer";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.SuperLow:
                    {
                        string cmd = @"detail";
                        string subCmd = @"SuperLow";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // V12vOut is sent in the external group.
                case CtrlCmd.V12vOut:
                    {
                        string cmd = @"external";
                        string subCmd = @"V12vOut";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.VideoEnhancement:
                    {
                        string cmd = @"advanced";
                        string subCmd = @"VideoEnhancement";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.VisibilityEnhancer:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"VisibilityEnhancer";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // WBBlueGain, WBOffset and WBRedGain are sent to the whitebalance group under
                // their own names, separate from the colourmatrix gains.
                case CtrlCmd.WBBlueGain:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"WBBlueGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.WBOffset:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"WBOffset";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.WBRedGain:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"WBRedGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The mode is sent as its raw number, for example 3. The label table in
                // UpdateWhiteBalanceModeValue is used only for m_CtrlData, not for this request.
                case CtrlCmd.WhiteBalanceMode:
                    {
                        string cmd = @"whitebalance";
                        string subCmd = @"WhiteBalanceMode";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Sent to the picture group; the local WDR field is written only by
                // UpdateWideDynamicRangeValue.
                case CtrlCmd.WideDynamicRange:
                    {
                        string cmd = @"picture";
                        string subCmd = @"WideDynamicRange";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.YellowGain:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"YellowGain";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.YellowHue:
                    {
                        string cmd = @"colourmatrix";
                        string subCmd = @"YellowHue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;

                // The lowercase cases go to one of two groups: tracking (autozoom, hminerror,
                // trackingMode, trackinggamma, trackingtype, coordinates, trigreset, verttrack,
                // vminerror, zoomvalue) or ptz (focusmode, panspeed, tiltspeed, zoomspeed).
                case CtrlCmd.autozoom:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"autozoom";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // focusmode belongs to the ptz group, not tracking. The value is sent as a number,
                // not as the Manual/Auto label.
                case CtrlCmd.focusmode:
                    {
                        string cmd = @"ptz";
                        string subCmd = @"focusmode";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.hminerror:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"hminerror";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The lowercase level goes to gamma/level, which is different from
                // whitebalance/Level above.
                case CtrlCmd.level:
                    {
                        string cmd = @"gamma";
                        string subCmd = @"level";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // panspeed and tiltspeed are sent one at a time; there is no combined pan/tilt
                // request.
                case CtrlCmd.panspeed:
                    {
                        string cmd = @"ptz";
                        string subCmd = @"panspeed";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.tiltspeed:
                    {
                        string cmd = @"ptz";
                        string subCmd = @"tiltspeed";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.trackingMode:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"trackingMode";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.trackinggamma:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"trackinggamma";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.trackingtype:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"trackingtype";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // Coordinates can be negative. For example, -40 on channel 0 gives
                // ?cmd=tracking&subcmd=trackingxcoord&value=-40&idx=0.
                case CtrlCmd.trackingxcoord:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"trackingxcoord";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.trackingycoord:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"trackingycoord";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.trigreset:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"trigreset";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.verttrack:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"verttrack";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                case CtrlCmd.vminerror:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"vminerror";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;

                // zoomspeed goes to ptz, but zoomvalue below goes to tracking, even though the
                // names are alike.
                case CtrlCmd.zoomspeed:
                    {
                        string cmd = @"ptz";
                        string subCmd = @"zoomspeed";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;

                case CtrlCmd.zoomvalue:
                    {
                        string cmd = @"tracking";
                        string subCmd = @"zoomvalue";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;

                // Defog is sent in the external group.
                case CtrlCmd.Defog:
                    {
                        string cmd = @"external";
                        string subCmd = @"Defog";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // The subcommand is sent as lowercase "speedcontrol", even though the enum member
                // is SpeedControl.
                case CtrlCmd.SpeedControl:
                    {
                        string cmd = @"ptz";
                        string subCmd = @"speedcontrol";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;

                // Preset is sent as preset/recall with nValue forwarded unchanged.
                case CtrlCmd.Preset:
                    {
                        string cmd = @"preset";
                        string subCmd = @"recall";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;
                // SavePreset shares the preset group with Preset and differs only in the
                // subcommand "save". Passing the wrong enum member would recall instead of save.
                case CtrlCmd.SavePreset:
                    {
                        string cmd = @"preset";
                        string subCmd = @"save";
                        UpdateCamControl(in cmd, in subCmd, in nValue, in m_channelNumber);
                    }
                    break;

            }
        }
    }
}
