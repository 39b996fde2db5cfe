/*
 * Defines shared static state for the camera control data and an enum naming each page and slider
 * view of the control interface. The static instance slot and lock object belong to the class
 * itself, so they are shared by every thread in the process. The enum gives each page a fixed
 * integer, so code can store the current page and compare it.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Net.Http;
    using Newtonsoft.Json;
    using System.Runtime;
    using System.Threading;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Net.NetworkInformation;

    // Camera control parameter and state data
    public partial class BdCamCtrlData
    {

        //==================
        // Object for Lock for access across threads
        static BdCamCtrlData BDCamCtrlDataInst = null;
        /// <summary>
        /// Static and readonly, so there is exactly one lock object for the class and its reference
        /// never changes. Any code that locks on it therefore waits on the same monitor as all
        /// other such code. It sits next to the static instance slot above, which starts out null.
        /// </summary>
        private static readonly object _lock = new object();
       //=================

    }

    // Page enumeration for tracking current page
    public enum Pages
    {
        /// <summary>
        /// Starting at -1 means no real page is being shown yet. Every later member counts up by
        /// one from here, so homePage_P100 is 0 and homePage_P240 is 3.
        /// </summary>
        initialstate = -1,
        homePage_P100,
        homePage_P200,
        homePage_A200,
        homePage_P240,

        /// <summary>
        /// Worked value: initialstate -1, then four home pages at 0 to 3, so trackingPage1 is 4.
        /// </summary>
        trackingPage1,
        trackingTypePage,

        ptzPage1,
        ptzControlsPage, // Page selecting pan tilt zoom controls

        presetPage,

        exposureModePage1,
        exposureModePage2,
        exposurePageFullAuto1,
        exposurePageFullAuto2,
        exposurePageFullAuto3,

        exposurePageManual1,
        exposurePageManual2,

        exposurePageShutter1,
        exposurePageShutter2,
        exposurePageShutter3,

        exposurePageIris1,
        exposurePageIris2,

        exposureModeBright1,
        exposureModeBright2,

        exposureModeGain,

        wbModePage,
        wbSelectPage,
        wbPage240MatrixOn,
        wbPage100_200,

        picturePage1,
        picturePage2,
        picturePage3,

        pictureChromaPage,
        pictureHLCPage,
        pictureIRPage,

        colorMatrixPage,

        gammaPage,
        gammaSettingsPage,
        gammaRangePage,

        detailBandwidthPage,
        detailBalancePage,
        detailAutoPage,
        detailManualPage,

        /// <summary>
        /// Slider views are numbered in the same sequence as the pages. Inserting a member anywhere
        /// above shifts the number of every later member.
        /// </summary>
        slider_expFullAuto1,
        slider_expFullAuto2,
        slider_expFullAuto3,
        slider_expFullAuto4,

        slider_expManual1,
        slider_expManual2,
        slider_expManual3,

        slider_expShutter1,
        slider_expShutter2,
        slider_expShutter3,

        slider_expIris1,
        slider_expIris2,
        slider_expIris3,

        slider_expBright1,
        slider_expBright2,
        
        slider_expGain,

        slider_gammaPattern,
        slider_gamma2,

        slider_detail1,
        slider_detail2,

        slider_advanced,

        slider_cm1,
        slider_cm2,
        slider_cm3,

        slider_picture1,
        slider_picture2,
        slider_picture3,
        slider_picture4,
        slider_picture5,

        slider_wbUser1,
        slider_wbUser2,
        slider_wbUSer3,

        slider_wbManual,

        slider_wbAuto1,
        slider_wbAuto2,

        slider_wbIndoor1,
        slider_wbIndoor2,

        slider_wbOutdoor1,
        slider_wbOutdoor2,

        slider_wbOutdoorAuto1,
        slider_wbOutdoorAuto2,

        slider_onePush1,
        slider_onePush2,

        slider_atw1,
        slider_atw2,

        slider_svlauto1,
        slider_svlauto2,

        slider_svl1,
        slider_svl2,

        slider_svloutdoor1,
        slider_svloutdoor2,

        slider_ptz1,
        slider_ptz2,

        slider_tracking,

        slider_expIris4,

        /// <summary>
        /// These members follow slider_expIris4, so they come after all slider views in number even
        /// though their names are pages.
        /// </summary>
        advancedPage,

        externalPage1,
        externalPage2,

        trackingPage2,

        ptzPage2,

        advancedBrightPage,

        advancedCompPage,

        slider_gammaPattern2,

        /// <summary>
        /// The trailing comma after the last member is allowed in C# and does not add a value.
        /// </summary>
        wbPage240MatrixOff,
    }
}
