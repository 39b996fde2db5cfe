/*
 * Keeps one camera channel's control state in step with two sources: a JSON snapshot polled over
 * HTTP, and single command/value pairs. UpdateCtrlData fetches the snapshot for the current
 * m_channelNumber, parses it into a JObject and hands that same object to a fixed series of
 * section parsers. UpdateUserCmd takes one command code and an Int16 value, routes it to a
 * matching setter, and raises either m_bSliderStateChanged or m_bBtnStateChanged. Every setter
 * shown writes into the shared m_CtrlData record, storing numeric settings as given or turning
 * small integer codes into text labels. Nothing here clears the two flags; they are only ever set
 * to true.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;

    partial class CtrlDataManager
    {
        /// <summary>
        /// Returns true only when a snapshot was both fetched and parsed into a non-null JObject.
        /// On false, no section parser runs and m_CtrlData keeps whatever it held before. The call
        /// blocks the calling thread until the response arrives, because it waits on .Result rather
        /// than awaiting.
        /// </summary>
        public bool UpdateCtrlData()
        {
            // Starts false so that a zero channel number, which skips the request entirely, still
            // reports failure.
            bool bCmdOK = false;
            // Declared outside the channel check so the parsers further down can reach it. It
            // stays null on every path that ends with bCmdOK false.
            object obj= null;
            // Channel 0 means no request is made: no client is created and the method falls
            // through to return false.
            if (m_channelNumber != 0)
            {
                // A new client is built on each call and disposed after the try block, so no
                // connection state carries over between polls.
                HttpClient client = new System.Net.Http.HttpClient();
                // The channel number is appended to the query string; for channel 3 the URI ends
                // in idx=3. The same Uri is passed to GetAsync below, so BaseAddress here serves
                // as the full request address rather than a prefix.
                client.BaseAddress = new Uri("http://localhost:7080/?cmd=source&subcmd=chdata&idx=" + m_channelNumber);
                // Adds an Accept header asking for JSON. It does not check the content type that
                // actually comes back; the parse below is what decides whether the body is usable.
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                try
                {
                    // .Result waits synchronously. A transport failure surfaces as an
                    // AggregateException and goes to the catch. An HTTP error status does not
                    // throw at this step, so its body still goes to the parser.
                    var response = client.GetAsync(client.BaseAddress).Result;
                    // Reading the body as a string and then blocking on task.Result keeps the
                    // whole exchange synchronous inside the try, so a read failure is caught too.
                    var task = response.Content.ReadAsStringAsync();
                     // A body that is text but not a JSON object, such as plain text or a JSON
                     // array, makes DeserializeObject<JObject> throw, and the catch turns that
                     // into false.
                     obj = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(task.Result);
                    // This is reached only when the fetch and the parse both completed. An empty
                    // body parses to null and counts as a failure.
                    bCmdOK = obj != null;

                }
                catch (Exception ex)
                {
                    // Connection failures, timeouts and parse errors all end here. The exception
                    // itself is dropped, and the false return value is the only report of it.
                    bCmdOK = false;
                }
                // Reached on success and after any caught exception alike, because the catch
                // swallows everything thrown inside the try.
                client.Dispose();
            }
            // The parsers run only on success, so a failed poll leaves the earlier values in place
            // instead of clearing them.
            if (bCmdOK)
            {
                // Every parser gets the same whole JObject, and they run in this fixed order. If
                // two of them write the same field of m_CtrlData, the one called later decides its
                // final value.
                UpdateTrackingData(obj);
                UpdatePTZData(obj);
                UpdateExposureData(obj);
                UpdateWBalanceData(obj);
                UpdatePictureData(obj);
                UpdateCMatrixData(obj);
                UpdateAdvancedData(obj);
                UpdateExternalData(obj);
                UpdateDetailData(obj);
                UpdateGammaData(obj);


            }

            // True means m_CtrlData was refreshed from a new snapshot. False means the channel
            // number was zero or the fetch or parse failed.
            return bCmdOK;
        }
        /// <summary>
        /// Applies one command from the user to m_CtrlData through the matching UpdateXxxValue
        /// setter, then marks which kind of control changed. Both parameters are passed with in, so
        /// the method reads them and never changes the caller's values. The command code picks the
        /// setter; the value's meaning depends on that setter.
        /// </summary>
        private void UpdateUserCmd(in CtrlCmd cd, in Int16 nValue)
        {

            // There is no default branch, so a command code that no case lists changes nothing and
            // raises neither flag. For the setters shown in this file, cases that raise
            // m_bSliderStateChanged call setters that store the number as given, and cases that
            // raise m_bBtnStateChanged call setters that map the code to a text label.
            switch (cd)
            {
                case CtrlCmd.TwoDNR:
                    {
                        // TwoDNR and ThreeDNR write separate fields, twoDR and threeDR. Both count
                        // as slider changes.
                        UpdateTwoDNRValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.ThreeDNR:
                    {
                        UpdateThreeDNRValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.AEResponse:
                    {
                        // The value goes straight into aeResponse with no range check.
                        UpdateAEResponseValue(nValue);
                        m_bSliderStateChanged = true;


                    }
                    break;
                case CtrlCmd.Aux:
                    {
                        // Aux only accepts 0 and 1. For any other value, for example 5, aux keeps
                        // its old text, yet the next line still raises m_bBtnStateChanged.
                        UpdateAuxValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.BG:
                    {
                        UpdateBGValue(nValue);
                        m_bSliderStateChanged = true;
                    }
                    break;
                case CtrlCmd.BR:
                    {
                        UpdateBRValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.BackLight:
                    {
                        // BackLight and BackLightComp use separate setters that write separate
                        // fields, backLight and backlightComp, so one can be On while the other is
                        // Off.
                        UpdateBackLightValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.BackLightComp:
                    {
                        UpdateBackLightCompValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.Bandwidth:
                    {
                        // Bandwidth takes codes 0 to 4; its setter ignores any other value, but
                        // the button flag is raised regardless.
                        UpdateBandwidthValue(nValue);
                        m_bBtnStateChanged = true;


                    }
                    break;
                case CtrlCmd.BandwidthBalance:
                    {
                        UpdateBandwidthBalanceValue(nValue);
                        m_bBtnStateChanged = true;


                    }
                    break;
                case CtrlCmd.BlackGamma:
                    {
                        UpdateBlackGammaValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.BlackGammaRange:
                    {
                        // Despite the command name, this setter writes blackLevelRange. BlackLevel
                        // below writes the numeric blackLevel field, and BlackGamma above writes
                        // blkGamma.
                        UpdateBlackGammaRangeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.BlackLevel:
                    {
                        UpdateBlackLevelValue(nValue);
                        m_bSliderStateChanged = true;


                    }
                    break;
                case CtrlCmd.BlueGain:
                    {
                        UpdateBlueGainValue(nValue);
                        m_bSliderStateChanged = true;
                    }
                    break;
                case CtrlCmd.BlueHue:
                    {
                        UpdateBlueHueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.BrightLevel:
                    {
                        UpdateBrightLevelValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.BrightnessComp:
                    {
                        // BrightnessComp takes four codes, 0 to 3, and is a button change.
                        // BrightLevel just above stores a plain number and is a slider change.
                        UpdateBrightnessCompValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.ColorTemperature:
                    {
                        UpdateColorTemperatureValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Colour:
                    {
                        // Colour ends up in the saturation field; see UpdateColourValue.
                        UpdateColourValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.CompLevel:
                    {
                        UpdateCompLevelValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.Contrast:
                    {
                        UpdateContrastValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Crispening:
                    {
                        UpdateCrispeningValue(nValue);
                        m_bSliderStateChanged = true;


                    }
                    break;
                case CtrlCmd.CyanGain:
                    {
                        UpdateCyanGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.CyanHue:
                    {
                        UpdateCyanHueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.DetailMode:
                    {
                        UpdateDetailModeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.Effect:
                    {
                        UpdateEffectValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.ExposureComp:
                    {
                        // ExposureComp is the on/off switch and raises the button flag.
                        // ExposureCompLevel in the next case carries the numeric level and raises
                        // the slider flag.
                        UpdateExposureCompValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.ExposureCompLevel:
                    {
                        UpdateExposureCompLevelValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.ExposureMode:
                    {
                        // Exposure mode codes are sparse; see UpdateExposureModeValue for the ones
                        // it accepts.
                        UpdateExposureModeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.ExtColourGain:
                    {
                        UpdateExtColourGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.ExtExposureCompLevel:
                    {
                        // This case and ExposureCompLevel both end up writing expCompLevel, so
                        // whichever command arrives last decides the stored value.
                        UpdateExtExposureCompLevelValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.ExtHuePhase:
                    {
                        UpdateExtHuePhaseValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Flip:
                    {
                        UpdateFlipValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.GB:
                    {
                        UpdateGBValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.GR:
                    {
                        UpdateGRValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Gain:
                    {
                        // Gain writes gainLevel. GainLimit, GainPoint and GainPointPos each write
                        // their own field.
                        UpdateGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.GainLimit:
                    {
                        UpdateGainLimitValue(nValue);
                        m_bSliderStateChanged = true;
                    }
                    break;
                case CtrlCmd.GainPoint:
                    {
                        UpdateGainPointValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.GainPointPos:
                    {
                        UpdateGainPointPosValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Gamma:
                    {
                        UpdateGammaValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.GammaMode:
                    {
                        // GammaMode writes the settings field, not a field named after gamma.
                        UpdateGammaModeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.GreenGain:
                    {
                        UpdateGreenGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.GreenHue:
                    {
                        UpdateGreenHueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.HLC:
                    {
                        // HLC is the on/off switch and writes highComp. HLCMask in the next case
                        // is the numeric highlightMask.
                        UpdateHLCValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.HLCMask:
                    {
                        UpdateHLCMaskValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.HVBalance:
                    {
                        UpdateHVBalanceValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.HighResolution:
                    {
                        UpdateHighResolutionValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.HighSensitivity:
                    {
                        UpdateHighSensitivityValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.HighlightDetail:
                    {
                        UpdateHighlightDetailValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Hue:
                    {
                        UpdateHueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.IRCutFilter:
                    {
                        UpdateIRCutFilterValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.Iris:
                    {
                        UpdateIrisValue(nValue);
                        m_bSliderStateChanged = true;
                    }
                    break;
                case CtrlCmd.Level:
                    {
                        // Level, in capitals, goes to UpdateLevelValue, which writes wb_level. The
                        // lowercase level case further down calls a different method,
                        // UpdatelevelValue.
                        UpdateLevelValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Limit:
                    {
                        UpdateLimitValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.MagentaGain:
                    {
                        UpdateMagentaGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.MagentaHue:
                    {
                        UpdateMagentaHueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Matrix:
                    {
                        UpdateMatrixValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.MaxSpeed:
                    {
                        UpdateMaxSpeedValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.MinSpeed:
                    {
                        UpdateMinSpeedValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Mirror:
                    {
                        UpdateMirrorValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.NoiseReduction:
                    {
                        UpdateNoiseReductionValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Offset:
                    {
                        UpdateOffsetValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Pattern:
                    {
                        // Pattern and PatternFine are stored in separate fields, pattern and
                        // patternFine.
                        UpdatePatternValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.PatternFine:
                    {
                        UpdatePatternFineValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Phase:
                    {
                        UpdatePhaseValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.PictureEffect:
                    {
                        // PictureEffect recognises only 1 and 0; other values leave pic_effect
                        // unchanged, but the button flag is still raised.
                        UpdatePictureEffectValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.RB:
                    {
                        UpdateRBValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.RG:
                    {
                        UpdateRGValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.RainWiper:
                    {
                        UpdateRainWiperValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.Defog:
                    {
                        // Defog is listed among the R cases, but it behaves like the other on/off
                        // toggles.
                        UpdateDefogValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.RedHue:
                    {
                        UpdateRedHueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Select:
                    {
                        // Select accepts codes 2 to 5 only. Codes 0 and 1 change nothing but still
                        // raise the button flag.
                        UpdateSelectValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.ShCtrlOverwrite:
                    {
                        // ShCtrlOverwrite is an on/off switch, while ShSpeedOverwrite in the next
                        // case stores a number in shutterSpeedOverwrite.
                        UpdateShCtrlOverwriteValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.ShSpeedOverwrite:
                    {
                        UpdateShSpeedOverwriteValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.Sharpness:
                    {
                        UpdateSharpnessValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.ShutterPosition:
                    {
                        // ShutterPosition writes the shutterSpeed field.
                        UpdateShutterPositionValue(nValue);
                        m_bSliderStateChanged = true;


                    }
                    break;
                case CtrlCmd.SlowShutter:
                    {
                        UpdateSlowShutterValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.SlowShutterLimit:
                    {
                        UpdateSlowShutterLimitValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                // Speed and SpeedControl, the last case, are separate commands. Speed raises the
                // slider flag; SpeedControl calls UpdateSpeedControl and raises the button flag.
                case CtrlCmd.Speed:
                    {
                        UpdateSpeedValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.SpotLight:
                    {
                        UpdateSpotLightValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.Stabalizer:
                    {
                        UpdateStabalizerValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.SuperLow:
                    {
                        UpdateSuperLowValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.V12vOut:
                    {
                        UpdateV12vOutValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.VideoEnhancement:
                    {
                        UpdateVideoEnhancementValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.VisibilityEnhancer:
                    {
                        UpdateVisibilityEnhancerValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.WBBlueGain:
                    {
                        UpdateWBBlueGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.WBOffset:
                    {
                        UpdateWBOffsetValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.WBRedGain:
                    {
                        UpdateWBRedGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.WhiteBalanceMode:
                    {
                        UpdateWhiteBalanceModeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.WideDynamicRange:
                    {
                        UpdateWideDynamicRangeValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.YellowGain:
                    {
                        UpdateYellowGainValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.YellowHue:
                    {
                        UpdateYellowHueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.autozoom:
                    {
                        UpdateautozoomValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.focusmode:
                    {
                        UpdatefocusmodeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.hminerror:
                    {
                        UpdatehminerrorValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                // Lowercase level is a separate enum member from Level and calls its own method,
                // UpdatelevelValue.
                case CtrlCmd.level:
                    {
                        UpdatelevelValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.panspeed:
                    {
                        UpdatepanspeedValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.tiltspeed:
                    {
                        UpdatetiltspeedValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.trackingMode:
                    {
                        UpdatetrackingModeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.trackinggamma:
                    {
                        UpdatetrackinggammaValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.trackingtype:
                    {
                        UpdatetrackingtypeValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.trackingxcoord:
                    {
                        UpdatetrackingxcoordValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.trackingycoord:
                    {
                        UpdatetrackingycoordValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.trigreset:
                    {
                        UpdatetrigresetValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.verttrack:
                    {
                        UpdateverttrackValue(nValue);
                        m_bBtnStateChanged = true;

                    }
                    break;
                case CtrlCmd.vminerror:
                    {
                        UpdatevminerrorValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.zoomspeed:
                    {
                        UpdatezoomspeedValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;
                case CtrlCmd.zoomvalue:
                    {
                        UpdatezoomvalueValue(nValue);
                        m_bSliderStateChanged = true;

                    }
                    break;

                case CtrlCmd.SpeedControl:
                    {
                        // This is the only case whose setter name does not end in Value.
                        UpdateSpeedControl(nValue);
                        m_bBtnStateChanged = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// This is the first of the plain numeric setters. They copy the Int16 into m_CtrlData
        /// without clamping, so negative values and values outside a control's range are stored as
        /// they are.
        /// </summary>
        public void UpdateTwoDNRValue(in Int16 nValue)
        {
            m_CtrlData.twoDR = nValue;
        }
        public void UpdateThreeDNRValue(in Int16 nValue)
        {
            m_CtrlData.threeDR = nValue;
        }
        public void UpdateAEResponseValue(in Int16 nValue)
        {
            m_CtrlData.aeResponse = nValue;
        }
        /// <summary>
        /// On/off setters map 0 to Off and 1 to On, both in mixed case. Any other value is ignored
        /// and the previous text stays, including null if the field was never set.
        /// </summary>
        public void UpdateAuxValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.aux = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.aux = "On";
            }
        }
        public void UpdateBGValue(in Int16 nValue)
        {
            m_CtrlData.BG = nValue;
        }
        public void UpdateBRValue(in Int16 nValue)
        {
            m_CtrlData.BR = nValue;
        }
        /// <summary>
        /// Writes the backLight field; backlightComp is handled separately by the next setter.
        /// </summary>
        public void UpdateBackLightValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.backLight = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.backLight = "On";
            }
        }
        public void UpdateBackLightCompValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.backlightComp = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.backlightComp = "On";
            }
        }
        /// <summary>
        /// Maps codes 0 to 4 to DEFAULT, LOW, MIDDLE, HIGH and WIDE; for example, 2 becomes MIDDLE.
        /// Codes 5 and above, and negative codes, are ignored.
        /// </summary>
        public void UpdateBandwidthValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.bandwidth = "DEFAULT";
            }
            else if (nValue == 1)
            {
                m_CtrlData.bandwidth = "LOW";
            }
            else if (nValue == 2)
            {
                m_CtrlData.bandwidth = "MIDDLE";
            }
            else if (nValue == 3)
            {
                m_CtrlData.bandwidth = "HIGH";
            }
            else if (nValue == 4)
            {
                m_CtrlData.bandwidth = "WIDE";
            }
        }
        /// <summary>
        /// Each label is the code plus one: 0 gives TYPE1 and 4 gives TYPE5. Any other code leaves
        /// bwBalance unchanged.
        /// </summary>
        public void UpdateBandwidthBalanceValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.bwBalance = "TYPE1";
            }
            else if (nValue == 1)
            {
                m_CtrlData.bwBalance = "TYPE2";
            }
            else if (nValue == 2)
            {
                m_CtrlData.bwBalance = "TYPE3";
            }
            else if (nValue == 3)
            {
                m_CtrlData.bwBalance = "TYPE4";
            }
            else if (nValue == 4)
            {
                m_CtrlData.bwBalance = "TYPE5";
            }
        }
        /// <summary>
        /// Writes blkGamma, the numeric black gamma level. The range for that setting is set
        /// through UpdateBlackGammaRangeValue.
        /// </summary>
        public void UpdateBlackGammaValue(in Int16 nValue)
        {
            m_CtrlData.blkGamma = nValue;
        }
        public void UpdateBlackLevelValue(in Int16 nValue)
        {
            m_CtrlData.blackLevel = nValue;

        }
        /// <summary>
        /// Maps 0, 1 and 2 to LOW, MID and HIGH in blackLevelRange; other codes are ignored.
        /// </summary>
        public void UpdateBlackGammaRangeValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.blackLevelRange = "LOW";
            }
            else if (nValue == 1)
            {
                m_CtrlData.blackLevelRange = "MID";
            }
            else if (nValue == 2)
            {
                m_CtrlData.blackLevelRange = "HIGH";
            }
        }
        public void UpdateBlueGainValue(in Int16 nValue)
        {
            m_CtrlData.blueGain = nValue;


        }
        public void UpdateBlueHueValue(in Int16 nValue)
        {
            m_CtrlData.blueHue = nValue;


        }
        public void UpdateBrightLevelValue(in Int16 nValue)
        {
            m_CtrlData.brightLevel = nValue;


        }
        /// <summary>
        /// Codes run from darkest to brightest: 0 gives VERY DARK and 3 gives BRIGHT. Codes outside
        /// 0 to 3 leave brightComp as it was.
        /// </summary>
        public void UpdateBrightnessCompValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.brightComp = "VERY DARK";
            }
            else if (nValue == 1)
            {
                m_CtrlData.brightComp = "DARK";
            }
            else if (nValue == 2)
            {
                m_CtrlData.brightComp = "STANDARD";
            }
            else if (nValue == 3)
            {
                m_CtrlData.brightComp = "BRIGHT";
            }
        }
        /// <summary>
        /// No case in UpdateUserCmd calls this method. It writes chromeSuppress, the field the
        /// picture parser fills.
        /// </summary>
        public void UpdateChromeSuppressValue(in Int16 nValue)
        {


            // Labels here are fully upper case, OFF rather than Off. Code 0 gives OFF and codes 1
            // to 3 give LOW, MEDIUM and HIGH; any other code is ignored.
            if (nValue == 0)
            {
                m_CtrlData.chromeSuppress = "OFF";
            }
            else if (nValue == 1)
            {
                m_CtrlData.chromeSuppress = "LOW";
            }
            else if (nValue == 2)
            {
                m_CtrlData.chromeSuppress = "MEDIUM";
            }
            else if (nValue == 3)
            {
                m_CtrlData.chromeSuppress = "HIGH";
            }
        }
        /// <summary>
        /// Colour temperature is stored as the raw Int16 in colorTemp, with no conversion to any
        /// unit.
        /// </summary>
        public void UpdateColorTemperatureValue(in Int16 nValue)
        {
            m_CtrlData.colorTemp = nValue;


        }
        /// <summary>
        /// The Colour command ends up in the saturation field.
        /// </summary>
        public void UpdateColourValue(in Int16 nValue)
        {
            m_CtrlData.saturation = nValue;

        }
        /// <summary>
        /// Uses the same LOW, MID and HIGH labels as the black gamma range, but writes CompLevel.
        /// </summary>
        public void UpdateCompLevelValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.CompLevel = "LOW";
            }
            else if (nValue == 1)
            {
                m_CtrlData.CompLevel = "MID";
            }
            else if (nValue == 2)
            {
                m_CtrlData.CompLevel = "HIGH";
            }
        }
        public void UpdateContrastValue(in Int16 nValue)
        {
            m_CtrlData.contrast = nValue;

        }
        public void UpdateCrispeningValue(in Int16 nValue)
        {
            m_CtrlData.crispening = nValue;

        }
        public void UpdateCyanGainValue(in Int16 nValue)
        {
            m_CtrlData.cyanGain = nValue;

        }
        public void UpdateCyanHueValue(in Int16 nValue)
        {
            m_CtrlData.cyanHue = nValue;

        }
        /// <summary>
        /// The code order is reversed from the on/off setters: 1 gives Auto and 0 gives Manual.
        /// Other values leave detail unchanged.
        /// </summary>
        public void UpdateDetailModeValue(in Int16 nValue)
        {
            if (nValue == 1)
            {
                m_CtrlData.detail = "Auto";
            }
            else if (nValue == 0)
            {
                m_CtrlData.detail = "Manual";
            }
        }
        /// <summary>
        /// Stored as a number in effect, separate from pic_effect, which UpdatePictureEffectValue
        /// fills.
        /// </summary>
        public void UpdateEffectValue(in Int16 nValue)
        {
            m_CtrlData.effect = nValue;
        }
        /// <summary>
        /// Enables or disables exposure compensation through expCompEn; the amount itself is kept
        /// in expCompLevel.
        /// </summary>
        public void UpdateExposureCompValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.expCompEn = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.expCompEn ="On";
            }
        }
        public void UpdateExposureCompLevelValue(in Int16 nValue)
        {
            m_CtrlData.expCompLevel = nValue;


        }
        /// <summary>
        /// Accepts only codes 0, 3, 10, 11, 13 and 14. For example, 10 gives SHUTTER-PRI and 14
        /// gives GAIN-PRI, while codes such as 1, 2 or 12 leave expMode unchanged.
        /// </summary>
        public void UpdateExposureModeValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.expMode = "FULL-AUTO";
            }
            else if (nValue == 3)
            {
                m_CtrlData.expMode = "MANUAL";
            }
            else if (nValue == 10)
            {
                m_CtrlData.expMode = "SHUTTER-PRI";
            }
            else if (nValue == 11)
            {
                m_CtrlData.expMode = "IRIS-PRI";
            }
            else if (nValue == 13)
            {
                m_CtrlData.expMode = "BRIGHT";
            }
            else if (nValue == 14)
            {
                m_CtrlData.expMode = "GAIN-PRI";
            }
        }
        /// <summary>
        /// Writes colourGain, which is a different field from the per-colour gains such as blueGain
        /// and cyanGain.
        /// </summary>
        public void UpdateExtColourGainValue(in Int16 nValue)
        {
            m_CtrlData.colourGain = nValue;


        }
        /// <summary>
        /// Writes the same expCompLevel field as UpdateExposureCompLevelValue, so the two setters
        /// overwrite each other.
        /// </summary>
        public void UpdateExtExposureCompLevelValue(in Int16 nValue)
        {
            m_CtrlData.expCompLevel = nValue;

        }
        /// <summary>
        /// Writes huePhase, which is separate from the hue field set by UpdateHueValue.
        /// </summary>
        public void UpdateExtHuePhaseValue(in Int16 nValue)
        {
            m_CtrlData.huePhase = nValue;

        }
        public void UpdateFlipValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.flip = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.flip = "On";
            }


        }
        public void UpdateGBValue(in Int16 nValue)
        {
            m_CtrlData.GB = nValue;

        }
        public void UpdateGRValue(in Int16 nValue)
        {
            m_CtrlData.GR = nValue;

        }
        /// <summary>
        /// The Gain command is stored in gainLevel.
        /// </summary>
        public void UpdateGainValue(in Int16 nValue)
        {
            m_CtrlData.gainLevel = nValue;

        }
        public void UpdateGainLimitValue(in Int16 nValue)
        {
            m_CtrlData.gainLimit = nValue;
        }
        /// <summary>
        /// The gain point on/off state goes into gainPoint; its numeric position goes into
        /// gainPosition through the next setter.
        /// </summary>
        public void UpdateGainPointValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.gainPoint = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.gainPoint ="On";
            }
            

        }
        
        public void UpdateGainPointPosValue(in Int16 nValue)
        {
            m_CtrlData.gainPosition = nValue;
        }
        public void UpdateGammaValue(in Int16 nValue)
        {
            m_CtrlData.gamma = nValue;


        }
        /// <summary>
        /// Maps 0, 1 and 2 to STANDARD, STRAIGHT and PATTERN in the settings field; other codes are
        /// ignored.
        /// </summary>
        public void UpdateGammaModeValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.settings = "STANDARD";
            }
            else if (nValue == 1)
            {
                m_CtrlData.settings = "STRAIGHT";
            }
            else if (nValue == 2)
            {
                m_CtrlData.settings = "PATTERN";
            }
        }
        public void UpdateGreenGainValue(in Int16 nValue)
        {
            m_CtrlData.greenGain = nValue;


        }
        public void UpdateGreenHueValue(in Int16 nValue)
        {
            m_CtrlData.greenHue = nValue;

        }
        /// <summary>
        /// Writes highComp, using 0 for Off and 1 for On.
        /// </summary>
        public void UpdateHLCValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.highComp = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.highComp = "On";
            }
        }
        /// <summary>
        /// Stored as the number given in highlightMask, separate from the highComp switch.
        /// </summary>
        public void UpdateHLCMaskValue(in Int16 nValue)
        {
            m_CtrlData.highlightMask = nValue;


        }
        public void UpdateHVBalanceValue(in Int16 nValue)
        {
            m_CtrlData.hvBalance = nValue;

        }
        /// <summary>
        /// highRes and highSensitivity, the next setter, are independent on/off fields that follow
        /// the same 0/1 rule.
        /// </summary>
        public void UpdateHighResolutionValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.highRes = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.highRes = "On";
            }
            
        }
        public void UpdateHighSensitivityValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.highSensitivity = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.highSensitivity = "On";
            }


        }
        /// <summary>
        /// The HighlightDetail command writes highDetail.
        /// </summary>
        public void UpdateHighlightDetailValue(in Int16 nValue)
        {
            m_CtrlData.highDetail = nValue;


        }
        public void UpdateHueValue(in Int16 nValue)
        {
            m_CtrlData.hue = nValue;


        }
        /// <summary>
        /// Writes irCutFilter with the same Off/On mapping; codes other than 0 and 1 are ignored.
        /// </summary>
        public void UpdateIRCutFilterValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.irCutFilter = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.irCutFilter = "On";
            }
        }
        /// <summary>
        /// The Iris command is stored in irisLevel.
        /// </summary>
        public void UpdateIrisValue(in Int16 nValue)
        {
            m_CtrlData.irisLevel = nValue;

        }
        /// <summary>
        /// The Level command writes wb_level.
        /// </summary>
        public void UpdateLevelValue(in Int16 nValue)
        {
            m_CtrlData.wb_level = nValue;

        }
        public void UpdateLimitValue(in Int16 nValue)
        {
            m_CtrlData.limit = nValue;

        }
        public void UpdateMagentaGainValue(in Int16 nValue)
        {
            m_CtrlData.magGain = nValue;

        }
        public void UpdateMagentaHueValue(in Int16 nValue)
        {
            m_CtrlData.magHue = nValue;
        }
        public void UpdateMatrixValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.matrix = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.matrix = "On";
            }
        }
        /// <summary>
        /// maxSpeed and minSpeed are set independently, and neither setter compares its value with
        /// the other.
        /// </summary>
        public void UpdateMaxSpeedValue(in Int16 nValue)
        {
            m_CtrlData.maxSpeed = nValue;
        }
        public void UpdateMinSpeedValue(in Int16 nValue)
        {
            m_CtrlData.minSpeed = nValue;
        }
        public void UpdateMirrorValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.mirror = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.mirror = "On";
            }
        }
        /// <summary>
        /// The NoiseReduction command writes NR. The two- and three-dimensional values go into
        /// twoDR and threeDR instead.
        /// </summary>
        public void UpdateNoiseReductionValue(in Int16 nValue)
        {
            m_CtrlData.NR = nValue;

        }
        public void UpdateOffsetValue(in Int16 nValue)
        {
            m_CtrlData.offset = nValue;

        }
        public void UpdatePatternValue(in Int16 nValue)
        {
            m_CtrlData.pattern = nValue;
        }
        public void UpdatePatternFineValue(in Int16 nValue)
        {
            m_CtrlData.patternFine = nValue;
        }
        public void UpdatePhaseValue(in Int16 nValue)
        {
            m_CtrlData.phase = nValue;

        }
        /// <summary>
        /// 1 gives BW and 0 gives Off; any other code leaves pic_effect unchanged.
        /// </summary>
        public void UpdatePictureEffectValue(in Int16 nValue)
        {
            if (nValue == 1)
            {
                m_CtrlData.pic_effect = "BW";
            }
            else if (nValue==0)
            {
                m_CtrlData.pic_effect ="Off";
            }
        }
        public void UpdateRBValue(in Int16 nValue)
        {
            m_CtrlData.RB = nValue;

        }
        public void UpdateRGValue(in Int16 nValue)
        {
            m_CtrlData.RG = nValue;

        }
        /// <summary>
        /// Follows the usual on/off rule for rainWiper; code 2 or above, or a negative code,
        /// changes nothing.
        /// </summary>
        public void UpdateRainWiperValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.rainWiper = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.rainWiper = "On";
            }


        }
        public void UpdateDefogValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.defog = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.defog = "On";
            }
        }
        public void UpdateRedHueValue(in Int16 nValue)
        {
            m_CtrlData.redHue = nValue;


        }
        /// <summary>
        /// Codes start at 2: 2 STD, 3 OFF, 4 HIGH-SAT, 5 FL-LIGHT. Codes 0, 1 and anything above 5
        /// leave select unchanged.
        /// </summary>
        public void UpdateSelectValue(in Int16 nValue)
        {
            if (nValue == 2)
            {
                m_CtrlData.select = "STD";
            }
            else if (nValue == 3)
            {
                m_CtrlData.select = "OFF";
            }
            else if (nValue == 4)
            {
                m_CtrlData.select = "HIGH-SAT";
            }
            else if (nValue == 5)
            {
                m_CtrlData.select = "FL-LIGHT";
            }


        }
        /// <summary>
        /// Writes shutterCtrlOverwrite with the usual 0 for Off and 1 for On.
        /// </summary>
        public void UpdateShCtrlOverwriteValue(in Int16 nValue)
        {
            if (nValue == 0)
            {
                m_CtrlData.shutterCtrlOverwrite = "Off";
            }
            else if (nValue == 1)
            {
                m_CtrlData.shutterCtrlOverwrite = "On";
            }
        }
        /// <summary>
        /// Stores the number given in shutterSpeedOverwrite, alongside the on/off flag set by the
        /// setter above.
        /// </summary>
        public void UpdateShSpeedOverwriteValue(in Int16 nValue)
        {
            m_CtrlData.shutterSpeedOverwrite = nValue;


        }
        /// <summary>
        /// Sharpness is stored as the raw number given, with no range check.
        /// </summary>
        public void UpdateSharpnessValue(in Int16 nValue)
        {
            m_CtrlData.sharpness = nValue;


        }
        /// <summary>
        /// The ShutterPosition command writes shutterSpeed, the last field this file sets.
        /// </summary>
        public void UpdateShutterPositionValue(in Int16 nValue)
        {
            m_CtrlData.shutterSpeed = nValue;

        }
    }
}
