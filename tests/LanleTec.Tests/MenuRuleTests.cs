namespace Zalbevan.LanleTec.Tests
{
    using System;
    using System.Linq;
    using Xunit;
    using static CameraService;

    /// <summary>
    /// The rules that the camera menus and dials rest on: the version groups, the option presses
    /// with their commands and labels, the change flags and the parsers.
    /// </summary>
    public class MenuRuleTests
    {
        /// <summary>
        /// Versions 0, 4, 9 and 10 each choose their own home page. Version 9 shares the picture
        /// and exposure pages of version 4. The CAM-9 row is not among the service's sources.
        /// </summary>
        [Theory]
        [InlineData(Cam0, Pages.homePage_P100, Pages.picturePage2, Pages.exposurePageFullAuto2)]
        [InlineData(Cam4, Pages.homePage_P200, Pages.picturePage3, Pages.exposurePageFullAuto3)]
        [InlineData("CAM-9/9/127.0.0.1/1080p60", Pages.homePage_A200, Pages.picturePage3, Pages.exposurePageFullAuto3)]
        [InlineData(Cam10, Pages.homePage_P240, Pages.picturePage1, Pages.exposurePageFullAuto1)]
        public void TheVersionGroupChoosesThePages(string source, Pages home, Pages picture, Pages exposure)
        {
            // No service is started, so only the page choice made by the pick is checked.
            new Channel1().RunCommand(source);
            Assert.Equal(home, Data.GetCurrentPage());

            Press("Picture");
            Assert.Equal(picture, Data.GetCurrentPage());

            Press("Back", "Exposure");
            Assert.Equal(exposure, Data.GetCurrentPage());
            // Back returns to the home page for the next test.
            Press("Back");
        }

        [Fact]
        public void OptionPressesSendTheirCodeAndShowItsLabel()
        {
            using (var service = new CameraService())
            {
                service.Pick(Cam10At60);

                // The option press opens a choice page; choosing LOW sends ChromeSuppress 1 and
                // relabels the button.
                Press("Picture", "Chroma Suppress: OFF", "LOW");
                Assert.Contains("Chroma Suppress: LOW", Buttons());

                // FocusMode toggles at once, with no choice page. Going from Manual to Auto sends
                // 1, and going back to Manual sends 0.
                Press("Back", "Camera Controls", "FocusMode: Manual");
                Assert.Contains("FocusMode: Auto", Buttons());
                Press("FocusMode: Auto");
                Assert.Contains("FocusMode: Manual", Buttons());

                Press("Back", "Detail", "Bandwidth: DEFAULT", "LOW");
                Assert.Contains("Bandwidth: LOW", Buttons());
                Press("Bandwidth: LOW", "MIDDLE");
                Assert.Contains("Bandwidth: MIDDLE", Buttons());

                // PATTERN sends GammaMode 2 and adds the Pattern dial. STRAIGHT sends 1.
                Press("Back", "Gamma", "Settings: STANDARD", "PATTERN");
                Assert.Contains("Settings: PATTERN", Buttons());
                Assert.Contains("Pattern: ", Data.GetEncoderRotateActionNames());
                Press("Settings: PATTERN", "STRAIGHT");
                Assert.Contains("Settings: STRAIGHT", Buttons());

                // The requests with values, in press order.
                Assert.Equal(new[]
                {
                    "/?cmd=picture&subcmd=ChromeSuppress&value=1&idx=1",
                    "/?cmd=ptz&subcmd=focusmode&value=1&idx=1",
                    "/?cmd=ptz&subcmd=focusmode&value=0&idx=1",
                    "/?cmd=detail&subcmd=Bandwidth&value=1&idx=1",
                    "/?cmd=detail&subcmd=Bandwidth&value=2&idx=1",
                    "/?cmd=gamma&subcmd=GammaMode&value=2&idx=1",
                    "/?cmd=gamma&subcmd=GammaMode&value=1&idx=1",
                }, service.Requests.Where(request => request.Contains("&value=")));
                Press("Back");
            }
        }

        [Fact]
        public void AChoicePageChosenOnOrLeftDoesNotCatchALaterLevelPress()
        {
            using (var service = new CameraService())
            {
                service.Pick(Cam4);

                // The choice made here is HIGH, and it sends the first of the two requests that
                // are skipped below.
                Press("Advanced", "Comp Lvl: LOW", "HIGH");
                Assert.Contains("Comp Lvl: HIGH", Buttons());

                // HIGH for highlight compensation sends HLC 3 and returns to picturePage3.
                Press("Back", "Picture", "Hlt Comp: Off", "HIGH");
                Assert.Equal(Pages.picturePage3, Data.GetCurrentPage());
                Assert.Equal("/?cmd=picture&subcmd=HLC&value=3&idx=1", service.Requests.Last());
                Press("Back");

                // Choice pages left without a choice, by a camera pick or by Back.
                Press("Advanced", "Comp Lvl: HIGH");
                // The pick comes while the Comp Lvl choice page is still open.
                service.Pick(CamWithCodes);
                // MIDDLE to LOW sends Bandwidth 1.
                Press("Detail", "Bandwidth: MIDDLE", "LOW", "Back");
                // The Range page is left by Back and sends nothing. FL-LIGHT to HIGH SAT sends
                // Select 4.
                Press("Gamma", "Range: MID", "Back", "WhiteBalance", "Select: FL-LIGHT", "HIGH SAT", "Back");
                // The highlight compensation page is left by Back. The later LOW on the chroma
                // page sends ChromeSuppress 1.
                Press("Picture", "Hlt Comp: Off", "Back", "Picture", "Chroma Suppress: MID", "LOW", "Back");
                // Skip(2) drops the Comp Lvl and HLC requests from before the pick. The three
                // requests left are the only ones the later presses sent.
                Assert.Equal(new[]
                {
                    "/?cmd=detail&subcmd=Bandwidth&value=1&idx=1",
                    "/?cmd=whitebalance&subcmd=Select&value=4&idx=1",
                    "/?cmd=picture&subcmd=ChromeSuppress&value=1&idx=1",
                }, service.Requests.Where(request => request.Contains("&value=")).Skip(2));
            }
        }

        [Fact]
        public void FullAutoPagesWithoutDialsGiveAnEmptyDialOnEveryModel()
        {
            var controls = new Controls();
            using (var service = new CameraService())
            {
                service.Pick(Cam4);
                // Next goes from the version 4 full-auto exposure page to its second page.
                Press("Exposure", "Next");
                try
                {
                    // With no dials on the page, the list holds one empty name.
                    Assert.Equal(new[] { "" }, controls.GetEncoderRotateActionNames(DeviceType.Any));
                }
                finally
                {
                    // Returns to the home page even when the assertion fails.
                    Press("Previous", "Previous", "Back");
                }
            }
        }

        [Fact]
        public void OneStepUpLeavesTheIrisAndBrightnessFloorAndOnVersions4To9TheExposureLevelHoldsAfterAPoll()
        {
            using (var service = new CameraService())
            {
                service.Pick(Cam4);

                // One step down on CAM-4 shows CLOSE and sends Iris 4. One step up then sends Iris
                // 5, and the brightness dial's step up sends 5.
                Data.ApplyAdjustment("ILevel: ", -1);
                Assert.Equal("CLOSE", Data.GetAdjustmentValue("ILevel: "));
                Data.ApplyAdjustment("ILevel: ", 1);
                Data.ApplyAdjustment("BrLevel: ", 1);

                // A turn of +3 followed by a poll still shows "-125" on this version 4 camera.
                Data.ApplyAdjustment("ECLevel: ", 3);
                Assert.True(Data.UpdateCtrlData());
                Assert.Equal("-125", Data.GetAdjustmentValue("ECLevel: "));

                // On the version 10 camera, the same single steps up also send Iris 5 and
                // BrightLevel 5.
                service.Pick(Cam10);
                Data.ApplyAdjustment("ILevel: ", 1);
                Data.ApplyAdjustment("BrLevel: ", 1);
                Assert.Equal(new[]
                {
                    "/?cmd=exposure&subcmd=Iris&value=4&idx=1",
                    "/?cmd=exposure&subcmd=Iris&value=5&idx=1",
                    "/?cmd=exposure&subcmd=BrightLevel&value=5&idx=1",
                    "/?cmd=exposure&subcmd=Iris&value=5&idx=1",
                    "/?cmd=exposure&subcmd=BrightLevel&value=5&idx=1",
                }, service.Requests.Where(request => request.Contains("&subcmd=Iris") || request.Contains("&subcmd=BrightLevel")));
            }
        }

        [Fact]
        public void ChangeFlagsAreReadOnceAndOnlyWhileAChannelIsActive()
        {
            using (var service = new CameraService())
            {
                service.Pick(Cam4);
                // This read clears any flag left by the pick.
                Data.GetBtnChangeStatus();

                Press("Tracking");
                // The flag reads true once and is then cleared.
                Assert.True(Data.GetBtnChangeStatus());
                Assert.False(Data.GetBtnChangeStatus());

                Press("Back");
                // While channel 0 is active, the Back press's flag is not read and stays set, so
                // it shows once channel 1 is active again.
                Data.SetActiveChannel(0);
                Assert.False(Data.GetBtnChangeStatus());
                Data.SetActiveChannel(1);
                Assert.True(Data.GetBtnChangeStatus());
            }
        }

        [Fact]
        public void TheParsersTurnTheCameraCodesIntoLabels()
        {
            using (var service = new CameraService())
            {
                service.Pick(CamWithCodes);

                // Labels sets the page and joins its first buttons with "|".
                Assert.Equal("Tr_Mode: On|Type: BODY", Labels(Pages.trackingPage1, 2));
                Assert.Equal("PTZ|FocusMode: Auto|Sp_Ctrl: Std", Labels(Pages.ptzPage1, 3));
                Assert.Equal("Mode: BRIGHT", Labels(Pages.exposurePageFullAuto2, 1));
                Assert.Equal("WBMode: SVL-OUTDOOR-AUTO|OP_Trigger|Matrix: On|Select: FL-LIGHT", Labels(Pages.wbPage240MatrixOn, 4));
                Assert.Equal("Flip: Off|Mirror: Off|Effect: BW|IR Cut Filter: Off|Chroma Suppress: MID", Labels(Pages.picturePage3, 5));
                Assert.Equal("DMode: Manual|Bandwidth: MIDDLE|B/W Balance: TYPE5", Labels(Pages.detailManualPage, 3));
                Assert.Equal("Settings: PATTERN|Range: MID|Vis Enhance: Off", Labels(Pages.gammaPage, 3));
                Assert.Equal("Video En: Off|Bright Comp: VERY DARK|Comp Lvl: MID|HighRes: Off", Labels(Pages.advancedPage, 4));

                // A camera that leaves out its pan speed still has its focus mode and speed control read.
                service.Pick(Cam0);
                // CAM-0 is picked in between, so the Auto and Std labels for CAM-P cannot be left
                // over from CAM-X, which has the same codes.
                service.Pick(CamWithoutPanSpeed);
                Assert.Equal("PTZ|FocusMode: Auto|Sp_Ctrl: Std", Labels(Pages.ptzPage1, 3));
                // Leaves the shared data on a home page.
                Data.SetCurrentPage(Pages.homePage_P240);
            }
        }

        /// <summary>
        /// Sets the page directly, then returns its first count button labels joined by "|".
        /// </summary>
        private static string Labels(Pages page, int count)
        {
            Data.SetCurrentPage(page);
            return String.Join("|", Buttons().Take(count));
        }
    }
}
