/*
 * Turns the camera control state into the ordered list of labels shown on the rotary dials. The
 * method reads shared state without changing it: the selection flags and mode strings on
 * m_CtrlManager.m_CtrlData, the page field, m_ActiveChannel and the value from GetVersion. The
 * selection flags are tested in a fixed order: exposure, gamma, detail, advanced, external, colour
 * matrix, picture, white balance, preset, PTZ, then tracking. If several flags are set, only the
 * first one in that order counts. Inside a group, the mode string, the generation band and the
 * page choose one hard-coded label set, and that set is returned at once.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using Newtonsoft.Json.Linq;
    
    public partial class BdCamCtrlData
    {
        /// <summary>
        /// Builds the rotary dial labels for the current selection group, mode, firmware generation
        /// from GetVersion, and dial page. Each call returns a new list, and the list order is the
        /// dial order. A caller should expect lists of varying length, or a list holding a single
        /// empty string.
        /// </summary>
        public IEnumerable<String> GetEncoderRotateActionNames()
        {
            // deviceModelNumber is read once per call and drives every generation test below. The
            // code tests it in three bands: 0 to 3, 4 to 9 and 10 to 12. Any other value falls to
            // each group's final else. Adding a generation means adding it to every band test it
            // should join, because no range comparison is used.
            int deviceModelNumber = GetVersion();
            // Every branch below fills this list and returns it straight away, so each call runs
            // exactly one branch and never mixes labels from two groups. The only label that
            // carries a value when it is built is the channel label. The others end in ": " with
            // nothing after it, so whatever shows them must add the values.
            var actions = new List<string>();
            // *** Generic querying of channel exposure oarameters, ranges, etc for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            if (m_CtrlManager.m_CtrlData.expModeSelection)
            {
                // Mode strings are matched with ordinary string equality, which is exact and
                // case-sensitive. A value such as "full-auto", or a null expMode, matches none of
                // these tests and ends in the final exposure else, which returns a single empty
                // label.
                if (m_CtrlManager.m_CtrlData.expMode == "FULL-AUTO")
                {
                    // Generations 4 to 9 have only page 0 in FULL-AUTO. Page 0 lists five labels,
                    // channel included; other pages get a single empty label.
                    if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                    {
                        // Only page 0 is checked here. Page 1, any higher page and any negative
                        // page all fall to the else below.
                        if (page == 0)
                        {
                            // Worked example: generation 7 on page 0 returns five entries. The
                            // first is the channel label with m_ActiveChannel's text appended, for
                            // example "Channel: 2" when that value prints as 2. It is followed by
                            // ECLevel, SSLimit, AEResp and GLimit in that order.
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            actions.Add("ECLevel: ");
                            actions.Add("SSLimit: ");
                            actions.Add("AEResp: ");
                            actions.Add("GLimit: ");
                            return actions;
                        }
                        else
                        {
                            // A list holding one empty string, not an empty list. Its Count is 1,
                            // so a caller that only checks for an empty list will still draw one
                            // blank dial.
                            actions.Add("");
                            return actions;
                        }
                    }
                    else if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        // Generations 10 to 12 spread FULL-AUTO over two pages. Page 0 adds
                        // PPosition as a sixth label after the same five labels used by
                        // generations 4 to 9.
                        if (page == 0)
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            actions.Add("ECLevel: ");
                            actions.Add("SSLimit: ");
                            actions.Add("AEResp: ");
                            actions.Add("GLimit: ");
                            actions.Add("PPosition: ");
                            return actions;
                        }
                        else if (page == 1)
                        {
                            // The second page repeats no channel label. The list holds just these
                            // two speed labels, so page 1 returns a Count of 2.
                            actions.Add("MaxSpeed: ");
                            actions.Add("MinSpeed: ");
                            return actions;
                        }
                        else
                        {
                            // Any page other than 0 or 1, negative values included, ends here with
                            // a single blank label.
                            actions.Add("");
                            return actions;
                        }
                    }
                    else
                    {
                        // This else catches generations 0 to 3 and also any number outside 0 to
                        // 12. Those devices get only the channel and ECLevel on page 0.
                        if (page == 0)
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            actions.Add("ECLevel: ");
                            return actions;
                        }
                        else
                        {
                            // Same single blank label as the other FULL-AUTO branches when the
                            // page is not 0.
                            actions.Add("");
                            return actions;
                        }
                    }
                }
                else if (m_CtrlManager.m_CtrlData.expMode == "MANUAL")
                {
                    // MANUAL never reads page. The same list comes back on every page, so paging
                    // through this mode shows the same dials each time.
                    if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                    {
                        // Generations 4 to 9 get GLimit as the second dial. The 10 to 12 branch
                        // below drops it and keeps the other three labels in the same order.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("GLimit: ");
                        actions.Add("GLevel: ");
                        actions.Add("ILevel: ");
                        actions.Add("ShSpeed: ");
                        return actions;
                    }
                    else if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        // Four entries for generations 10 to 12: the channel, then GLevel, ILevel
                        // and ShSpeed.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("GLevel: ");
                        actions.Add("ILevel: ");
                        actions.Add("ShSpeed: ");
                        return actions;
                    }
                    else
                    {
                        // Generations 0 to 3 and unknown numbers use OSpeed in the last position
                        // where the other bands use ShSpeed.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("GLevel: ");
                        actions.Add("ILevel: ");
                        actions.Add("OSpeed: ");
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.expMode == "SHUTTER-PRI")
                {
                    // Here the 10 to 12 band is tested before 4 to 9. The bands do not overlap, so
                    // the order of these tests does not change which branch is chosen.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        // Five entries, page not consulted: the channel, AEResp, GLimit, ShSpeed
                        // and ECLevel.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("AEResp: ");
                        actions.Add("GLimit: ");
                        actions.Add("ShSpeed: ");
                        actions.Add("ECLevel: ");
                        return actions;
                    }
                    else if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                    {
                        // Generations 4 to 9 get four entries, with ECLevel placed before ShSpeed.
                        // That is the reverse of their order in the 10 to 12 list above.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("GLimit: ");
                        actions.Add("ECLevel: ");
                        actions.Add("ShSpeed: ");
                        return actions;
                    }
                    else
                    {
                        // The fallback for shutter priority swaps ShSpeed for OSpeed and has no
                        // GLimit, which gives three entries.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("OSpeed: ");
                        actions.Add("ECLevel: ");
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.expMode == "IRIS-PRI")
                {
                    // Only generations 10 to 12 page IRIS-PRI. Page 0 holds six labels, and every
                    // other page, including negative ones, holds ILevel alone.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (page == 0)
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            actions.Add("AEResp: ");
                            actions.Add("GLimit: ");
                            actions.Add("PPosition: ");
                            actions.Add("MaxSpeed: ");
                            actions.Add("MinSpeed: ");
                            return actions;
                        }
                        else
                        {
                            // No channel label on this page. The returned list is exactly
                            // ["ILevel: "].
                            actions.Add("ILevel: ");
                            return actions;
                        }
                    }
                    else if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                    {
                        // Generations 4 to 9 ignore page and always get four entries ending in
                        // ILevel.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("GLimit: ");
                        actions.Add("ECLevel: ");
                        actions.Add("ILevel: ");
                        return actions;
                    }
                    else
                    {
                        // Generations 0 to 3 and unknown numbers get three entries, with ILevel
                        // before ECLevel.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("ILevel: ");
                        actions.Add("ECLevel: ");
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.expMode == "BRIGHT")
                {
                    // In BRIGHT mode only the 4 to 9 band adds GLimit. Generations 10 to 12 share
                    // the else branch with 0 to 3 and unknown numbers.
                    if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("GLimit: ");
                        actions.Add("BrLevel: ");
                        return actions;
                    }
                    else
                    {
                        // Two entries for every generation outside 4 to 9: the channel label and
                        // BrLevel.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("BrLevel: ");
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.expMode == "GAIN-PRI")
                {
                    // GAIN-PRI never reads deviceModelNumber, so every generation gets the same
                    // two pages.
                    if (page == 0)
                    {
                        // Page 0 returns six entries, the same set and order as the IRIS-PRI page
                        // 0 for generations 10 to 12.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("AEResp: ");
                        actions.Add("GLimit: ");
                        actions.Add("PPosition: ");
                        actions.Add("MaxSpeed: ");
                        actions.Add("MinSpeed: ");
                        return actions;
                    }
                    else
                    {
                        // Every page other than 0 repeats the channel label and adds ECLevel,
                        // giving two entries. Page 1, page 5 and page -1 all return the same list.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("ECLevel: ");
                        return actions;
                    }
                }
                else
                {
                    // Any other expMode string reaches this point, including null. The caller gets
                    // one blank entry, not the channel label.
                    actions.Add("");
                    return actions;
                }
            }
            // *** Generic querying of channel gamma oarameters, ranges, etc for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.gammaModeSelection)
            {
                // The gamma group branches on the settings string, not on a gamma-specific field,
                // and only the exact value "PATTERN" gets the paged layout.
                if (m_CtrlManager.m_CtrlData.settings == "PATTERN")
                {
                    if (page == 0)
                    {
                        // Six labels on page 0. Pattern and Fine appear only in PATTERN mode.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("Pattern: ");
                        actions.Add("Fine: ");
                        actions.Add("BlkGamLvl: ");
                        actions.Add("Effect: ");
                        actions.Add("Gam_Lvl: ");
                        return actions;
                    }
                    else if (page == 1)
                    {
                        // Page 1 holds the two labels that do not fit on page 0, without a channel
                        // label.
                        actions.Add("Gam_Off: ");
                        actions.Add("Bl_Level: ");
                        return actions;
                    }
                    else
                    {
                        // Pages above 1 and negative pages return two entries: the channel label
                        // followed by an empty string.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("");
                        return actions;
                    }
                }
                else
                {
                    // Any settings value other than "PATTERN" ignores page and returns six entries
                    // with no Pattern or Fine dial.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("BlkGamLvl: ");
                    actions.Add("Effect: ");
                    actions.Add("Gam_Lvl: ");
                    actions.Add("Gam_Off: ");
                    actions.Add("Bl_Level: ");
                    return actions;
                }
            }
            // *** Generic querying of channel detail oarameters, ranges, etc for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.detailModeSelection)
            {
                // detailMode is compared with the text "0", not a number. A value such as "00", "
                // 0" or null takes the else branch.
                if (m_CtrlManager.m_CtrlData.detailMode == "0")
                {
                    // Six entries, the same on every page and for every generation.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("Crisp: ");
                    actions.Add("HDetail: ");
                    actions.Add("HvBal: ");
                    actions.Add("Limit: ");
                    actions.Add("SupLow: ");
                    return actions;
                }
                else
                {
                    // Every detailMode except "0" gets only the channel and DetLvl.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("DetLvl: ");
                    return actions;
                }
            }
            // *** Generic querying of channel brightness pedestal, etc for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.advancedModeSelection)
            {
                // The advanced group has one layout for all pages and generations: the channel
                // plus the B'ness label, two entries.
                actions.Add("Channel: " + m_ActiveChannel.ToString());
                actions.Add("B'ness: ");
                return actions;
            }
            // *** Generic querying of channel terminal programmable values, etc for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.externalModeSelection)
            {
                // The external group shows only the channel label, so the list always has Count 1.
                actions.Add("Channel: " + m_ActiveChannel.ToString());
                return actions;
            }
            // *** Generic querying of channel colour matrix for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.colourMatrixSelection)
            {
                // Generations 0 to 3 spread the colour matrix over three pages. Pages 0 and 1 hold
                // six labels each and page 2 holds one.
                if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                {
                    if (page == 0)
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("BGain: ");
                        actions.Add("BHue: ");
                        actions.Add("CGain: ");
                        actions.Add("CHue: ");
                        actions.Add("GGain: ");
                        return actions;
                    }
                    else if (page == 1)
                    {
                        // Page 1 carries on from page 0 with no channel label. GHue picks up
                        // directly after GGain from page 0.
                        actions.Add("GHue: ");
                        actions.Add("MGain: ");
                        actions.Add("MHue: ");
                        actions.Add("RGain: ");
                        actions.Add("RHue: ");
                        actions.Add("YGain: ");
                        return actions;
                    }
                    else if (page == 2)
                    {
                        // Page 2 returns one entry, YHue, which finishes the set for generations 0
                        // to 3.
                        actions.Add("YHue: ");
                        return actions;
                    }
                    else
                    {
                        // Pages beyond 2 and negative pages fall back to the channel label alone.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else if (deviceModelNumber == 4 || deviceModelNumber == 5 || deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9)
                {
                    // Generations 4 to 9 share pages 0 and 1 with the 0 to 3 band and differ only
                    // on page 2.
                    if (page == 0)
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("BGain: ");
                        actions.Add("BHue: ");
                        actions.Add("CGain: ");
                        actions.Add("CHue: ");
                        actions.Add("GGain: ");
                        return actions;
                    }
                    else if (page == 1)
                    {
                        actions.Add("GHue: ");
                        actions.Add("MGain: ");
                        actions.Add("MHue: ");
                        actions.Add("RGain: ");
                        actions.Add("RHue: ");
                        actions.Add("YGain: ");
                        return actions;
                    }
                    else if (page == 2)
                    {
                        // Page 2 for generations 4 to 9 adds ECGain and HPhase after YHue, so it
                        // returns three entries instead of one.
                        actions.Add("YHue: ");
                        actions.Add("ECGain: ");
                        actions.Add("HPhase: ");
                        return actions;
                    }
                    else
                    {
                        // As in the 0 to 3 band, a page outside 0 to 2 returns only the channel
                        // label.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else
                {
                    // Generations 10 to 12 and unknown numbers get no colour matrix dials, only
                    // the channel label.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    return actions;
                }
            }
            // *** Generic querying of channel picture registers for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.pictureModeSelection)
            {
                // In the picture group only generations 0 to 3 are paged. The 4, 5 to 9 and 10 to
                // 12 bands ignore page.
                if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                {
                    if (page == 0)
                    {
                        // Six entries on page 0 for generations 0 to 3.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("Sat: ");
                        actions.Add("Hue: ");
                        actions.Add("Contrast: ");
                        actions.Add("Pic_Gamma: ");
                        actions.Add("NRed: ");
                        return actions;
                    }
                    else if (page == 1)
                    {
                        // Page 1 holds S'ness and WDR, with no channel label.
                        actions.Add("S'ness: ");
                        actions.Add("WDR: ");
                        return actions;
                    }
                    else
                    {
                        // Generations 0 to 3 on any page other than 0 or 1 get only the channel
                        // label.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }

                }
                else if (deviceModelNumber == 4)
                {
                    // Generation 4 is split off from the rest of its usual band because it alone
                    // keeps the Contrast dial. That gives six entries.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("HCMask: ");
                    actions.Add("Contrast: ");
                    actions.Add("Pic_Gamma: ");
                    actions.Add("NRed: ");
                    actions.Add("S'ness: ");
                    return actions;
                }
                else if (deviceModelNumber == 5 || deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9)
                {
                    // Generations 5 to 9 get the generation 4 list minus Contrast, which gives
                    // five entries.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("HCMask: ");
                    actions.Add("Pic_Gamma: ");
                    actions.Add("NRed: ");
                    actions.Add("S'ness: ");
                    return actions;
                }
                else if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                {
                    // Generations 10 to 12 show two noise-reduction labels, 3D-NR then 2D-NR,
                    // after the channel.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("3D-NR: ");
                    actions.Add("2D-NR: ");
                    return actions;
                }
                else
                {
                    // Numbers outside 0 to 12 get only the channel label.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    return actions;
                }
            }
            // *** Generic querying of channel white balance for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.wbModeSelection)
            {
                // The white-balance group branches on wbMode first, then generation, then the
                // matrix string, then page. Each mode string is an exact, case-sensitive match.
                if (m_CtrlManager.m_CtrlData.wbMode == "USER")
                {
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        // The matrix value must equal "On" exactly. "ON", "on" or null count as
                        // off.
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                // USER mode with the matrix on, page 0: six entries, with CRGain
                                // and CBGain before the first three matrix labels.
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("CRGain: ");
                                actions.Add("CBGain: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                // Page 1 finishes the matrix labels and adds WB_Lvl and Phase,
                                // five entries with no channel label.
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                return actions;
                            }
                            else
                            {
                                // Any page other than 0 or 1 returns only the channel label.
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            // With the matrix off, generations 10 to 12 in USER mode get only the
                            // channel label, with no gain dials.
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        // Generations outside 10 to 12 get the two gain labels with no channel
                        // label in front. That makes a list of Count 2 whose first entry is
                        // CRGain.
                        actions.Add("CRGain: ");
                        actions.Add("CBGain: ");
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "MANUAL2")
                {
                    // MANUAL2 reads neither generation nor page. Every caller gets the channel
                    // plus CTemp.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("CTemp: ");
                    return actions;
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "AUTO")
                {
                    // AUTO uses the same nesting as USER, but its else branch returns the channel
                    // label instead of gain labels.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                // Page 0 of AUTO puts Speed and WB_Off where USER has CRGain and
                                // CBGain. The matrix labels that follow are the same.
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("Speed: ");
                                actions.Add("WB_Off: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                // Page 1 matches the USER page 1 list exactly: three matrix
                                // labels, WB_Lvl and Phase.
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        // Generations outside 10 to 12 in AUTO mode return only the channel label,
                        // whatever the matrix and page values are.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "INDOOR")
                {
                    // INDOOR and the SVL-based modes below share one shape. Page 0 puts WB_Lvl and
                    // Phase first, and page 1 holds three matrix labels.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                // Only three entries here, because WB_Lvl and Phase were already
                                // placed on page 0.
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        // Other generations in INDOOR mode get only the channel label.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "OUTDOOR")
                {
                    // OUTDOOR builds exactly the same lists as INDOOR in each case.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "OUTDOOR-AUTO")
                {
                    // OUTDOOR-AUTO matches OUTDOOR for generations 10 to 12 but handles other
                    // generations differently, in the else below.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        // Unlike OUTDOOR, generations outside 10 to 12 get a single blank entry
                        // here instead of the channel label.
                        actions.Add("");
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "ONEPUSH")
                {
                    // ONEPUSH adds WB_Off to page 0. That pushes GB onto page 1, so the pages
                    // split six and four instead of six and three.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("WB_Off: ");
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                // Four entries: all three labels beginning with G or R move here,
                                // together with GB.
                                actions.Add("GB: ");
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        // As with OUTDOOR-AUTO, generations outside 10 to 12 get one blank entry.
                        actions.Add("");
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "ATW")
                {
                    // ATW returns the same lists as AUTO in every case, including the channel-only
                    // else for other generations.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("Speed: ");
                                actions.Add("WB_Off: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "SVL-AUTO")
                {
                    // SVL-AUTO follows the INDOOR layout in every branch.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "SVL")
                {
                    // SVL follows the INDOOR layout in every branch.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else if (m_CtrlManager.m_CtrlData.wbMode == "SVL-OUTDOOR-AUTO")
                {
                    // SVL-OUTDOOR-AUTO also follows the INDOOR layout. For other generations it
                    // returns the channel label, not the blank entry that OUTDOOR-AUTO returns.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (m_CtrlManager.m_CtrlData.matrix == "On")
                        {
                            if (page == 0)
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                actions.Add("WB_Lvl: ");
                                actions.Add("Phase: ");
                                actions.Add("BG: ");
                                actions.Add("BR: ");
                                actions.Add("GB: ");
                                return actions;
                            }
                            else if (page == 1)
                            {
                                actions.Add("GR: ");
                                actions.Add("RB: ");
                                actions.Add("RG: ");
                                return actions;
                            }
                            else
                            {
                                actions.Add("Channel: " + m_ActiveChannel.ToString());
                                return actions;
                            }
                        }
                        else
                        {
                            actions.Add("Channel: " + m_ActiveChannel.ToString());
                            return actions;
                        }
                    }
                    else
                    {
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    }
                }
                else
                {
                    // Any wbMode not matched above, including null, returns only the channel
                    // label.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    return actions;
                }
            }
            // *** Generic querying of channel preset - PTZ paramater ranges, etc for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.presetSelection)
            {
                // The preset group never varies by generation or page, so it always returns a
                // single channel label.
                actions.Add("Channel: " + m_ActiveChannel.ToString());
                return actions;
            }
            // *** Generic querying of channel PTZ parameter ranges, etc for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.ptzModeSelection)
            {
                // In the PTZ group only generation 3 is singled out, and it gets just ZSpeed.
                // Every other number, including unknown ones, gets the three-speed list below.
                if (deviceModelNumber == 3)
                {
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("ZSpeed: ");
                    return actions;
                }
                else
                {
                    // Four entries: the channel, then PSpeed, TSpeed and ZSpeed.
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    actions.Add("PSpeed: ");
                    actions.Add("TSpeed: ");
                    actions.Add("ZSpeed: ");
                    return actions;
                }
            }
            // *** Generic querying of channel camera tracking selection for non-PTZ mode selected - different paramater sets based on firmware for cameras registered for control
            else if (m_CtrlManager.m_CtrlData.trackingSelection)
            {
                // Tracking dials appear only when trackingMode is exactly "On". Any other value,
                // including null, takes the channel-only else below.
                if (m_CtrlManager.m_CtrlData.trackingMode == "On")
                {
                    if (page == 0)
                    {
                        // Page 0 returns six entries, with XCoord and YCoord right after the
                        // channel.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        actions.Add("XCoord: ");
                        actions.Add("YCoord: ");
                        actions.Add("Tr_Gam: ");
                        actions.Add("HErr: ");
                        actions.Add("VErr: ");
                        return actions;
                    }
                    else if (page == 1)
                    {
                        // Page 1 returns the single ZValue label and no channel label.
                        actions.Add("ZValue: ");
                        return actions;
                    }
                    else
                    {
                        // Pages other than 0 and 1 fall back to the channel label alone.
                        actions.Add("Channel: " + m_ActiveChannel.ToString());
                        return actions;
                    } 
                }
                else
                {
                    actions.Add("Channel: " + m_ActiveChannel.ToString());
                    return actions;
                }
            }
            else
            {
                // This runs when no selection flag is set. The list holds only the channel label,
                // so its Count is 1.
                actions.Add("Channel: " + m_ActiveChannel.ToString());
                return actions;
            }

        }
    }
}
