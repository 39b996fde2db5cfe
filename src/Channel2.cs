/*
 * Channel 2 version of the source picker. Sources come from the BdCamCtrlData singleton, and the
 * chosen one is kept as "host(format)" or "None" so that GetCommandImage gives an icon only to the
 * matching button. Parameters are split on '/', with the host in field 0, an integer in field 1
 * and the format in field 3. Building the button list makes channel 2 active in the singleton. A
 * press records the source there and sends a connect request with idx=2 to a local service on port
 * 7080.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;

    class Channel2 : PluginDynamicFolder
    {
        /// <summary>
        /// Compared as a string against the value GetCommandImage builds, so both must use the same
        /// "host(format)" or "None" form.
        /// </summary>
        private String m_SelectedSource;

        private readonly String _image0ResourcePath;

        public Channel2()
        {
            this.DisplayName = "Channel 2";
            this.GroupName = "Camera-Controls";
            m_SelectedSource = "";

            this._image0ResourcePath = EmbeddedResources.FindFile("Icon48x48.png");
        }

        public override IEnumerable<String> GetButtonPressActionNames(DeviceType deviceType)
        {
            var slist = new List<string>();
            var hostnamelist = BdCamCtrlData.Instance.GetSourceList();

            String hostname = "";
            String format = "";
            // Sets the singleton's active channel to 2 as a side effect; GetChannelInformation
            // then fills hostname and format for that channel.
            BdCamCtrlData.Instance.SetActiveChannel(2);
            BdCamCtrlData.Instance.GetChannelInformation(ref hostname, ref format);

            // An empty host also counts as "None", matching how GetCommandImage and RunCommand
            // treat an empty field 0.
            if (hostname == "" || 0 == String.Compare(hostname, "None"))
            {
                m_SelectedSource = "None";
            }
            else
            {
                m_SelectedSource = hostname + "(" + format + ")";
            }

            for (var i = 0; i < hostnamelist.Count; i++)
            {
                slist.Add(base.CreateCommandName(hostnamelist[i]));
            }
            return slist;
        }
        public override IEnumerable<String> GetEncoderRotateActionNames(DeviceType deviceType)
        {
            // The second adjustment name is the selection with a newline after each hyphen and the
            // "(format)" part cut off.
            return new[]
            {
                this.CreateAdjustmentName("Ch-2"),
                this.CreateAdjustmentName(m_SelectedSource.Replace("-", "-" + Environment.NewLine).Split('(')[0]),
            };
        }

        /// <summary>
        /// Field [0] of the parameter is the host and [3] is the format. An empty host is treated
        /// as "None", and so is the host "None". Only the selected source is drawn.
        /// </summary>
        public override BitmapImage GetCommandImage(String actionParameter, PluginImageSize imageSize)
        {
            String selectedSource = "";
            if (actionParameter.Split('/')[0] == "" || actionParameter.Split('/')[0] == "None")
            {
                selectedSource = "None";
            }
            else
            {
                selectedSource = actionParameter.Split('/')[0] + "(" + actionParameter.Split('/')[3] + ")";
            }
            // Example: "cam2/7/x/720p" builds "cam2(720p)", which must equal m_SelectedSource for
            // the icon to appear.
            if (0 == String.Compare(selectedSource, m_SelectedSource))
            {
                using (var bitmapBuilder = new BitmapBuilder(imageSize))
                {
                    bitmapBuilder.SetBackgroundImage(EmbeddedResources.ReadImage(this._image0ResourcePath));
                    bitmapBuilder.DrawText(actionParameter.Split('/')[0], null, 15, 13, 3);
                    return bitmapBuilder.ToImage();
                }
            }
            else
            {
                return null;
            }
        }

        public override String GetCommandDisplayName(String actionParameter, PluginImageSize imageSize) => base.GetCommandDisplayName(actionParameter.Split('/')[0], imageSize);

        public override void RunCommand(String actionParameter)
        {
            BdCamCtrlData ctrlData = BdCamCtrlData.Instance;
            HttpClient httpClient;
            int nChanNum = 1;

            // Index 1 is passed here while the URL sends idx=2; int.Parse on field 1 runs outside
            // the try block below.
            ctrlData.SetSource(nChanNum, actionParameter.Split('/')[0], actionParameter.Split('/')[3], actionParameter.Split('/')[2], int.Parse(actionParameter.Split('/')[1]));
            m_SelectedSource = actionParameter.Split('/')[0] == "" ? "None" : actionParameter.Split('/')[0];
            if (0 != String.Compare(m_SelectedSource, "None"))
            {
                m_SelectedSource = m_SelectedSource + "(" + actionParameter.Split('/')[3] + ")";
            }

            httpClient = new HttpClient();
            try
            {
                // The GET is waited on with .Result and its response body is never read; a caught
                // exception leaves the stored source and selection already changed.
                httpClient.BaseAddress = new Uri("http://localhost:7080/?cmd=source&subcmd=connect&idx=2&hname=" + actionParameter.Split('/')[0] + "&format=" + actionParameter.Split('/')[3]);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage responseMessage = httpClient.GetAsync(httpClient.BaseAddress).Result;
                Task<String> jsonString = responseMessage.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
            }
            httpClient.Dispose();
            this.Close();
        }
    }
}
