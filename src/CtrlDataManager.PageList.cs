/*
 * Produces the label lists a paged control surface displays, and picks the starting page from a
 * numeric version. PageList maps one Pages value to an ordered list of strings. Menu and option
 * pages get fixed captions, and setting pages get captions with live values read from m_CtrlData
 * at call time. Slider pages get bare prefixes that end in ": ". SetInitialPageBasedOnVersion
 * writes m_nVersionNumber and m_eCurrentPage and returns the page. That returned value can then be
 * passed to PageList to build the first screen.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using Newtonsoft.Json.Linq;


    partial class CtrlDataManager
    {

        /// <summary>
        /// The parameter is named like the m_eCurrentPage field but shadows it, so this method
        /// reads only the argument and never the field. Passing a page other than the current one
        /// is therefore fine. Each call builds a fresh list, and labels that embed values capture
        /// them at the moment of the call. A later change to m_CtrlData does not alter an already
        /// returned list.
        /// </summary>
        public List<String> PageList(Pages m_eCurrentPage)
        {
            // Nothing is added for pages without a case, so callers get an empty list rather than
            // null. The count and order of entries here are exactly what the caller sees.
            List<String> buttons = new List<String>();

            // Every case ends in break, so exactly one block runs per call and no page inherits
            // labels from the next case.
            switch (m_eCurrentPage)
            {
                // Shown when no source is chosen. It is the only page whose single entry is a
                // status text rather than a selectable item.
                case Pages.initialstate:
                    buttons.Add("No Source Selected");
                    break;
                // The four home pages share the first six entries in the same order. Here the list
                // holds 7 labels, ending with "Colour Matrix".
                case Pages.homePage_P100:
                    buttons.Add("Tracking");
                    buttons.Add("Camera Controls");
                    buttons.Add("Preset");
                    buttons.Add("Exposure");
                    buttons.Add("WhiteBalance");
                    buttons.Add("Picture");
                    buttons.Add("Colour Matrix");
                    break;
                // Same seven labels as homePage_P100, then "Advanced", which gives 8 entries.
                case Pages.homePage_P200:
                    buttons.Add("Tracking");
                    buttons.Add("Camera Controls");
                    buttons.Add("Preset");
                    buttons.Add("Exposure");
                    buttons.Add("WhiteBalance");
                    buttons.Add("Picture");
                    buttons.Add("Colour Matrix");
                    buttons.Add("Advanced");
                    break;
                // Builds on homePage_P200 by appending "External", so this is the longest home
                // list at 9 entries.
                case Pages.homePage_A200:
                    buttons.Add("Tracking");
                    buttons.Add("Camera Controls");
                    buttons.Add("Preset");
                    buttons.Add("Exposure");
                    buttons.Add("WhiteBalance");
                    buttons.Add("Picture");
                    buttons.Add("Colour Matrix");
                    buttons.Add("Advanced");
                    buttons.Add("External");
                    break;
                // Also 8 entries, but unlike P200 it has no "Colour Matrix" or "Advanced". After
                // "Picture" it lists "Gamma" and "Detail" instead.
                case Pages.homePage_P240:
                    buttons.Add("Tracking");
                    buttons.Add("Camera Controls");
                    buttons.Add("Preset");
                    buttons.Add("Exposure");
                    buttons.Add("WhiteBalance");
                    buttons.Add("Picture");
                    buttons.Add("Gamma");
                    buttons.Add("Detail");
                    break;
                // Labels with a colon carry the current m_CtrlData value through string
                // concatenation, so trackingMode set to X shows as "Tr_Mode: X". A null reference
                // value adds nothing and leaves "Tr_Mode: ". "ParamLoad: Update" is fixed text and
                // does not come from m_CtrlData.
                case Pages.trackingPage1:
                    buttons.Add("Tr_Mode: " + m_CtrlData.trackingMode);
                    buttons.Add("Type: " + m_CtrlData.trackingType);
                    buttons.Add("VertTrack: " + m_CtrlData.vertTrack);
                    buttons.Add("AutoZoom: " + m_CtrlData.autoZoom);
                    buttons.Add("TrigReset: " + m_CtrlData.trigReset);
                    buttons.Add("ParamLoad: Update");
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                // The reduced tracking page keeps only the mode label and "Back", with no paging
                // entries.
                case Pages.trackingPage2:
                    buttons.Add("Tr_Mode: " + m_CtrlData.trackingMode);
                    buttons.Add("Back");
                    break;
                // Plain option names with no values embedded. The exact strings are what this list
                // returns.
                case Pages.trackingTypePage:
                    buttons.Add("FALLBACK");
                    buttons.Add("FACE");
                    buttons.Add("BODY");
                    break;
                // The first entry is the fixed caption "PTZ". The next two embed focusMode and
                // speedControl, followed by the zoom labels and "Back".
                case Pages.ptzPage1:
                    buttons.Add("PTZ");
                    buttons.Add("FocusMode: " + m_CtrlData.focusMode);
                    buttons.Add("Sp_Ctrl: " + m_CtrlData.speedControl);
                    buttons.Add("Tele");
                    buttons.Add("Wide");
                    buttons.Add("Back");
                    break;
                // Same layout as ptzPage1, but "in" and "out" are inserted before "Tele" and
                // "Wide", so "Back" moves from index 5 to index 7.
                case Pages.ptzPage2:
                    buttons.Add("PTZ");
                    buttons.Add("FocusMode: " + m_CtrlData.focusMode);
                    buttons.Add("Sp_Ctrl: " + m_CtrlData.speedControl);
                    buttons.Add("in");
                    buttons.Add("out");
                    buttons.Add("Tele");
                    buttons.Add("Wide");
                    buttons.Add("Back");
                    break;
                // Index 0 is the caption "Controls" and the direction labels follow. The empty
                // strings are real list entries, so they hold positions: "left" lands at index 5
                // and "right" at index 7, and "downleft" starts at index 9. Removing or adding a
                // blank shifts every later label.
                case Pages.ptzControlsPage:
                    buttons.Add("Controls");
                    buttons.Add("upleft");
                    buttons.Add("up");
                    buttons.Add("upright");
                    buttons.Add("");
                    buttons.Add("left");
                    buttons.Add("");
                    buttons.Add("right");
                    buttons.Add("");
                    buttons.Add("downleft");
                    buttons.Add("down");
                    buttons.Add("downright");
                    break;
                // Presets 1 to 9 fill indices 0 to 8. The blank at index 9 keeps "Save" at index
                // 10 and "Back" at index 11.
                case Pages.presetPage:
                    buttons.Add("1");
                    buttons.Add("2");
                    buttons.Add("3");
                    buttons.Add("4");
                    buttons.Add("5");
                    buttons.Add("6");
                    buttons.Add("7");
                    buttons.Add("8");
                    buttons.Add("9");
                    buttons.Add("");
                    buttons.Add("Save");
                    buttons.Add("Back");
                    break;
                // Five exposure mode names, all fixed text.
                case Pages.exposureModePage1:
                    buttons.Add("FULL-AUTO");
                    buttons.Add("MANUAL");
                    buttons.Add("SHUTTER-PRI");
                    buttons.Add("IRIS-PRI");
                    buttons.Add("BRIGHT");
                    break;
                // Identical to exposureModePage1 with "GAIN-PRI" appended as a sixth entry, so
                // shared names keep the same indices on both pages.
                case Pages.exposureModePage2:
                    buttons.Add("FULL-AUTO");
                    buttons.Add("MANUAL");
                    buttons.Add("SHUTTER-PRI");
                    buttons.Add("IRIS-PRI");
                    buttons.Add("BRIGHT");
                    buttons.Add("GAIN-PRI");
                    break;
                // Full-auto exposure settings page. Each colon label shows its m_CtrlData field,
                // and Back, Previous and Next end the list at indices 7, 8 and 9.
                case Pages.exposurePageFullAuto1:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("Slow Shutter: " + m_CtrlData.slowShutterEn);
                    buttons.Add("Gain Point: " + m_CtrlData.gainPoint);
                    buttons.Add("HighSensitivity: " + m_CtrlData.highSensitivity);
                    buttons.Add("BkLight: " + m_CtrlData.backLight);
                    buttons.Add("SpotLight: " + m_CtrlData.spotLight);
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                // Smaller full-auto variants: page 2 shows mode and compensation only, and page 3
                // adds the slow-shutter value before "Back".
                case Pages.exposurePageFullAuto2:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("Back");
                    break;
                case Pages.exposurePageFullAuto3:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("Slow Shutter: " + m_CtrlData.slowShutterEn);
                    buttons.Add("Back");
                    break;
                // The manual pages differ in their second entry only. Page 1 shows highSensitivity
                // and page 2 shows shutterCtrlOverwrite.
                case Pages.exposurePageManual1:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("HighSensitivity: " + m_CtrlData.highSensitivity);
                    buttons.Add("Back");
                    break;
                case Pages.exposurePageManual2:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Shutter Ctrl Overwrite: " + m_CtrlData.shutterCtrlOverwrite);
                    buttons.Add("Back");
                    break;
                // Shutter-priority variants. Page 1 shows backlight and spotlight values, page 2
                // swaps them for shutterCtrlOverwrite, and page 3 keeps only mode and
                // compensation.
                case Pages.exposurePageShutter1:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("BkLight: " + m_CtrlData.backLight);
                    buttons.Add("SpotLight: " + m_CtrlData.spotLight);
                    buttons.Add("Back");
                    break;
                case Pages.exposurePageShutter2:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("Shutter Ctrl Overwrite: " + m_CtrlData.shutterCtrlOverwrite);
                    buttons.Add("Back");
                    break;
                case Pages.exposurePageShutter3:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("Back");
                    break;
                // Iris page 1 is the only iris variant with paging entries, and it also shows
                // gainPoint. Iris page 2 is reduced to mode, compensation and "Back".
                case Pages.exposurePageIris1:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("BkLight: " + m_CtrlData.backLight);
                    buttons.Add("SpotLight: " + m_CtrlData.spotLight);
                    buttons.Add("Gain Point: " + m_CtrlData.gainPoint);
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                case Pages.exposurePageIris2:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("Back");
                    break;
                // The bright pages show the mode value. Page 1 adds highSensitivity, and page 2
                // has nothing between mode and "Back".
                case Pages.exposureModeBright1:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("HighSensitivity: " + m_CtrlData.highSensitivity);
                    buttons.Add("Back");
                    break;
                case Pages.exposureModeBright2:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Back");
                    break;
                // Gain-priority page. It holds the same six value labels as exposurePageFullAuto1
                // minus "Slow Shutter", ordered with gainPoint before highSensitivity, then the
                // three paging entries.
                case Pages.exposureModeGain:
                    buttons.Add("Mode: " + m_CtrlData.expMode);
                    buttons.Add("Exp.Comp: " + m_CtrlData.expCompEn);
                    buttons.Add("Gain Point: " + m_CtrlData.gainPoint);
                    buttons.Add("HighSensitivity: " + m_CtrlData.highSensitivity);
                    buttons.Add("BkLight: " + m_CtrlData.backLight);
                    buttons.Add("SpotLight: " + m_CtrlData.spotLight);
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                // Ten white-balance mode names, returned in this fixed order.
                case Pages.wbModePage:
                    buttons.Add("AUTO");
                    buttons.Add("INDOOR");
                    buttons.Add("OUTDOOR");
                    buttons.Add("OUTDOOR-AUTO");
                    buttons.Add("ONEPUSH");
                    buttons.Add("ATW");
                    buttons.Add("USER");
                    buttons.Add("SVL-AUTO");
                    buttons.Add("SVL");
                    buttons.Add("SVL-OUTDOOR-AUTO");
                    break;
                // Three fixed choices with no values embedded.
                case Pages.wbSelectPage:
                    buttons.Add("STD");
                    buttons.Add("FL LIGHT");
                    buttons.Add("HIGH SAT");
                    break;
                // With the matrix on, the "Select" value follows the "Matrix" value. The Off
                // variant below omits it, so "Back" sits at index 4 here and at index 3 there.
                case Pages.wbPage240MatrixOn:
                    buttons.Add("WBMode: " + m_CtrlData.wbMode);
                    buttons.Add("OP_Trigger");
                    buttons.Add("Matrix: " + m_CtrlData.matrix);
                    buttons.Add("Select: " + m_CtrlData.select);
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                case Pages.wbPage240MatrixOff:
                    buttons.Add("WBMode: " + m_CtrlData.wbMode);
                    buttons.Add("OP_Trigger");
                    buttons.Add("Matrix: " + m_CtrlData.matrix);
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                // Shorter white-balance page with mode, the "OP_Trigger" label and "Back", and no
                // paging entries.
                case Pages.wbPage100_200:
                    buttons.Add("WBMode: " + m_CtrlData.wbMode);
                    buttons.Add("OP_Trigger");
                    buttons.Add("Back");
                    break;
                // Picture page 1: six value labels then "Back". The chroma label reads the field
                // named chromeSuppress.
                case Pages.picturePage1:
                    buttons.Add("Flip: " + m_CtrlData.flip);
                    buttons.Add("Mirror: " + m_CtrlData.mirror);
                    buttons.Add("IR Cut Filter: " + m_CtrlData.irCutFilter);
                    buttons.Add("Chroma Suppress: " + m_CtrlData.chromeSuppress);
                    buttons.Add("Highlight Comp: " + m_CtrlData.highComp);
                    buttons.Add("Stabilizer: " + m_CtrlData.stabilizer);
                    buttons.Add("Back");
                    break;
                // Picture page 2 shows only flip, mirror and the pic_effect value, followed by
                // Back, Previous and Next.
                case Pages.picturePage2:
                    buttons.Add("Flip: " + m_CtrlData.flip);
                    buttons.Add("Mirror: " + m_CtrlData.mirror);
                    buttons.Add("Effect: " + m_CtrlData.pic_effect);
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                // The widest picture page has eight value labels, adding pic_effect and
                // backlightComp to those of page 1. It uses the shorter caption "Hlt Comp" where
                // page 1 uses "Highlight Comp".
                case Pages.picturePage3:
                    buttons.Add("Flip: " + m_CtrlData.flip);
                    buttons.Add("Mirror: " + m_CtrlData.mirror);
                    buttons.Add("Effect: " + m_CtrlData.pic_effect);
                    buttons.Add("IR Cut Filter: " + m_CtrlData.irCutFilter);
                    buttons.Add("Chroma Suppress: " + m_CtrlData.chromeSuppress);
                    buttons.Add("Hlt Comp: " + m_CtrlData.highComp);
                    buttons.Add("BkLtComp: " + m_CtrlData.backlightComp);
                    buttons.Add("Stabilizer: " + m_CtrlData.stabilizer);
                    buttons.Add("Back");
                    break;
                // Chroma and highlight-compensation option pages return the same four levels in
                // the same order.
                case Pages.pictureChromaPage:
                    buttons.Add("OFF");
                    buttons.Add("LOW");
                    buttons.Add("MEDIUM");
                    buttons.Add("HIGH");
                    break;
                case Pages.pictureHLCPage:
                    buttons.Add("OFF");
                    buttons.Add("LOW");
                    buttons.Add("MEDIUM");
                    buttons.Add("HIGH");
                    break;
                // Three fixed infrared-cut choices.
                case Pages.pictureIRPage:
                    buttons.Add("Auto");
                    buttons.Add("On");
                    buttons.Add("Off");
                    break;
                // Holds paging entries only. With no value labels, "Back" is at index 0.
                case Pages.colorMatrixPage:
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                // The gamma page embeds the settings, blackLevelRange and visEnhance values, then
                // the paging entries.
                case Pages.gammaPage:
                    buttons.Add("Settings: " + m_CtrlData.settings);
                    buttons.Add("Range: " + m_CtrlData.blackLevelRange);
                    buttons.Add("Vis Enhance: " + m_CtrlData.visEnhance);
                    buttons.Add("Back");
                    buttons.Add("Previous");
                    buttons.Add("Next");
                    break;
                case Pages.gammaSettingsPage:
                    buttons.Add("PATTERN");
                    buttons.Add("STRAIGHT");
                    buttons.Add("STANDARD");
                    break;
                case Pages.gammaRangePage:
                    buttons.Add("LOW");
                    buttons.Add("MID");
                    buttons.Add("HIGH");
                    break;
                // Detail option pages: five bandwidth names and five balance types, all fixed
                // text.
                case Pages.detailBandwidthPage:
                    buttons.Add("DEFAULT");
                    buttons.Add("LOW");
                    buttons.Add("MIDDLE");
                    buttons.Add("HIGH");
                    buttons.Add("WIDE");
                    break;
                // The balance types are returned as the five fixed strings TYPE1 to TYPE5, in that
                // order.
                case Pages.detailBalancePage:
                    buttons.Add("TYPE1");
                    buttons.Add("TYPE2");
                    buttons.Add("TYPE3");
                    buttons.Add("TYPE4");
                    buttons.Add("TYPE5");
                    break;
                // Detail pages in automatic form show only the detail mode. The manual form also
                // shows bandwidth and bwBalance.
                case Pages.detailAutoPage:
                    buttons.Add("DMode: " + m_CtrlData.detail);
                    buttons.Add("Back");
                    break;
                case Pages.detailManualPage:
                    buttons.Add("DMode: " + m_CtrlData.detail);
                    buttons.Add("Bandwidth: " + m_CtrlData.bandwidth);
                    buttons.Add("B/W Balance: " + m_CtrlData.bwBalance);
                    buttons.Add("Back");
                    break;
                // Advanced page: four value labels then "Back". The third reads the field spelled
                // CompLevel, with a capital C.
                case Pages.advancedPage:
                    buttons.Add("Video En: "    + m_CtrlData.videoEn     );
                    buttons.Add("Bright Comp: " + m_CtrlData.brightComp  );
                    buttons.Add("Comp Lvl: "    + m_CtrlData.CompLevel   );
                    buttons.Add("HighRes: "     + m_CtrlData.highRes     );
                    buttons.Add("Back");
                    break;
                // Option pages reached from the advanced page. Bright has four levels and
                // compensation has three.
                case Pages.advancedBrightPage:
                    buttons.Add("VERY DARK");
                    buttons.Add("DARK");
                    buttons.Add("STANDARD");
                    buttons.Add("BRIGHT");
                    break;
                case Pages.advancedCompPage:
                    buttons.Add("LOW");
                    buttons.Add("MID");
                    buttons.Add("HIGH");
                    break;
                // External page 1 shows aux, rainWiper, v12Out and defog values. Page 2 is the
                // same without the rainWiper entry.
                case Pages.externalPage1:
                    buttons.Add("Aux: "       + m_CtrlData.aux        );
                    buttons.Add("RainWiper: " + m_CtrlData.rainWiper  );
                    buttons.Add("12 V Out: "  + m_CtrlData.v12Out     );
                    buttons.Add("Defog: "     + m_CtrlData.defog      );
                    buttons.Add("Back");
                    break;
                case Pages.externalPage2:
                    buttons.Add("Aux: "       + m_CtrlData.aux        );
                    buttons.Add("12 V Out: "  + m_CtrlData.v12Out     );
                    buttons.Add("Defog: "     + m_CtrlData.defog      );
                    buttons.Add("Back");
                    break;


                // Slider pages return prefixes that end in ": " and carry no value, unlike the
                // setting pages above. Any number shown after a prefix has to be appended outside
                // this method.
                case Pages.slider_tracking:
                    buttons.Add("XCoord: ");
                    buttons.Add("YCoord: ");
                    buttons.Add("Tr_Gam: ");
                    buttons.Add("HErr: ");
                    buttons.Add("VErr: ");
                    buttons.Add("ZValue: ");
                    break;
                // PTZ slider page 1 has a single zoom-speed prefix. Page 2 lists pan, tilt and
                // zoom speeds, so "ZSpeed: " moves from index 0 to index 2.
                case Pages.slider_ptz1:
                    buttons.Add("ZSpeed: ");
                    break;
                case Pages.slider_ptz2:
                    buttons.Add("PSpeed: ");
                    buttons.Add("TSpeed: ");
                    buttons.Add("ZSpeed: ");
                    break;
                // User white-balance slider pages split across two lists of six and four prefixes.
                // slider_wbUSer3 keeps only the two gain prefixes.
                case Pages.slider_wbUser1:
                    buttons.Add("CRGain: ");
                    buttons.Add("CBGain: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_wbUser2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    break;
                case Pages.slider_wbUSer3:
                    buttons.Add("CRGain: ");
                    buttons.Add("CBGain: ");
                    break;
                // Manual white balance has a single slider prefix.
                case Pages.slider_wbManual:
                    buttons.Add("CTemp: ");
                    break;
                // Auto and ATW slider pages return the same six-then-four prefix sets, starting
                // with "Speed: ".
                case Pages.slider_wbAuto1:
                    buttons.Add("Speed: ");
                    buttons.Add("WB_Off: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_wbAuto2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    break;
                // Indoor, outdoor, outdoor-auto and the three SVL variants each use the same
                // six-prefix first page. Each second page holds only "RB: " and "RG: ".
                case Pages.slider_wbIndoor1:
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_wbIndoor2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    break;
                case Pages.slider_wbOutdoor1:
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_wbOutdoor2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    break;
                case Pages.slider_wbOutdoorAuto1:
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_wbOutdoorAuto2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    break;
                // The one-push first page starts with "WB_Off: " and has no "Speed: ". That pushes
                // "GR: " onto the second page, which then lists GR, RB and RG.
                case Pages.slider_onePush1:
                    buttons.Add("WB_Off: ");
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    break;
                case Pages.slider_onePush2:
                    buttons.Add("GR: ");
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    break;
                case Pages.slider_atw1:
                    buttons.Add("Speed: ");
                    buttons.Add("WB_Off: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_atw2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    break;
                case Pages.slider_svlauto1:
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_svlauto2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    break;
                case Pages.slider_svl1:
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_svl2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    break;
                case Pages.slider_svloutdoor1:
                    buttons.Add("WB_Lvl: ");
                    buttons.Add("Phase: ");
                    buttons.Add("BG: ");
                    buttons.Add("BR: ");
                    buttons.Add("GB: ");
                    buttons.Add("GR: ");
                    break;
                case Pages.slider_svloutdoor2:
                    buttons.Add("RB: ");
                    buttons.Add("RG: ");
                    break;
                // Picture slider pages. Pages 3 and 4 replace the saturation and hue prefixes with
                // "HCMask: ", and page 4 also drops "Contrast: ".
                case Pages.slider_picture1:
                    buttons.Add("Sat: ");
                    buttons.Add("Hue: ");
                    buttons.Add("Contrast: ");
                    buttons.Add("Pic_Gamma: ");
                    buttons.Add("NRed: ");
                    buttons.Add("S'ness: ");
                    break;
                case Pages.slider_picture2:
                    buttons.Add("WDR: ");
                    break;
                case Pages.slider_picture3:
                    buttons.Add("HCMask: ");
                    buttons.Add("Contrast: ");
                    buttons.Add("Pic_Gamma: ");
                    buttons.Add("NRed: ");
                    buttons.Add("S'ness: ");
                    break;
                case Pages.slider_picture4:
                    buttons.Add("HCMask: ");
                    buttons.Add("Pic_Gamma: ");
                    buttons.Add("NRed: ");
                    buttons.Add("S'ness: ");
                    break;
                // Two noise-reduction prefixes only.
                case Pages.slider_picture5:
                    buttons.Add("3D-NR: ");
                    buttons.Add("2D-NR: ");
                    break;
                // Colour-matrix slider prefixes, split six and six across the first two pages with
                // a two-entry third page.
                case Pages.slider_cm1:
                    buttons.Add("BGain: ");
                    buttons.Add("BHue: ");
                    buttons.Add("CGain: ");
                    buttons.Add("CHue: ");
                    buttons.Add("GGain: ");
                    buttons.Add("GHue: ");
                    break;  
                case Pages.slider_cm2:
                    buttons.Add("MGain: ");
                    buttons.Add("MHue: ");
                    buttons.Add("RGain: ");
                    buttons.Add("RHue: ");
                    buttons.Add("YGain: ");
                    buttons.Add("YHue: ");
                    break;
                case Pages.slider_cm3:
                    buttons.Add("ECGain: ");
                    buttons.Add("HPhase: ");
                    break;
                // The advanced slider page has one prefix.
                case Pages.slider_advanced:
                    buttons.Add("B'ness: ");
                    break;
                // Detail slider pages: five prefixes on the first page and a single level prefix
                // on the second.
                case Pages.slider_detail1:
                    buttons.Add("Crisp: ");
                    buttons.Add("HDetail: ");
                    buttons.Add("HvBal: ");
                    buttons.Add("Limit: ");
                    buttons.Add("SupLow: ");
                    break;
                case Pages.slider_detail2:
                    buttons.Add("DetLvl: ");
                    break;
                // The gamma pattern page holds six prefixes and its second page holds one.
                // slider_gamma2 combines the last four pattern prefixes with "Bl_Level: ", giving
                // five.
                case Pages.slider_gammaPattern:
                    buttons.Add("Pattern: ");
                    buttons.Add("Fine: ");
                    buttons.Add("BlkGamLvl: ");
                    buttons.Add("Effect: ");
                    buttons.Add("Gam_Lvl: ");
                    buttons.Add("Gam_Off: ");
                    break;
                case Pages.slider_gammaPattern2:
                    buttons.Add("Bl_Level: ");
                    break;
                case Pages.slider_gamma2:
                    buttons.Add("BlkGamLvl: ");
                    buttons.Add("Effect: ");
                    buttons.Add("Gam_Lvl: ");
                    buttons.Add("Gam_Off: ");
                    buttons.Add("Bl_Level: ");
                    break;
                // Full-auto exposure slider pages. Page 2 extends page 1 with two extra prefixes,
                // while pages 3 and 4 hold one prefix each.
                case Pages.slider_expFullAuto1:
                    buttons.Add("ECLevel: ");
                    buttons.Add("SSLimit: ");
                    buttons.Add("AEResp: ");
                    buttons.Add("GLimit: ");
                    break;
                case Pages.slider_expFullAuto2:
                    buttons.Add("ECLevel: ");
                    buttons.Add("SSLimit: ");
                    buttons.Add("AEResp: ");
                    buttons.Add("GLimit: ");
                    buttons.Add("PPosition: ");
                    buttons.Add("MaxSpeed: ");
                    break;
                case Pages.slider_expFullAuto3:
                    buttons.Add("MinSpeed: ");
                    break;
                case Pages.slider_expFullAuto4:
                    buttons.Add("ECLevel: ");
                    break;
                // Manual exposure slider pages. Page 3 uses "OSpeed: " where pages 1 and 2 use
                // "ShSpeed: ".
                case Pages.slider_expManual1:
                    buttons.Add("GLimit: ");
                    buttons.Add("GLevel: ");
                    buttons.Add("ILevel: ");
                    buttons.Add("ShSpeed: ");
                    break;
                case Pages.slider_expManual2:
                    buttons.Add("GLevel: ");
                    buttons.Add("ILevel: ");
                    buttons.Add("ShSpeed: ");
                    break;  
                case Pages.slider_expManual3:
                    buttons.Add("GLevel: ");
                    buttons.Add("ILevel: ");
                    buttons.Add("OSpeed: ");
                    break;
                // Shutter-priority slider pages, with "ECLevel: " on all three but at differing
                // indices.
                case Pages.slider_expShutter1:
                    buttons.Add("AEResp: ");
                    buttons.Add("GLimit: ");
                    buttons.Add("ShSpeed: ");
                    buttons.Add("ECLevel: ");
                    break;
                case Pages.slider_expShutter2:
                    buttons.Add("GLimit: ");
                    buttons.Add("ECLevel: ");
                    buttons.Add("ShSpeed: ");
                    break;
                case Pages.slider_expShutter3:
                    buttons.Add("OSpeed: ");
                    buttons.Add("ECLevel: ");
                    break;
                // Iris slider pages range from six prefixes on page 1 down to a single one on page
                // 2.
                case Pages.slider_expIris1:
                    buttons.Add("AEResp: ");
                    buttons.Add("GLimit: ");
                    buttons.Add("PPosition: ");
                    buttons.Add("MaxSpeed: ");
                    buttons.Add("MinSpeed: ");
                    buttons.Add("ILevel: ");
                    break;
                case Pages.slider_expIris2:
                    buttons.Add("ECLevel: ");
                    break;
                case Pages.slider_expIris3:
                    buttons.Add("GLimit: ");
                    buttons.Add("ECLevel: ");
                    buttons.Add("ILevel: ");
                    break;
                case Pages.slider_expIris4:
                    buttons.Add("ILevel: ");
                    buttons.Add("ECLevel: ");
                    break;
                // Bright slider pages. Page 1 has gain limit plus level, and page 2 has the level
                // alone.
                case Pages.slider_expBright1:
                    buttons.Add("GLimit: ");
                    buttons.Add("BrLevel: ");
                    break;
                case Pages.slider_expBright2:
                    buttons.Add("BrLevel: ");
                    break;
                // Gain-priority slider page with six prefixes, ending in "ECLevel: ".
                case Pages.slider_expGain:
                    buttons.Add("AEResp: ");
                    buttons.Add("GLimit: ");
                    buttons.Add("PPosition: ");
                    buttons.Add("MaxSpeed: ");
                    buttons.Add("MinSpeed: ");
                    buttons.Add("ECLevel: ");
                    break;
                // Any page without a case, including values added to Pages later, falls through
                // here and yields an empty list rather than an error.
                default:
                    break;
            }

            // The returned list is a new instance on every call, so callers may modify it without
            // affecting later calls.
            return buttons;

        }


        #region Methods

        /// <summary>
        /// The version is stored and the home page chosen in one step. m_eCurrentPage is both
        /// updated and returned, so the caller can hand it straight to PageList.
        /// </summary>
        public Pages SetInitialPageBasedOnVersion(int nVersionNumber)
        {
            // Stored before the switch, so even an unmatched number is recorded in
            // m_nVersionNumber.
            m_nVersionNumber = nVersionNumber;

            // Values outside -1 to 12 match no case and leave m_eCurrentPage as it was. For
            // example, 13 returns whatever page was current before the call.
            switch(nVersionNumber)
            {
                // -1 selects the no-source page, whose list is the single "No Source Selected"
                // entry.
                case -1:
                    m_eCurrentPage = Pages.initialstate;
                    break;
                // Versions 0 to 3 all select the P100 home page with 7 entries. For example,
                // version 2 yields homePage_P100.
                case 0:
                    m_eCurrentPage = Pages.homePage_P100;
                    break;
                case 1:
                    m_eCurrentPage = Pages.homePage_P100;
                    break;
                case 2:
                    m_eCurrentPage = Pages.homePage_P100;
                    break;
                case 3:
                    m_eCurrentPage = Pages.homePage_P100;
                    break;
                // Versions 4 and 5 select the P200 home page, which adds "Advanced".
                case 4:
                    m_eCurrentPage = Pages.homePage_P200;
                    break;
                case 5:
                    m_eCurrentPage = Pages.homePage_P200;
                    break;
                // Versions 6 to 9 select the A200 home page, with "Advanced" and "External".
                case 6:
                    m_eCurrentPage = Pages.homePage_A200;
                    break;
                case 7:
                    m_eCurrentPage = Pages.homePage_A200;
                    break;
                case 8:
                    m_eCurrentPage = Pages.homePage_A200;
                    break;
                case 9:
                    m_eCurrentPage = Pages.homePage_A200;
                    break;
                // Versions 10 to 12 select the P240 home page, which has "Gamma" and "Detail"
                // instead of "Colour Matrix".
                case 10:
                    m_eCurrentPage = Pages.homePage_P240;
                    break;
                case 11:
                    m_eCurrentPage = Pages.homePage_P240;
                    break;
                case 12:
                    m_eCurrentPage = Pages.homePage_P240;
                    break;
            }

            // Returns the field after the switch, which is the newly chosen page for a matched
            // version or the unchanged previous page otherwise.
            return m_eCurrentPage;
        }

        #endregion
    }
}
