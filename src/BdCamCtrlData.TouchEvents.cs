/*
 * Turns touch events from a control surface into camera-control actions for the active channel. On
 * a press, ProcessTouchEvent matches the action label against one ordered chain of prefix and
 * exact tests while holding m_syncLock. Each branch either moves m_CtrlManager to a menu page,
 * flips a stored setting and passes the same value to UpdateCamCtrlCmd, or sets the selection
 * flags that decide how later shared labels such as LOW or HIGH are read. Drag begin and drag end
 * send start and stop requests for focus, zoom and pan-tilt to a local HTTP service. The model
 * number from GetVersion picks among page variants, and FullAutoExposurePage holds one of those
 * choices.
 */
namespace Zalbevan.LanleTec
{
    using Newtonsoft.Json.Linq;
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using static System.Net.Mime.MediaTypeNames;


    public partial class BdCamCtrlData
        {
        /// <summary>
        /// Handles one touch event and returns true on every path that finishes. Only Press,
        /// DragBegin and DragEnd do any work; any other event type falls to the final else and
        /// returns true at once. For a press, actionParameter must not be null, because the first
        /// test calls StartsWith on it. For drags it is only compared with ==, so null or an
        /// unknown label sends nothing.
        /// </summary>
        public Boolean ProcessTouchEvent(String actionParameter, DeviceTouchEvent touchEvent)
        {

            // The model number is read once per event, even for drags, which do not use it. Press
            // branches compare it with three groups: 10 to 12, 0 to 3, and every other value. A
            // branch then picks a page variant by group; for example, model 2 on Picture gives
            // picturePage2 and model 7 gives picturePage3.
            int deviceModelNumber = GetVersion();

            // A press runs one branch of the else-if chain, chosen by the label. Order matters:
            // the first matching test wins. Several labels (BRIGHT, STANDARD, LOW, MID, HIGH)
            // appear in more than one branch, and the selection flags in m_CtrlData decide which
            // branch takes them.
            if (touchEvent.EventType == DeviceTouchEventType.Press)
            {
                // Everything that reads or writes m_CtrlData or the current page during a press
                // runs inside this lock, so two presses cannot interleave their flag and page
                // changes. The lock is released before SetBtnChangeStatus is called.
                lock (m_syncLock)
                {

                    // Top-level menu entries only change page and set their menu's selection flag;
                    // they send no camera command. Tracking opens trackingPage1 unless the stored
                    // tracking mode reads exactly "Off", which opens trackingPage2.
                    if (actionParameter.StartsWith("Tracking"))
                    {
                        m_CtrlManager.m_CtrlData.trackingSelection = true;
                        // The stored mode is a display string, so the test is an exact,
                        // case-sensitive comparison. Any value other than "Off", including null,
                        // is treated as on.
                        if (m_CtrlManager.m_CtrlData.trackingMode == "Off")
                        {
                            m_CtrlManager.SetCurrentPage(Pages.trackingPage2);
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.trackingPage1);
                        }
                    }
                    else if (actionParameter.StartsWith("Camera"))
                    {
                        m_CtrlManager.m_CtrlData.ptzModeSelection = true;
                        // The PTZ menu has two layouts. ptzPage1 is shown when focusMode is
                        // exactly "Auto" and ptzPage2 otherwise. The Focus, Sp_Ctrl and Controls
                        // branches below use the same rule to choose their return page.
                        if (m_CtrlManager.m_CtrlData.focusMode == "Auto")
                        {
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage1);
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage2);
                        }
                    }
                    else if (actionParameter.StartsWith("Preset"))
                    {
                        // Opening the preset page sets presetSelection, and both the recall branch
                        // ("1" to "9") and Save set it again after they act.
                        m_CtrlManager.SetCurrentPage(Pages.presetPage);
                        m_CtrlManager.m_CtrlData.presetSelection = true;
                    }
                    else if (actionParameter.StartsWith("Back"))
                    {
                        // Back returns to the model's start page and clears the menu selection
                        // flags. wbSelection, irFilterSelection and chromaSelection are not
                        // cleared; they stay set until their own branches reset them or they are
                        // overwritten.
                        m_CtrlManager.SetCurrentPage(m_CtrlManager.SetInitialPageBasedOnVersion(deviceModelNumber));
                        ClearMenuSelections();
                    }                                      
                    else if (actionParameter.StartsWith("Colour Matrix"))
                    {
                        // Colour Matrix, External, Advanced and Gamma each show one fixed page
                        // whatever the model, and each sets its own selection flag.
                        m_CtrlManager.m_CtrlData.colourMatrixSelection = true;
                        m_CtrlManager.SetCurrentPage(Pages.colorMatrixPage);
                    }
                    else if (actionParameter.StartsWith("External"))
                    {
                        m_CtrlManager.SetCurrentPage(Pages.externalPage1);
                        m_CtrlManager.m_CtrlData.externalModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Advanced"))
                    {
                        m_CtrlManager.m_CtrlData.advancedModeSelection = true;
                        m_CtrlManager.SetCurrentPage(Pages.advancedPage);
                    }
                    else if (actionParameter.StartsWith("Gamma"))
                    {
                        m_CtrlManager.m_CtrlData.gammaModeSelection = true;
                        m_CtrlManager.SetCurrentPage(Pages.gammaPage);
                    }
                    else if (actionParameter.StartsWith("Detail"))
                    {
                        m_CtrlManager.m_CtrlData.detailModeSelection = true;
                        // detailMode holds "1" when the auto layout applies. Any other value,
                        // including "0" or null, opens the manual page. DMode below toggles
                        // between the two.
                        if (m_CtrlManager.m_CtrlData.detailMode == "1")
                        {
                            m_CtrlManager.SetCurrentPage(Pages.detailAutoPage);
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.detailManualPage);
                        }
                    }
                    else if (actionParameter.StartsWith("Picture"))
                    {  
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                        // Picture has three page variants by model group: picturePage1 for 10 to
                        // 12, picturePage2 for 0 to 3, and picturePage3 otherwise. The IR filter,
                        // highlight and chroma value branches return to the same page by the same
                        // rule.
                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage1);

                        }
                        else if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage2);

                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage3);

                        }
                    }
                    else if (actionParameter.StartsWith("WhiteBalance"))
                    {
                        m_CtrlManager.m_CtrlData.wbModeSelection = true;
                        // Only models 10 to 12 have the two white balance pages that depend on
                        // matrix: wbPage240MatrixOff when matrix is exactly "Off", and
                        // wbPage240MatrixOn otherwise. All other models share wbPage100_200.
                        // OP_Trigger and the white balance mode branch repeat this choice.
                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            if (m_CtrlManager.m_CtrlData.matrix == "Off")
                            {
                                m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOff);
                            }
                            else
                            {
                                m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOn);
                            }
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.wbPage100_200);

                        }
                    }
                    else if (actionParameter.StartsWith("Exposure"))
                    {
                        m_CtrlManager.m_CtrlData.expModeSelection = true;
                        // Exposure opens on the full-auto page of the model's group, as the
                        // FULL-AUTO selection below does.
                        m_CtrlManager.SetCurrentPage(FullAutoExposurePage(deviceModelNumber));

                    }
                    else if (actionParameter.StartsWith("Tr_Mode"))
                    {
                        // Tr_Mode turns tracking on or off. It stores the new value, sends it with
                        // UpdateCamCtrlCmd, and switches to the matching page. The page pairing is
                        // the reverse of the current state: "Off" goes to 1 and trackingPage1,
                        // anything else goes to 0 and trackingPage2.
                        if (m_CtrlManager.m_CtrlData.trackingMode == "Off")
                        {
                            m_CtrlManager.UpdatetrackingModeValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.trackingMode, 1);
                            m_CtrlManager.SetCurrentPage(Pages.trackingPage1);
                        }
                        else
                        {
                            m_CtrlManager.UpdatetrackingModeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.trackingMode, 0);
                            m_CtrlManager.SetCurrentPage(Pages.trackingPage2);
                        }
                        // trackingSelection stays set after every tracking action, so the tracking
                        // menu remains the active selection.
                        m_CtrlManager.m_CtrlData.trackingSelection = true;
                    }
                    else if (actionParameter.StartsWith("Type"))
                    {
                        // Type only opens the type list. The choice is handled when FALLBACK, FACE
                        // or BODY is pressed.
                        m_CtrlManager.SetCurrentPage(Pages.trackingTypePage);
                    }
                    else if (actionParameter.StartsWith("FALLBACK") || actionParameter.StartsWith("FACE") || actionParameter.StartsWith("BODY"))
                    {
                        // The outer test matches by prefix, but each inner test needs an exact
                        // label. FALLBACK gives 0, FACE gives 1 and BODY gives 2. A label that
                        // only starts with one of these sends nothing and only returns to
                        // trackingPage1.
                        if (actionParameter == "FALLBACK")
                        {
                            m_CtrlManager.UpdatetrackingtypeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.trackingtype, 0);
                        }
                        else if (actionParameter == "FACE")
                        {
                            m_CtrlManager.UpdatetrackingtypeValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.trackingtype, 1);
                        }
                        else if (actionParameter == "BODY")
                        {
                            m_CtrlManager.UpdatetrackingtypeValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.trackingtype, 2);
                        }
                        // After any tracking type press, trackingPage1 is shown whatever the
                        // tracking mode is.
                        m_CtrlManager.SetCurrentPage(Pages.trackingPage1);
                    }
                    else if (actionParameter.StartsWith("VertTrack"))
                    {
                        // Toggle pattern used by most on/off settings from here on. If the stored
                        // string is exactly "Off", value 1 is stored and sent; otherwise value 0
                        // is stored and sent. Both calls always get the same number. For example,
                        // vertTrack "On" stores and sends 0. The page is left unchanged, and the
                        // menu flag is set again.
                        if (m_CtrlManager.m_CtrlData.vertTrack == "Off")
                        {
                            m_CtrlManager.UpdateverttrackValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.verttrack, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateverttrackValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.verttrack, 0);
                        }
                        m_CtrlManager.m_CtrlData.trackingSelection = true;
                    }
                    else if (actionParameter.StartsWith("AutoZoom"))
                    {
                        // AutoZoom follows the same toggle. Its StartsWith test comes before the
                        // IR filter branch's "Auto" prefix test, so an "AutoZoom" label can never
                        // be read as the IR filter value Auto.
                        if (m_CtrlManager.m_CtrlData.autoZoom == "Off")
                        {
                            m_CtrlManager.UpdateautozoomValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.autozoom, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateautozoomValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.autozoom, 0);
                        }
                        m_CtrlManager.m_CtrlData.trackingSelection = true;
                    }
                    else if (actionParameter.StartsWith("TrigReset"))
                    {
                        // TrigReset is the last tracking toggle. It sends trigreset 1 when the
                        // stored value is "Off" and 0 otherwise.
                        if (m_CtrlManager.m_CtrlData.trigReset == "Off")
                        {
                            m_CtrlManager.UpdatetrigresetValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.trigreset, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdatetrigresetValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.trigreset, 0);
                        }
                        m_CtrlManager.m_CtrlData.trackingSelection = true;
                    }                   
                    else if (actionParameter.StartsWith("PTZ"))
                    {
                        // PTZ opens the control page and keeps ptzModeSelection set. Controls,
                        // further down, returns from there to ptzPage1 or ptzPage2.
                        m_CtrlManager.SetCurrentPage(Pages.ptzControlsPage);
                        m_CtrlManager.m_CtrlData.ptzModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Focus"))
                    {
                        // Focus flips between two known labels only. "Auto" sends 0 and shows
                        // ptzPage2, and "Manual" sends 1 and shows ptzPage1. Any other stored
                        // value sends nothing and leaves the page as it is, but ptzModeSelection
                        // is still set.
                        if (m_CtrlManager.m_CtrlData.focusMode == "Auto")
                        {
                            m_CtrlManager.UpdatefocusmodeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.focusmode, 0);
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage2);
                        }
                        else if (m_CtrlManager.m_CtrlData.focusMode == "Manual")
                        {
                            m_CtrlManager.UpdatefocusmodeValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.focusmode, 1);
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage1);
                        }
                        m_CtrlManager.m_CtrlData.ptzModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Sp_Ctrl"))
                    {
                        // Speed control changes only from exactly "Fine" (send 1) or "Std" (send
                        // 0). Any other value sends nothing. The page is then chosen from
                        // focusMode as in the Camera branch.
                        if (m_CtrlManager.m_CtrlData.speedControl == "Fine")
                        {
                            m_CtrlManager.UpdateSpeedControl(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.SpeedControl, 1);
                        }
                        else if (m_CtrlManager.m_CtrlData.speedControl == "Std")
                        {
                            m_CtrlManager.UpdateSpeedControl(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.SpeedControl, 0);
                        }
                        // This page choice does not depend on the speed branch above. It runs even
                        // when no speed command was sent.
                        if(m_CtrlManager.m_CtrlData.focusMode == "Auto")
                        {
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage1);
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage2);
                        }
                        m_CtrlManager.m_CtrlData.ptzModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Controls"))
                    {

                        // Controls sends nothing. It only goes back to the PTZ page that matches
                        // the focus mode.
                        if (m_CtrlManager.m_CtrlData.focusMode == "Auto")
                        {
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage1);
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.ptzPage2);
                        }
                        m_CtrlManager.m_CtrlData.ptzModeSelection = true;
                    }
                    else if (actionParameter == "1" || actionParameter == "2" || actionParameter == "3" || actionParameter == "4" || actionParameter == "5" || actionParameter == "6" || actionParameter == "7" || actionParameter == "8" || actionParameter == "9")
                    {
                        // Preset recall matches only the exact labels "1" to "9", so "12 V Out"
                        // never reaches here even though it starts with "1". A new client is
                        // created for each press and released after the request.
                        HttpClient httpClientReq = new HttpClient();
                        // The preset number and m_ActiveChannel are joined into the query string.
                        // The address is built before the try, so an error while building it is
                        // not caught here.
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=preset&subcmd=recall&value=" + actionParameter+"&idx=" + m_ActiveChannel);
                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        // This blocks on .Result while holding m_syncLock. As with the drag
                        // requests, a failed request or an unreachable service is swallowed and
                        // the client is released either way.
                        try
                        {
                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                        // The parse cannot fail here, because the label is one of the single
                        // digits "1" to "9". For example, "4" sends Preset with value 4. This
                        // command is sent whether or not the HTTP recall succeeded.
                        m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Preset, (short)int.Parse(actionParameter));
                        m_CtrlManager.m_CtrlData.presetSelection = true;
                    }
                    else if (actionParameter == "Save")
                    {
                        // Save sends SavePreset with value 1 and changes no page. It is an exact
                        // match, so a longer label starting with "Save" falls through.
                        m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.SavePreset, 1);
                        m_CtrlManager.m_CtrlData.presetSelection = true;
                    }
                    else if (actionParameter.StartsWith("Aux"))
                    {
                        // The external menu toggles (Aux, RainWiper, 12 V Out, Defog) use the
                        // Off→1, otherwise→0 pattern and keep externalModeSelection set.
                        if (m_CtrlManager.m_CtrlData.aux == "Off")
                        {
                            m_CtrlManager.UpdateAuxValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Aux, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateAuxValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Aux, 0);
                        }
                        m_CtrlManager.m_CtrlData.externalModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("RainWiper"))
                    {
                        // RainWiper sends 1 when rainWiper is exactly "Off" and 0 otherwise.
                        if (m_CtrlManager.m_CtrlData.rainWiper == "Off")
                        {
                            m_CtrlManager.UpdateRainWiperValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.RainWiper, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateRainWiperValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.RainWiper, 0);
                        }
                        m_CtrlManager.m_CtrlData.externalModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("12 V Out"))
                    {
                        // The label includes spaces, so the prefix must match "12 V Out" exactly,
                        // including case and spacing.
                        if (m_CtrlManager.m_CtrlData.v12Out == "Off")
                        {
                            m_CtrlManager.UpdateV12vOutValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.V12vOut, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateV12vOutValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.V12vOut, 0);
                        }
                        m_CtrlManager.m_CtrlData.externalModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Defog"))
                    {
                        // Defog is the last external toggle. It sends 1 from "Off" and 0
                        // otherwise.
                        if (m_CtrlManager.m_CtrlData.defog == "Off")
                        {
                            m_CtrlManager.UpdateDefogValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Defog, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateDefogValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Defog, 0);
                        }
                        m_CtrlManager.m_CtrlData.externalModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Next"))
                    {
                        // Next and Previous only move page within 0 to 2 and send nothing. Next
                        // from 1 gives 2, and Next from 2 stays at 2. The >= test also brings any
                        // value above 2 back to 2.
                        if (page >= 2)
                        {
                            page = 2;
                        }
                        else
                        {
                            page = page + 1;
                        }
                    }
                    else if (actionParameter.StartsWith("Previous"))
                    {
                        // Previous from 1 gives 0, and Previous from 0 stays at 0. Any negative
                        // value is set to 0.
                        if (page <= 0)
                        {
                            page = 0;
                        }
                        else
                        {
                            page = page - 1;
                        }
                    }
                    else if (actionParameter.StartsWith("Video"))
                    {
                        // The advanced menu toggles, Video and HighRes, keep advancedModeSelection
                        // set. That flag is what routes VERY DARK, DARK, STANDARD and BRIGHT to
                        // the brightness branch below.
                        if (m_CtrlManager.m_CtrlData.videoEn == "Off")
                        {
                            m_CtrlManager.UpdateVideoEnhancementValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.VideoEnhancement, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateVideoEnhancementValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.VideoEnhancement, 0);
                        }
                        m_CtrlManager.m_CtrlData.advancedModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("HighRes"))
                    {
                        // HighRes sends HighResolution 1 from "Off" and 0 otherwise. It is tested
                        // before HighSensitivity and Highlight, and neither of those labels starts
                        // with "HighRes".
                        if (m_CtrlManager.m_CtrlData.highRes == "Off")
                        {
                            m_CtrlManager.UpdateHighResolutionValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HighResolution, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateHighResolutionValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HighResolution, 0);
                        }
                        m_CtrlManager.m_CtrlData.advancedModeSelection = true;
                    }
                    else if ((actionParameter == "VERY DARK" || actionParameter == "DARK" || actionParameter == "STANDARD" || actionParameter == "BRIGHT") && m_CtrlManager.m_CtrlData.advancedModeSelection)
                    {
                        // Brightness compensation: VERY DARK 0, DARK 1, STANDARD 2, BRIGHT 3. This
                        // branch comes before the gamma and exposure branches, so while
                        // advancedModeSelection is set, STANDARD and BRIGHT are read here and not
                        // as a gamma or exposure mode.
                        if (actionParameter == "VERY DARK")
                        {
                            m_CtrlManager.UpdateBrightnessCompValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BrightnessComp, 0);
                        }
                        else if (actionParameter == "DARK")
                        {
                            m_CtrlManager.UpdateBrightnessCompValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BrightnessComp, 1);
                        }
                        else if (actionParameter == "STANDARD")
                        {
                            m_CtrlManager.UpdateBrightnessCompValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BrightnessComp, 2);
                        }
                        else if (actionParameter == "BRIGHT")
                        {
                            m_CtrlManager.UpdateBrightnessCompValue(3);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BrightnessComp, 3);
                        }
                        m_CtrlManager.SetCurrentPage(Pages.advancedPage);
                        m_CtrlManager.m_CtrlData.advancedModeSelection = true;
                    }
                    else if ((actionParameter == "LOW" || actionParameter == "MID" || actionParameter == "HIGH") && m_CtrlManager.m_CtrlData.levelSelection)
                    {
                        // Compensation level: LOW 0, MID 1, HIGH 2. It is accepted only after Comp
                        // Lvl set levelSelection. This test comes before the gamma range and
                        // bandwidth branches, which share the same labels.
                        if (actionParameter == "LOW")
                        {
                            m_CtrlManager.UpdateCompLevelValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.CompLevel, 0);
                        }
                        else if (actionParameter == "MID")
                        {
                            m_CtrlManager.UpdateCompLevelValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.CompLevel, 1);
                        }
                        else if (actionParameter == "HIGH")
                        {
                            m_CtrlManager.UpdateCompLevelValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.CompLevel, 2);
                        }
                        m_CtrlManager.SetCurrentPage(Pages.advancedPage);
                        // levelSelection works for one press only. It is cleared once a level is
                        // chosen, so the next LOW, MID or HIGH goes to whichever later branch's
                        // flag is set.
                        m_CtrlManager.m_CtrlData.levelSelection = false;
                        m_CtrlManager.m_CtrlData.advancedModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Bright Comp"))
                    {
                        // Bright Comp opens the brightness list and keeps advancedModeSelection
                        // set. That flag is the one the brightness value branch needs.
                        m_CtrlManager.SetCurrentPage(Pages.advancedBrightPage);
                        m_CtrlManager.m_CtrlData.advancedModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Comp Lvl"))
                    {
                        // Comp Lvl sets the one-press levelSelection flag that the LOW/MID/HIGH
                        // branch above needs.
                        m_CtrlManager.SetCurrentPage(Pages.advancedCompPage);
                        m_CtrlManager.m_CtrlData.levelSelection = true;
                    }
                    else if (actionParameter.StartsWith("Settings"))
                    {
                        // Settings opens the gamma mode list, where PATTERN, STANDARD and STRAIGHT
                        // are chosen.
                        m_CtrlManager.SetCurrentPage(Pages.gammaSettingsPage);
                        m_CtrlManager.m_CtrlData.gammaModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Range"))
                    {
                        // Range sets rangeSelection, which the black gamma range branch needs. It
                        // works for one press and is cleared after a value is chosen.
                        m_CtrlManager.SetCurrentPage(Pages.gammaRangePage);
                        m_CtrlManager.m_CtrlData.gammaModeSelection = true;  
                        m_CtrlManager.m_CtrlData.rangeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Vis Enhance"))
                    {
                        // Vis Enhance toggles with the usual Off→1, otherwise→0 rule and stays in
                        // the gamma menu.
                        if (m_CtrlManager.m_CtrlData.visEnhance == "Off")
                        {
                            m_CtrlManager.UpdateVisibilityEnhancerValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.VisibilityEnhancer, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateVisibilityEnhancerValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.VisibilityEnhancer, 0);
                        }
                        m_CtrlManager.m_CtrlData.gammaModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("PATTERN") || actionParameter.StartsWith("STANDARD") || actionParameter.StartsWith("STRAIGHT"))
                    {
                        // The stored label and the command use the same code: PATTERN 2,
                        // STANDARD 0, STRAIGHT 1, as the gamma parser reads them.
                        if (actionParameter == "PATTERN")
                        {
                            m_CtrlManager.UpdateGammaModeValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.GammaMode, 2);
                        }
                        else if (actionParameter == "STANDARD")
                        {

                            m_CtrlManager.UpdateGammaModeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.GammaMode, 0);
                        }
                        else if (actionParameter == "STRAIGHT")
                        {
                            m_CtrlManager.UpdateGammaModeValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.GammaMode, 1);
                        }
                        // Every gamma mode choice returns to gammaPage.
                        m_CtrlManager.SetCurrentPage(Pages.gammaPage);
                        m_CtrlManager.m_CtrlData.gammaModeSelection = true;
                    }
                    else if ((actionParameter.StartsWith("LOW") || actionParameter.StartsWith("MID") || actionParameter.StartsWith("HIGH")) && m_CtrlManager.m_CtrlData.rangeSelection)
                    {
                        // Black gamma range: LOW 0, MID 1, HIGH 2. It is reached only when
                        // levelSelection is clear, because the compensation level branch above is
                        // tested first with the same labels.
                        if (actionParameter == "LOW")
                        {
                            m_CtrlManager.UpdateBlackGammaRangeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BlackGammaRange, 0);
                        }
                        else if (actionParameter == "MID")
                        {
                            m_CtrlManager.UpdateBlackGammaRangeValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BlackGammaRange, 1);
                        }
                        else if (actionParameter == "HIGH")
                        {
                            m_CtrlManager.UpdateBlackGammaRangeValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BlackGammaRange, 2);
                        }
                        m_CtrlManager.SetCurrentPage(Pages.gammaPage);
                        // rangeSelection is cleared, so later LOW, MID or HIGH presses are no
                        // longer read as a gamma range.
                        m_CtrlManager.m_CtrlData.rangeSelection = false;
                        m_CtrlManager.m_CtrlData.gammaModeSelection = true;
                    }

                    else if (actionParameter.StartsWith("DMode"))
                    {
                        // DMode flips the detail mode. Stored "1" sends 0 and shows the manual
                        // page. Any other value sends 1 and shows the auto page.
                        if (m_CtrlManager.m_CtrlData.detailMode == "1")
                        {
                            m_CtrlManager.UpdateDetailModeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.DetailMode, 0);
                            m_CtrlManager.SetCurrentPage(Pages.detailManualPage);
                        }
                        else
                        {
                            m_CtrlManager.UpdateDetailModeValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.DetailMode, 1);
                            m_CtrlManager.SetCurrentPage(Pages.detailAutoPage);
                        }
                        m_CtrlManager.m_CtrlData.detailModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Bandwidth"))
                    {
                        // Bandwidth and B/W Balance only open their lists and keep
                        // detailModeSelection set. That flag is what lets the bandwidth labels
                        // below through.
                        m_CtrlManager.SetCurrentPage(Pages.detailBandwidthPage);
                        m_CtrlManager.m_CtrlData.detailModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("B/W Balance"))
                    {
                        m_CtrlManager.SetCurrentPage(Pages.detailBalancePage);
                        m_CtrlManager.m_CtrlData.detailModeSelection = true;
                    }
                    else if ((actionParameter == "DEFAULT" || actionParameter == "MIDDLE" || actionParameter == "LOW" || actionParameter == "HIGH" || actionParameter == "WIDE") && m_CtrlManager.m_CtrlData.detailModeSelection)
                    {
                        // Bandwidth codes do not follow the order of the tests: DEFAULT 0, LOW 1,
                        // MIDDLE 2, HIGH 3, WIDE 4. LOW and HIGH reach here only when neither
                        // levelSelection nor rangeSelection is set, because those branches come
                        // first.
                        if (actionParameter == "DEFAULT")
                        {
                            m_CtrlManager.UpdateBandwidthValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Bandwidth, 0);
                        }
                        else if (actionParameter == "MIDDLE")
                        {
                            m_CtrlManager.UpdateBandwidthValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Bandwidth, 2);
                        }
                        else if (actionParameter == "LOW")
                        {
                            m_CtrlManager.UpdateBandwidthValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Bandwidth, 1);
                        }
                        else if (actionParameter == "HIGH")
                        {
                            m_CtrlManager.UpdateBandwidthValue(3);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Bandwidth, 3);
                        }
                        else if (actionParameter == "WIDE")
                        {
                            m_CtrlManager.UpdateBandwidthValue(4);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Bandwidth, 4);
                        }
                        // Every bandwidth choice returns to the manual detail page, whatever
                        // detailMode holds.
                        m_CtrlManager.SetCurrentPage(Pages.detailManualPage);
                        m_CtrlManager.m_CtrlData.detailModeSelection = true;
                    }
                    else if (actionParameter == "TYPE1" || actionParameter == "TYPE2" || actionParameter == "TYPE3" || actionParameter == "TYPE4" || actionParameter == "TYPE5")
                    {
                        // Bandwidth balance maps TYPE1 to TYPE5 onto 0 to 4. There is no flag
                        // guard: these exact labels are accepted from any page.
                        if (actionParameter == "TYPE1")
                        {
                            m_CtrlManager.UpdateBandwidthBalanceValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BandwidthBalance, 0);
                        }
                        else if (actionParameter == "TYPE2")
                        {
                            m_CtrlManager.UpdateBandwidthBalanceValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BandwidthBalance, 1);
                        }
                        else if (actionParameter == "TYPE3")
                        {
                            m_CtrlManager.UpdateBandwidthBalanceValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BandwidthBalance, 2);
                        }
                        else if (actionParameter == "TYPE4")
                        {
                            m_CtrlManager.UpdateBandwidthBalanceValue(3);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BandwidthBalance, 3);
                        }
                        else if (actionParameter == "TYPE5")
                        {
                            m_CtrlManager.UpdateBandwidthBalanceValue(4);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BandwidthBalance, 4);
                        }
                        m_CtrlManager.SetCurrentPage(Pages.detailManualPage);
                        m_CtrlManager.m_CtrlData.detailModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Mode"))
                    {
                        // Exposure has two mode lists: exposureModePage2 for models 10 to 12, and
                        // exposureModePage1 for every other model.
                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.exposureModePage2);
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.exposureModePage1);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Exp.Comp:"))
                    {
                        // The prefix includes the colon, so the label must start with "Exp.Comp:".
                        // It does not collide with "Exposure", which is tested earlier.
                        if (m_CtrlManager.m_CtrlData.expCompEn == "Off")
                        {
                            m_CtrlManager.UpdateExposureCompValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureComp, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateExposureCompValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureComp, 0);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Shutter"))
                    {
                        // The exposure toggles from here to Gain each use the Off→1, otherwise→0
                        // pattern and keep expModeSelection set. That flag is what lets the
                        // exposure mode labels below through.
                        if (m_CtrlManager.m_CtrlData.shutterCtrlOverwrite == "Off")
                        {
                            m_CtrlManager.UpdateShCtrlOverwriteValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ShCtrlOverwrite, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateShCtrlOverwriteValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ShCtrlOverwrite, 0);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Slow"))
                    {
                        // Slow sends SlowShutter 1 from "Off" and 0 otherwise.
                        if (m_CtrlManager.m_CtrlData.slowShutterEn == "Off")
                        {
                            m_CtrlManager.UpdateSlowShutterValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.SlowShutter, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateSlowShutterValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.SlowShutter, 0);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("HighSensitivity"))
                    {
                        // HighSensitivity sends 1 from "Off" and 0 otherwise. It is checked after
                        // HighRes, whose prefix it does not share.
                        if (m_CtrlManager.m_CtrlData.highSensitivity == "Off")
                        {
                            m_CtrlManager.UpdateHighSensitivityValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HighSensitivity, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateHighSensitivityValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HighSensitivity, 0);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Spot"))
                    {
                        // Spot toggles the spot light setting. It is checked after Sp_Ctrl, whose
                        // prefix "Sp_" it does not share.
                        if (m_CtrlManager.m_CtrlData.spotLight == "Off")
                        {
                            m_CtrlManager.UpdateSpotLightValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.SpotLight, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateSpotLightValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.SpotLight, 0);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("BkLight"))
                    {
                        // BkLight is tested before BkLtComp, and neither label is a prefix of the
                        // other.
                        if (m_CtrlManager.m_CtrlData.backLight == "Off")
                        {
                            m_CtrlManager.UpdateBackLightValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BackLight, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateBackLightValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BackLight, 0);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if (actionParameter.StartsWith("Gain"))
                    {
                        // Gain sends GainPoint 1 from "Off" and 0 otherwise. It is tested after
                        // "Gamma", which it does not start with.
                        if (m_CtrlManager.m_CtrlData.gainPoint == "Off")
                        {
                            m_CtrlManager.UpdateGainPointValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.GainPoint, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateGainPointValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.GainPoint, 0);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }
                    else if ((actionParameter == "FULL-AUTO" || actionParameter == "MANUAL" || actionParameter == "SHUTTER-PRI" || actionParameter == "IRIS-PRI" || actionParameter == "BRIGHT" || actionParameter == "GAIN-PRI") && m_CtrlManager.m_CtrlData.expModeSelection) 
                    {
                        // Exposure mode codes: FULL-AUTO 0, MANUAL 3, SHUTTER-PRI 10, IRIS-PRI 11,
                        // BRIGHT 13, GAIN-PRI 14. The branch needs expModeSelection. BRIGHT
                        // reaches here only when advancedModeSelection is clear, because the
                        // brightness branch is tested first.
                        if (actionParameter == "FULL-AUTO")
                        {
                            m_CtrlManager.UpdateExposureModeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureMode, 0);
                            m_CtrlManager.SetCurrentPage(FullAutoExposurePage(deviceModelNumber));
                        }
                        else if (actionParameter == "MANUAL")
                        {
                            m_CtrlManager.UpdateExposureModeValue(3);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureMode, 3);
                            // Manual has two pages: exposurePageManual2 for models 0 to 3, and
                            // exposurePageManual1 for all others, including 10 to 12.
                            if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposurePageManual2);
                            }
                            else
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposurePageManual1);
                            }
                        }
                        else if (actionParameter == "SHUTTER-PRI")
                        {
                            m_CtrlManager.UpdateExposureModeValue(10);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureMode, 10);
                            // Shutter priority uses all three model groups. For example, model 11
                            // gives exposurePageShutter1 and model 6 gives exposurePageShutter3.
                            if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposurePageShutter1);
                            }
                            else if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposurePageShutter2);
                            }
                            else
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposurePageShutter3);
                            }
                        }
                        else if (actionParameter == "IRIS-PRI")
                        {
                            m_CtrlManager.UpdateExposureModeValue(11);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureMode, 11);
                            // Iris priority has two pages: exposurePageIris1 for models 10 to 12,
                            // and exposurePageIris2 for all others.
                            if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposurePageIris1);
                            }
                            else 
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposurePageIris2);
                            }
                        }
                        else if (actionParameter == "BRIGHT")
                        {
                            m_CtrlManager.UpdateExposureModeValue(13);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureMode, 13);
                            // BRIGHT uses exposureModeBright2 for models 0 to 3 and
                            // exposureModeBright1 for all others.
                            if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposureModeBright2);
                            }
                            else
                            {
                                m_CtrlManager.SetCurrentPage(Pages.exposureModeBright1);
                            }
                        }
                        else if (actionParameter == "GAIN-PRI")
                        {
                            m_CtrlManager.UpdateExposureModeValue(14);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ExposureMode, 14);
                            // GAIN-PRI has a single page for every model.
                            m_CtrlManager.SetCurrentPage(Pages.exposureModeGain);
                        }
                        m_CtrlManager.m_CtrlData.expModeSelection = true;

                    }

                    else if (actionParameter.StartsWith("OP_Trigger"))
                    {
                        // OP_Trigger sets white balance mode 3, the same code as ONEPUSH below. It
                        // then returns to the white balance page for the model, chosen by matrix
                        // for models 10 to 12.
                        m_CtrlManager.UpdateWhiteBalanceModeValue(3);
                        m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 3);

                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            if (m_CtrlManager.m_CtrlData.matrix == "Off")
                            {
                                m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOff);
                            }
                            else
                            {
                                m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOn);
                            }

                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.wbPage100_200);
                        }
                        m_CtrlManager.m_CtrlData.wbSelection = true; 

                    }
                    else if (actionParameter.StartsWith("WBMode"))
                    {
                        // WBMode and Select only open their lists and set wbSelection. Back does
                        // not clear wbSelection.
                        m_CtrlManager.SetCurrentPage(Pages.wbModePage);
                        m_CtrlManager.m_CtrlData.wbSelection = true;
                    }
                    else if (actionParameter.StartsWith("Select"))
                    {
                        m_CtrlManager.SetCurrentPage(Pages.wbSelectPage);
                        m_CtrlManager.m_CtrlData.wbSelection = true;

                    }
                    else if (actionParameter.StartsWith("Matrix"))
                    {
                        // Matrix toggles like the others, but also switches to the matching matrix
                        // page: "Off" sends 1 and shows the On page, otherwise it sends 0 and
                        // shows the Off page. It does not check the model group.
                        if (m_CtrlManager.m_CtrlData.matrix == "Off" )
                        {
                            m_CtrlManager.UpdateMatrixValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Matrix, 1);
                            m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOn);
                        }
                        else 
                        {
                            m_CtrlManager.UpdateMatrixValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Matrix, 0);
                            m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOff);
                        }
                        m_CtrlManager.m_CtrlData.wbSelection = true;
                    }
                    else if (actionParameter == "FL LIGHT" || actionParameter == "HIGH SAT" || actionParameter == "STD")
                    {
                        // Colour select codes: FL LIGHT 5, HIGH SAT 4, STD 2. These exact labels
                        // have no flag guard.
                        if (actionParameter == "FL LIGHT")
                        {
                            m_CtrlManager.UpdateSelectValue(5);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Select, 5);
                        }
                        else if (actionParameter == "HIGH SAT")
                        {
                            m_CtrlManager.UpdateSelectValue(4);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Select, 4);
                        }
                        else if (actionParameter == "STD")
                        {
                            m_CtrlManager.UpdateSelectValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Select, 2);
                        }
                        // After a colour select, the page is chosen only by matrix, with no model
                        // check. So every model goes to one of the wbPage240 pages here.
                        if (m_CtrlManager.m_CtrlData.matrix == "Off")
                        {
                            m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOff);
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOn);
                        }
                        m_CtrlManager.m_CtrlData.wbSelection = true;
                    }
                    else if (actionParameter == "AUTO" || actionParameter == "INDOOR" || actionParameter == "OUTDOOR" || actionParameter == "OUTDOOR-AUTO" || actionParameter == "ATW" || actionParameter == "USER" || actionParameter == "SVL-AUTO" || actionParameter == "SVL" || actionParameter == "SVL-OUTDOOR-AUTO" || actionParameter == "MANUAL2" || actionParameter == "ONEPUSH")
                    {
                        // White balance mode codes: AUTO 0, INDOOR 1, OUTDOOR 2, ONEPUSH 3, ATW 4,
                        // USER 5, OUTDOOR-AUTO and MANUAL2 both 6, SVL-AUTO 7, SVL 8,
                        // SVL-OUTDOOR-AUTO 9. All are exact matches with no flag guard.
                        if (actionParameter == "AUTO")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 0);
                        }
                        else if (actionParameter == "INDOOR")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 1);
                        }
                        else if (actionParameter == "OUTDOOR")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 2);
                        }
                        else if (actionParameter == "OUTDOOR-AUTO" || actionParameter == "MANUAL2")
                        {
                            // Two labels send the same code, 6, so either one gives the same
                            // stored value and command.
                            m_CtrlManager.UpdateWhiteBalanceModeValue(6);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 6);
                        }
                        else if (actionParameter == "ATW")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(4);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 4);
                        }
                        else if (actionParameter == "USER")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(5);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 5);
                        }
                        else if (actionParameter == "SVL-AUTO")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(7);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 7);
                        }
                        else if (actionParameter == "SVL")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(8);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 8);
                        }
                        else if (actionParameter == "SVL-OUTDOOR-AUTO")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(9);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 9);
                        }
                        else if (actionParameter == "ONEPUSH")
                        {
                            m_CtrlManager.UpdateWhiteBalanceModeValue(3);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.WhiteBalanceMode, 3);
                        }

                        // The return page follows the same model and matrix rule as the
                        // WhiteBalance entry.
                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            if (m_CtrlManager.m_CtrlData.matrix == "Off")
                            {
                                m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOff);
                            }
                            else
                            {
                                m_CtrlManager.SetCurrentPage(Pages.wbPage240MatrixOn);
                            }
                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.wbPage100_200);
                        }
                        m_CtrlManager.m_CtrlData.wbSelection = true;

                    }

                    else if (actionParameter.StartsWith("IR"))
                    {
                        // IR, Chroma and Hlt Comp each open a sub-list and set a one-press flag:
                        // irFilterSelection, chromaSelection or highCompSelection. That flag
                        // decides which branch reads the next Off/On/Auto or OFF/LOW/MEDIUM/HIGH
                        // press.
                        m_CtrlManager.SetCurrentPage(Pages.pictureIRPage);
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                        m_CtrlManager.m_CtrlData.irFilterSelection = true;
                    }
                    else if (actionParameter.StartsWith("Chroma"))
                    {
                        m_CtrlManager.SetCurrentPage(Pages.pictureChromaPage);
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                        m_CtrlManager.m_CtrlData.chromaSelection = true;
                    }
                    else if (actionParameter.StartsWith("Hlt Comp"))
                    {
                        m_CtrlManager.SetCurrentPage(Pages.pictureHLCPage);
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                        m_CtrlManager.m_CtrlData.highCompSelection = true;
                    }
                    else if (actionParameter.StartsWith("Flip"))
                    {
                        // The picture toggles from Flip to BkLtComp follow the Off→1, otherwise→0
                        // pattern and keep pictureModeSelection set.
                        if (m_CtrlManager.m_CtrlData.flip == "Off")
                        {
                            m_CtrlManager.UpdateFlipValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Flip, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateFlipValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Flip, 0);
                        }
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Mirror"))
                    {
                        // Mirror sends 1 from "Off" and 0 otherwise.
                        if (m_CtrlManager.m_CtrlData.mirror == "Off")
                        {
                            m_CtrlManager.UpdateMirrorValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Mirror, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateMirrorValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Mirror, 0);
                        }
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Effect"))
                    {
                        // Effect is checked after "External" and "Exposure", and neither of those
                        // starts with it.
                        if (m_CtrlManager.m_CtrlData.pic_effect == "Off")
                        {
                            m_CtrlManager.UpdatePictureEffectValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.PictureEffect, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdatePictureEffectValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.PictureEffect, 0);
                        }
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Stabilizer"))
                    {
                        // The command and update names are spelled "Stabalizer" while the label is
                        // "Stabilizer". The label test uses the label's spelling.
                        if (m_CtrlManager.m_CtrlData.stabilizer == "Off")
                        {
                            m_CtrlManager.UpdateStabalizerValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Stabalizer, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateStabalizerValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.Stabalizer, 0);
                        }
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("Highlight"))
                    {
                        // Highlight sends the same HLC command as the Hlt Comp level list, but
                        // only as 1 or 0. For example, from a stored "Off" it sends 1; from any
                        // other stored value it sends 0.
                        if (m_CtrlManager.m_CtrlData.highComp == "Off")
                        {
                            m_CtrlManager.UpdateHLCValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HLC, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateHLCValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HLC, 0);
                        }
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if (actionParameter.StartsWith("BkLtComp"))
                    {
                        // BkLtComp sends BackLightComp 1 from "Off" and 0 otherwise.
                        if (m_CtrlManager.m_CtrlData.backlightComp == "Off")
                        {
                            m_CtrlManager.UpdateBackLightCompValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BackLightComp, 1);
                        }
                        else
                        {
                            m_CtrlManager.UpdateBackLightCompValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.BackLightComp, 0);
                        }
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if ((actionParameter.StartsWith("Off") || actionParameter.StartsWith("On") || actionParameter.StartsWith("Auto")) && m_CtrlManager.m_CtrlData.irFilterSelection)
                    {
                        // IR cut filter: Off 0, On 1, Auto 2. The test is case-sensitive, so these
                        // mixed-case labels are kept apart from the upper-case OFF used by the
                        // highlight and chroma lists. The outer test matches by prefix, but a
                        // value is sent only on an exact label.
                        if (actionParameter == "Off")
                        {
                            m_CtrlManager.UpdateIRCutFilterValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.IRCutFilter, 0);
                        }
                        else if (actionParameter == "On")
                        {
                            m_CtrlManager.UpdateIRCutFilterValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.IRCutFilter, 1);
                        }
                        else if (actionParameter == "Auto")
                        {
                            m_CtrlManager.UpdateIRCutFilterValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.IRCutFilter, 2);
                        }

                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage1);

                        }
                        else if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage2);

                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage3);

                        }
                        // irFilterSelection is cleared after the choice, so the next Off/On/Auto
                        // press is not read as an IR filter value.
                        m_CtrlManager.m_CtrlData.irFilterSelection = false;
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if ((actionParameter.StartsWith("OFF") || actionParameter.StartsWith("LOW") || actionParameter.StartsWith("MEDIUM") || actionParameter.StartsWith("HIGH")) && m_CtrlManager.m_CtrlData.highCompSelection)
                    {
                        // Highlight compensation levels: OFF 0, LOW 1, MEDIUM 2, HIGH 3. This
                        // branch comes before the chroma branch, which uses the same labels. If
                        // both flags were set, the highlight branch would take the press.
                        if (actionParameter == "OFF")
                        {
                            m_CtrlManager.UpdateHLCValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HLC,0);
                        }
                        else if (actionParameter == "LOW")
                        {
                            m_CtrlManager.UpdateHLCValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HLC, 1);
                        }
                        else if ( actionParameter == "MEDIUM")
                        {
                            m_CtrlManager.UpdateHLCValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HLC, 2);
                        }
                        else if (actionParameter == "HIGH")
                        {
                            m_CtrlManager.UpdateHLCValue(3);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.HLC, 3);
                        }

                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage1);

                        }
                        else if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage2);

                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage3);

                        }
                        // Clearing highCompSelection here lets the same labels reach the chroma
                        // branch when chromaSelection is set.
                        m_CtrlManager.m_CtrlData.highCompSelection = false;
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }
                    else if ((actionParameter.StartsWith("OFF") || actionParameter.StartsWith("LOW") || actionParameter.StartsWith("MEDIUM") || actionParameter.StartsWith("HIGH")) && m_CtrlManager.m_CtrlData.chromaSelection)
                    {
                        // Chroma suppress uses the same labels and codes as the highlight levels:
                        // OFF 0, LOW 1, MEDIUM 2, HIGH 3. It is only reached when the branches
                        // above did not take the label.
                        if (actionParameter == "OFF")
                        {
                            m_CtrlManager.UpdateChromeSuppressValue(0);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ChromeSuppress, 0);
                        }
                        else if (actionParameter == "LOW")
                        {
                            m_CtrlManager.UpdateChromeSuppressValue(1);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ChromeSuppress, 1);
                        }
                        else if (actionParameter == "MEDIUM")
                        {
                            m_CtrlManager.UpdateChromeSuppressValue(2);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ChromeSuppress, 2);
                        }
                        else if (actionParameter == "HIGH")
                        {
                            m_CtrlManager.UpdateChromeSuppressValue(3);
                            m_CtrlManager.UpdateCamCtrlCmd(CtrlDataManager.CtrlCmd.ChromeSuppress, 3);
                        }

                        if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage1);

                        }
                        else if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage2);

                        }
                        else
                        {
                            m_CtrlManager.SetCurrentPage(Pages.picturePage3);

                        }
                        // chromaSelection is cleared after a value is chosen, which ends this
                        // one-press sub-list.
                        m_CtrlManager.m_CtrlData.chromaSelection = false;
                        m_CtrlManager.m_CtrlData.pictureModeSelection = true;
                    }

                }
                
                // This runs after the lock is released, for every press, including a label that
                // matched no branch.
                m_CtrlManager.SetBtnChangeStatus(true);

                return true;
            }

            else if (touchEvent.EventType == DeviceTouchEventType.DragBegin)
            {
                // DragBegin starts a continuous move and DragEnd stops it, with the same labels.
                // These requests are sent without m_syncLock and change no stored state or page.
                // Focus "in" sends value 1 and "out" sends value 0.
                if (actionParameter == "in")
                {
                    HttpClient httpClientReq = new HttpClient();
                    // Building the address, sending the request and reading the response are all
                    // inside the try. A failure at any of these steps is caught, and the client is
                    // still released.
                    try
                    {
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=focus&value=1"+"&idx="+m_ActiveChannel);
                    
                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // The request blocks the caller until the local service replies or the
                        // request fails.
                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }
                else if (actionParameter == "out")
                {
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=focus&value=0" + "&idx=" + m_ActiveChannel);
                    
                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }

                else if (actionParameter == "Tele")
                {
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        // Zoom follows the focus pattern: "Tele" sends 1 and "Wide" sends 0.
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=zoom&value=1" + "&idx=" + m_ActiveChannel);

                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }
                else if (actionParameter == "Wide")
                {
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=zoom&value=0" + "&idx=" + m_ActiveChannel);

                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }
                else if (actionParameter == "upleft" || actionParameter == "up" || actionParameter == "upright" || actionParameter == "left" || actionParameter == "right" || actionParameter == "downleft" || actionParameter == "down" || actionParameter == "downright")
                {
                  
                    // Pan-tilt values used by these requests: xvalue holds the up/down part (up
                    // negative, down positive) and yvalue holds the left/right part (left
                    // negative, right positive). Diagonals use magnitude 1 on both axes. For
                    // example, upleft sends -1,-1 and downright sends 1,1.
                    if (actionParameter == "upleft")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=-1&yvalue=-1" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }

                    else if (actionParameter == "up")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            // Straight moves use magnitude 0.5 on one axis and 0 on the other. For
                            // example, up sends xvalue -0.5, yvalue 0, and down sends 0.5, 0.
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=-0.5&yvalue=0" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }

                    else if (actionParameter == "upright")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=-1&yvalue=1" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }
                    else if (actionParameter == "left")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            // Left and right put their 0.5 on yvalue: left sends 0,-0.5 and right
                            // sends 0,0.5.
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=0&yvalue=-0.5" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }

                    else if (actionParameter == "right")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=0&yvalue=0.5" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }
                    else if (actionParameter == "downleft")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=1&yvalue=-1" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }

                    else if (actionParameter == "down")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=0.5&yvalue=0" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }
                    
                    else if (actionParameter == "downright")
                    {
                        HttpClient httpClientReq = new HttpClient();
                        try
                        {
                            httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantilt&xvalue=1&yvalue=1" + "&idx=" + m_ActiveChannel);

                            httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                            Task<String> readTask = response.Content.ReadAsStringAsync();
                        }
                        catch (Exception)
                        {
                        }
                        httpClientReq.Dispose();
                    }
                }

                // A drag begin with any other label sends nothing and still returns true.
                return true;
            }
            else if (touchEvent.EventType == DeviceTouchEventType.DragEnd)
            {
                // The stop requests mirror the start requests. Focus uses focusstop and zoom uses
                // zoomstop, each with the same 1/0 value as its start.
                if (actionParameter == "in")
                {
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        // Stopping focus "in" sends focusstop with value 1, matching the start
                        // request's value.
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=focusstop&value=1" + "&idx=" + m_ActiveChannel);

                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }

                else if (actionParameter == "out")
                {
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=focusstop&value=0" + "&idx=" + m_ActiveChannel);

                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }

                else if (actionParameter == "Tele")
                {
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        // Stopping Tele sends zoomstop with value 1, and stopping Wide sends
                        // zoomstop with value 0.
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=zoomstop&value=1" + "&idx=" + m_ActiveChannel);

                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }
                else if (actionParameter == "Wide")
                {
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=zoomstop&value=0" + "&idx=" + m_ActiveChannel);

                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }
                else if (actionParameter == "upleft" || actionParameter == "up" || actionParameter == "upright" || actionParameter == "left" || actionParameter == "right" || actionParameter == "downleft" || actionParameter == "down" || actionParameter == "downright")
                {
                    // All eight directions share one stop request, pantiltstop, with no axis
                    // values. Only the channel index is added.
                    HttpClient httpClientReq = new HttpClient();
                    try
                    {
                        httpClientReq.BaseAddress = new Uri("http://localhost:7080/?cmd=ptz&subcmd=pantiltstop" + "&idx=" + m_ActiveChannel);

                        httpClientReq.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpResponseMessage response = httpClientReq.GetAsync(httpClientReq.BaseAddress).Result;
                        Task<String> readTask = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                    }
                    httpClientReq.Dispose();
                }
                // A drag end with any other label sends nothing and returns true.
                return true;
            }

            else
                return true;
        }

        /// <summary>
        /// The full-auto exposure page of a model group: exposurePageFullAuto1 for 10 to 12,
        /// exposurePageFullAuto2 for 0 to 3, and exposurePageFullAuto3 for all other models.
        /// </summary>
        private static Pages FullAutoExposurePage(int deviceModelNumber)
        {
            // The groups are tested in order with exact values. For example, model 12 gives
            // exposurePageFullAuto1, model 0 gives exposurePageFullAuto2, and model 4 or a
            // negative value gives exposurePageFullAuto3.
            if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                return Pages.exposurePageFullAuto1;
            else if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                return Pages.exposurePageFullAuto2;
            else
                return Pages.exposurePageFullAuto3;
        }
    }
}
