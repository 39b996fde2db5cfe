namespace Zalbevan.LanleTec.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using Xunit;

    /// <summary>
    /// The control service stand-in, started in-process on localhost:7080 as the plug-in's service
    /// for one test, and the steps the tests take through the plug-in as the host does.
    /// </summary>
    internal sealed class CameraService : IDisposable
    {
        // The folder parameters of the sources below, as Channel1 lists them.
        public const String Cam0 = "CAM-0/0/127.0.0.1/1080p60";
        public const String Cam4 = "CAM-4/4/127.0.0.1/1080p50";
        public const String Cam4At60 = "CAM-4B/4/127.0.0.1/1080p60";
        public const String Cam10 = "CAM-10/10/127.0.0.1/1080p24";
        public const String Cam10At50HighSensitivity = "CAM-10B/10/127.0.0.1/1080p50";
        public const String Cam10At60 = "CAM-10C/10/127.0.0.1/1080p60";
        public const String Cam11 = "CAM-11/11/127.0.0.1/2160p60";
        public const String CamWithoutPanSpeed = "CAM-P/10/127.0.0.1/1080p60";
        public const String CamWithCodes = "CAM-X/10/127.0.0.1/1080p60";

        private const String Sources = @"{""sources"":[
            {""host_name"":""CAM-0"",""version"":0,""ip"":""127.0.0.1"",""format"":""1080p60""},
            {""host_name"":""CAM-4"",""version"":4,""ip"":""127.0.0.1"",""format"":""1080p50""},
            {""host_name"":""CAM-4B"",""version"":4,""ip"":""127.0.0.1"",""format"":""1080p60""},
            {""host_name"":""CAM-10"",""version"":10,""ip"":""127.0.0.1"",""format"":""1080p24""},
            {""host_name"":""CAM-10B"",""version"":10,""ip"":""127.0.0.1"",""format"":""1080p50"",""HighSensitivity"":1},
            {""host_name"":""CAM-10C"",""version"":10,""ip"":""127.0.0.1"",""format"":""1080p60""},
            {""host_name"":""CAM-11"",""version"":11,""ip"":""127.0.0.1"",""format"":""2160p60""},
            {""host_name"":""CAM-P"",""version"":10,""ip"":""127.0.0.1"",""format"":""1080p60"",
                ""panspeed"":null,""focusmode"":1,""speedcontrol"":1},
            {""host_name"":""CAM-X"",""version"":10,""ip"":""127.0.0.1"",""format"":""1080p60"",
                ""ExposureMode"":13,""WhiteBalanceMode"":9,""Matrix"":1,""Select"":5,""PictureEffect"":1,""ChromeSuppress"":2,
                ""Bandwidth"":2,""BandwidthBalance"":4,""DetailMode"":0,""GammaMode"":""2"",""BlackGammaRange"":""1"",
                ""BrightnessComp"":0,""CompLevel"":1,""trackingMode"":1,""trackingtype"":2,""focusmode"":1,""speedcontrol"":1}]}";

        private readonly StringWriter _log = new StringWriter();
        private readonly ControlService.ControlService _service;

        public CameraService()
        {
            this._service = new ControlService.ControlService(Sources, TextWriter.Synchronized(this._log));
            this._service.Start();
        }

        public static BdCamCtrlData Data => BdCamCtrlData.Instance;

        /// <summary>
        /// The requests received so far, one a line, as the stand-in prints them.
        /// </summary>
        public String[] Requests => this._log.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

        public void Dispose() => this._service.Dispose();

        /// <summary>
        /// Picks the source for channel 1 as its folder does, then reads the camera's values as
        /// the Controls timer does.
        /// </summary>
        public void Pick(String source)
        {
            new Channel1().RunCommand(source);
            Assert.True(Data.UpdateCtrlData());
        }

        /// <summary>
        /// Changes a value of channel 1's camera in the service, as the camera itself would.
        /// </summary>
        public void ChangeCamera(String group, String name, Int32 value)
        {
            using (var client = new HttpClient())
            {
                client.GetStringAsync($"http://localhost:7080/?cmd={group}&subcmd={name}&value={value}&idx=1").Wait();
            }
        }

        public static void Press(params String[] buttons)
        {
            foreach (var button in buttons)
            {
                Data.ProcessTouchEvent(button, new DeviceTouchEvent(DeviceTouchEventType.Press));
            }
        }

        public static List<String> Buttons() => Data.PageList();

        /// <summary>
        /// Creates a folder by its class name as the host does, Channel2 to Channel4 being internal.
        /// </summary>
        public static PluginDynamicFolder Folder(String name) =>
            (PluginDynamicFolder)Activator.CreateInstance(typeof(Channel1).Assembly.GetType("Zalbevan.LanleTec." + name), nonPublic: true);
    }
}
