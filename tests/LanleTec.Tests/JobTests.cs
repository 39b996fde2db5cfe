namespace Zalbevan.LanleTec.Tests
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Text;
    using Xunit;
    using static CameraService;

    /// <summary>
    /// One test a job, through the folders and adjustments as the plugin service calls them.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void PickingASourceStoresItSendsConnectClosesTheFolderAndMarksIt()
        {
            using (var service = new CameraService())
            {
                var channel = new Channel1();
                var sources = channel.GetButtonPressActionNames(DeviceType.Any).ToList();
                // The "None" entry comes first in the list, ahead of the service's sources. Each
                // entry has the form name/version/ip/format.
                Assert.Equal("None/-1/None/None", sources[0]);
                Assert.Contains(Cam10, sources);

                // Picking CAM-10 sets channel 1 active and stores version 10. That version chooses
                // the P240 home page. The pick also sends connect with the host name and format,
                // and asks the host to close the folder.
                channel.RunCommand(Cam10);

                Assert.Equal(1, Data.GetActiveChannel());
                Assert.Equal(10, Data.GetVersion());
                Assert.Equal(Pages.homePage_P240, Data.GetCurrentPage());
                Assert.Contains("/?cmd=source&subcmd=connect&idx=1&hname=CAM-10&format=1080p24", service.Requests);
                Assert.True(channel.CloseRequested);

                // Listing channel 1 after a pick on channel 2 makes channel 1's camera take the presses and turns.
                Folder("Channel2").RunCommand(Cam4);
                // ToList makes the listing actually run.
                channel.GetButtonPressActionNames(DeviceType.Any).ToList();
                // Only the source picked on this channel gets an image with its host name. CAM-4
                // was picked on channel 2, so channel 1 gives it none.
                Assert.Equal("CAM-10", channel.GetCommandImage(Cam10, PluginImageSize.Standard)?.Text);
                Assert.Null(channel.GetCommandImage(Cam4, PluginImageSize.Standard));
                Press("Picture", "Flip: Off", "Back");
                Data.ApplyAdjustment("WDR: ", 1);
                // Both the Flip press (Off, so it sends 1) and the WDR turn by +1 send value 1.
                // Filtering on "&value=" drops the connect requests and the polls.
                Assert.Equal(new[] { "/?cmd=picture&subcmd=Flip&value=1&idx=1", "/?cmd=picture&subcmd=WideDynamicRange&value=1&idx=1" }, service.Requests.Where(request => request.Contains("&value=")));

                // Channel3 has had no pick, yet its first action name still gets an image.
                var empty = Folder("Channel3");
                Assert.NotNull(empty.GetCommandImage(empty.GetButtonPressActionNames(DeviceType.Any).First(), PluginImageSize.Standard));
            }
        }

        [Fact]
        public void WithTheServiceDownOrAnsweringWithoutSourcesTheSourceListIsJustNone()
        {
            // No service is listening yet, so the list holds only the None entry.
            Assert.Equal(new[] { "None/-1/None/None" }, new Channel1().GetButtonPressActionNames(DeviceType.Any));

            // Binds the fixed port and answers with an error status and no sources array. The list
            // still comes back as just None.
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:7080/");
                listener.Start();
                // GetContextAsync is called once, so this listener answers only the first request.
                listener.GetContextAsync().ContinueWith(request =>
                {
                    var body = Encoding.UTF8.GetBytes(@"{""status"":""error""}");
                    request.Result.Response.OutputStream.Write(body, 0, body.Length);
                    request.Result.Response.Close();
                });
                Assert.Equal(new[] { "None/-1/None/None" }, Data.GetSourceList());
            }
        }

        [Fact]
        public void MenusShowNoSourceThenTheCamerasHomePageAndFollowPresses()
        {
            var controls = new Controls();
            try
            {
                // A source of -1 with empty fields leaves Controls with nothing picked.
                Data.SetSource(-1, "", "", "", -1);
                Assert.Equal(new[] { "No Source Selected" }, controls.GetButtonPressActionNames(DeviceType.Any));

                using (var service = new CameraService())
                {
                    service.Pick(Cam4);
                    var home = controls.GetButtonPressActionNames(DeviceType.Any).ToList();
                    // The home menu shown for the version 4 camera.
                    Assert.Equal(new[] { "Tracking", "Camera Controls", "Preset", "Exposure", "WhiteBalance", "Picture", "Colour Matrix", "Advanced" }, home);

                    controls.ProcessTouchEvent("Picture", new DeviceTouchEvent(DeviceTouchEventType.Press));
                    Assert.Contains("Flip: Off", controls.GetButtonPressActionNames(DeviceType.Any));

                    controls.ProcessTouchEvent("Flip: Off", new DeviceTouchEvent(DeviceTouchEventType.Press));
                    Assert.Contains("Flip: On", controls.GetButtonPressActionNames(DeviceType.Any));
                    Assert.Contains("/?cmd=picture&subcmd=Flip&value=1&idx=1", service.Requests);

                    controls.ProcessTouchEvent("Back", new DeviceTouchEvent(DeviceTouchEventType.Press));
                    Assert.Equal(home, controls.GetButtonPressActionNames(DeviceType.Any));
                }
            }
            finally
            {
                // This runs in finally, so the active channel is cleared even when an assertion
                // fails.
                controls.m_ActiveChannel = -1;
            }
        }

        [Fact]
        public void TurningADialClampsToTheModelsRangeSendsTheValueAndShowsItsLabel()
        {
            OnExposurePage((controls, service) =>
            {
                // This dial is listed on the Exposure page of CAM-10C, a version 10 camera.
                Assert.Contains("GLimit: ", controls.GetEncoderRotateActionNames(DeviceType.Any));

                // A turn of +50 goes past the top of the model's range. The value is clamped to
                // 13, which is sent and shown as "39 dB".
                controls.ApplyAdjustment("GLimit: ", 50);

                Assert.Contains("/?cmd=exposure&subcmd=GainLimit&value=13&idx=1", service.Requests);
                Assert.Equal("39 dB", controls.GetAdjustmentValue("GLimit: "));
            });
        }

        [Fact]
        public void AValueChangedInTheCameraShowsAfterTheNextPoll()
        {
            OnExposurePage((controls, service) =>
            {
                // These change the camera's values in the service only. The plug-in sees them
                // after UpdateCtrlData polls.
                service.ChangeCamera("exposure", "ExposureMode", 3);
                service.ChangeCamera("exposure", "Gain", 6);

                Assert.True(Data.UpdateCtrlData());

                // ExposureMode 3 shows as MANUAL and brings the gain dial onto the page. Gain 6
                // shows as "18 dB".
                Assert.Contains("Mode: MANUAL", controls.GetButtonPressActionNames(DeviceType.Any));
                Assert.Contains("GLevel: ", controls.GetEncoderRotateActionNames(DeviceType.Any));
                Assert.Equal("18 dB", controls.GetAdjustmentValue("GLevel: "));
            });
        }

        [Fact]
        public void DragsSendTheMoveAndItsStopAndAPresetPressRecallsIt()
        {
            var controls = new Controls();
            using (var service = new CameraService())
            {
                service.Pick(Cam4);
                // Each drag sends its move on DragBegin and its stop on DragEnd. Tele gives zoom
                // and then zoomstop; downright gives pantilt with x 1 and y 1, and then
                // pantiltstop.
                controls.ProcessTouchEvent("Tele", new DeviceTouchEvent(DeviceTouchEventType.DragBegin));
                controls.ProcessTouchEvent("Tele", new DeviceTouchEvent(DeviceTouchEventType.DragEnd));
                controls.ProcessTouchEvent("downright", new DeviceTouchEvent(DeviceTouchEventType.DragBegin));
                controls.ProcessTouchEvent("downright", new DeviceTouchEvent(DeviceTouchEventType.DragEnd));
                // The expected list below holds two recalls of preset 5 before the save with value
                // 1.
                controls.ProcessTouchEvent("Preset", new DeviceTouchEvent(DeviceTouchEventType.Press));
                controls.ProcessTouchEvent("5", new DeviceTouchEvent(DeviceTouchEventType.Press));
                controls.ProcessTouchEvent("Save", new DeviceTouchEvent(DeviceTouchEventType.Press));

                // SkipWhile drops the connect request and the polls that come before the first ptz
                // request.
                Assert.Equal(new[]
                {
                    "/?cmd=ptz&subcmd=zoom&value=1&idx=1",
                    "/?cmd=ptz&subcmd=zoomstop&value=1&idx=1",
                    "/?cmd=ptz&subcmd=pantilt&xvalue=1&yvalue=1&idx=1",
                    "/?cmd=ptz&subcmd=pantiltstop&idx=1",
                    "/?cmd=preset&subcmd=recall&value=5&idx=1",
                    "/?cmd=preset&subcmd=recall&value=5&idx=1",
                    "/?cmd=preset&subcmd=save&value=1&idx=1",
                }, service.Requests.SkipWhile(request => !request.Contains("cmd=ptz")));
            }

            // With the service gone, a preset press is still taken.
            Assert.True(controls.ProcessTouchEvent("5", new DeviceTouchEvent(DeviceTouchEventType.Press)));
        }

        [Fact]
        public void TheCounterCountsTurnsAndPressingResetsIt()
        {
            // Used through its base type, as the host does. Turns add up: 3 + (-5) = -2.
            PluginDynamicAdjustment counter = new CounterAdjustment();

            counter.ApplyAdjustment("", 3);
            counter.ApplyAdjustment("", -5);
            Assert.Equal("-2", counter.GetAdjustmentValue(""));

            counter.RunCommand("");
            Assert.Equal("0", counter.GetAdjustmentValue(""));
        }

        /// <summary>
        /// Opens Controls on the Exposure page of a version 10 camera, runs the job, then stops
        /// the folder's polling.
        /// </summary>
        private static void OnExposurePage(Action<Controls, CameraService> job)
        {
            var controls = new Controls();
            try
            {
                using (var service = new CameraService())
                {
                    service.Pick(Cam10At60);
                    // Listing the buttons first lets Controls follow channel 1 before the Exposure
                    // press.
                    controls.GetButtonPressActionNames(DeviceType.Any).ToList();
                    controls.ProcessTouchEvent("Exposure", new DeviceTouchEvent(DeviceTouchEventType.Press));
                    job(controls, service);
                }
            }
            finally
            {
                // Runs even when the job fails.
                controls.m_ActiveChannel = -1;
            }
        }
    }
}
