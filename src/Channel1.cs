/*
 * Lets the user pick the source for channel 1 from the list held by the shared BdCamCtrlData
 * singleton. It remembers the pick as "host(format)" or "None" so that only the matching button
 * gets an icon. Action parameters are slash-separated: field 0 is the host, field 1 an integer and
 * field 3 the format. Listing the buttons marks channel 1 active in the singleton. Pressing one
 * stores the source there and asks a local HTTP service on port 7080 to connect it.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.WebSockets;
    using System.Threading.Tasks;

    public class Channel1 : PluginDynamicFolder
    {
        /// <summary>
        /// Holds the same "host(format)" or "None" form that GetCommandImage builds, so the two
        /// compare as plain strings; it is empty until first set.
        /// </summary>
        public String m_SelectedSource;

        private readonly String _image0ResourcePath;

        public Channel1()
        {
            this.DisplayName = "Channel 1";
            this.GroupName = "Camera-Controls";
            this.m_SelectedSource = "";
            this._image0ResourcePath = EmbeddedResources.FindFile("Icon48x48.png");
        }

        public override IEnumerable<String> GetButtonPressActionNames(DeviceType deviceType)
        {
            var slist = new List<string>();
            var hostnamelist = BdCamCtrlData.Instance.GetSourceList();

            String hostname = "";
            String format = "";
            // Listing this folder makes channel 1 the singleton's active channel before its host
            // and format are read back.
            BdCamCtrlData.Instance.SetActiveChannel(1);
            BdCamCtrlData.Instance.GetChannelInformation(ref hostname, ref format);

            // An empty host or "None" is stored as "None" without a format suffix, which matches
            // the "None" that GetCommandImage produces for them.
            if (hostname == "" || 0 == String.Compare(hostname, "None"))
            {
                m_SelectedSource = "None";
            }
            else
            {
                m_SelectedSource = hostname+ "(" + format + ")";
            }

            for (var i = 0; i < hostnamelist.Count; i++)
            {
                slist.Add(base.CreateCommandName(hostnamelist[i]));
            }
            return slist;
        }
        public override IEnumerable<String> GetEncoderRotateActionNames(DeviceType deviceType)
        {
            // Puts a newline after each hyphen and drops the format: "cam-a(1080p)" becomes
            // "cam-", a newline, then "a".
            return new[]
            {
                this.CreateAdjustmentName("Ch-1"),
                this.CreateAdjustmentName(m_SelectedSource.Replace("-", "-" + Environment.NewLine).Split('(')[0]),
            };
        }

        public override BitmapImage GetCommandImage(String actionParameter, PluginImageSize imageSize)
        {
            String selectedSource = "";
            // An empty host and the host "None" both become "None"; any other host needs field 3,
            // as in "cam1/5/x/1080p" giving "cam1(1080p)".
            if (actionParameter.Split('/')[0] == "" || actionParameter.Split('/')[0] == "None")
            {
                selectedSource = "None";
            }
            else
            {
                selectedSource = actionParameter.Split('/')[0] +"("+ actionParameter.Split('/')[3] +")";
            }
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
            int nChanNum = 0;

            // This folder passes index 0 here but idx=1 in the URL; field 1 must parse as an int,
            // and the parse runs before the try block.
            ctrlData.SetSource(nChanNum, actionParameter.Split('/')[0], actionParameter.Split('/')[3], actionParameter.Split('/')[2],  int.Parse(actionParameter.Split('/')[1]));
            m_SelectedSource = actionParameter.Split('/')[0] == "" ? "None" : actionParameter.Split('/')[0];
            if (0 != String.Compare(m_SelectedSource, "None"))
            {
                m_SelectedSource = m_SelectedSource + "(" + actionParameter.Split('/')[3] + ")";
            }

            httpClient = new HttpClient();
            try
            {
                // Any exception from the request is caught and ignored, so the source stored above
                // stays set even when the service is unreachable.
                httpClient.BaseAddress = new Uri("http://localhost:7080/?cmd=source&subcmd=connect&idx=1&hname=" + actionParameter.Split('/')[0] + "&format=" + actionParameter.Split('/')[3]);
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
