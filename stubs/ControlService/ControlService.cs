// Stand-in of the local camera control service on http://localhost:7080/, which the plug-in asks
// for its camera sources and sends every camera setting to. The cameras are read from a JSON file;
// each keeps the values that the plug-in's parsers read, starting at 0 or at the values its source
// carries, and stores each setting command it receives so that the next "chdata" returns it.
// Nothing is sent to a real camera.
namespace Zalbevan.ControlService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using Newtonsoft.Json.Linq;

    public sealed class ControlService : IDisposable
    {
        // The keys under which the plug-in's parsers read a camera's values.
        private const String CameraKeys =
            "2DNR 3DNR AEResponse Aux BG BR BackLight BackLightComp Bandwidth BandwidthBalance BlackGamma BlackGammaRange " +
            "BlackLevel BlueGain BlueHue BrightLevel Brightness BrightnessComp ChromeSuppress ColorTemperature Colour CompLevel " +
            "Contrast Crispening CyanGain CyanHue Defog DetailMode Effect ExposureComp ExposureCompLevel ExposureMode " +
            "ExtColourGain ExtHuePhase Flip GB GR Gain GainLimit GainPoint GainPointPos Gamma GammaMode GreenGain GreenHue HLC " +
            "HLCMask HVBalance HighResolution HighSensitivity HighlightDetail Hue IRCutFilter Iris Level Limit MagentaGain " +
            "MagentaHue Matrix MaxSpeed MinSpeed Mirror NoiseReduction Offset Pattern PatternFine Phase PictureEffect RB RG " +
            "RainWiper RedGain RedHue Select ShCtrlOverwrite ShSpeedOverwrite Sharpness ShutterPosition SlowShutter " +
            "SlowShutterLimit Speed SpotLight Stabalizer SuperLow V12vOut VideoEnhancement VisibilityEnhancer WBBlueGain " +
            "WBOffset WBRedGain WhiteBalanceMode WideDynamicRange YellowGain YellowHue autozoom focusmode hminerror level " +
            "panspeed speedcontrol tiltspeed trackingMode trackinggamma trackingtype trackingxcoord trackingycoord trigreset " +
            "verttrack vminerror zoomspeed zoomvalue";

        private static readonly String[] SourceKeys = { "host_name", "version", "ip", "format" };

        private readonly List<JObject> _sources;
        private readonly Dictionary<String, JObject> _cameras = new Dictionary<String, JObject>();
        private readonly Dictionary<Int32, JObject> _channels = new Dictionary<Int32, JObject>();
        private readonly TextWriter _log;
        private readonly HttpListener _listener = new HttpListener();

        /// <param name="sourcesJson">{"sources":[{"host_name":..,"version":..,"ip":..,"format":..}, ...]};
        /// a source may carry initial camera values under the parsers' keys, null leaving that value
        /// out of the camera's replies.</param>
        /// <param name="log">Gets one line for each request received.</param>
        public ControlService(String sourcesJson, TextWriter log)
        {
            this._sources = JObject.Parse(sourcesJson)["sources"].Children<JObject>().ToList();
            foreach (var source in this._sources)
            {
                var camera = new JObject(CameraKeys.Split(' ').Select(key => new JProperty(key, 0)));
                foreach (var property in source.Properties().Where(property => !SourceKeys.Contains(property.Name)))
                {
                    if (property.Value.Type == JTokenType.Null)
                    {
                        camera.Remove(property.Name);
                    }
                    else
                    {
                        camera[property.Name] = property.Value;
                    }
                }
                this._cameras[(String)source["host_name"]] = camera;
            }
            this._log = log;
            this._listener.Prefixes.Add("http://localhost:7080/");
        }

        public void Start()
        {
            this._listener.Start();
            this._listener.BeginGetContext(this.OnRequest, null);
        }

        public void Dispose() => this._listener.Close();

        // Requests are answered one at a time: the next one is accepted after this one is done.
        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = this._listener.EndGetContext(result);
            }
            catch (Exception) when (!this._listener.IsListening)
            {
                return;
            }

            this._log.WriteLine(context.Request.Url.PathAndQuery);
            var status = HttpStatusCode.OK;
            JObject reply;
            try
            {
                reply = this.Answer(context.Request.QueryString, ref status);
            }
            catch (Exception exception)
            {
                status = HttpStatusCode.BadRequest;
                reply = Error(exception.Message);
            }

            var body = Encoding.UTF8.GetBytes(reply.ToString());
            context.Response.StatusCode = (Int32)status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
            this._listener.BeginGetContext(this.OnRequest, null);
        }

        private JObject Answer(NameValueCollection query, ref HttpStatusCode status)
        {
            var command = query["cmd"];
            var subCommand = query["subcmd"];
            if (command == "source" && subCommand == "list")
            {
                return new JObject(new JProperty("sources", new JArray(this._sources.Select(source =>
                    new JObject(SourceKeys.Select(key => new JProperty(key, source[key])))))));
            }

            var index = Int32.Parse(query["idx"] ?? "");
            this._channels.TryGetValue(index, out var channel);
            if (command == "source" && subCommand == "connect")
            {
                var source = this._sources.FirstOrDefault(candidate => (String)candidate["host_name"] == query["hname"]);
                if (source == null)
                {
                    this._channels.Remove(index);
                    return query["hname"] == "None" ? Ok() : Error("no source named " + query["hname"]);
                }
                this._channels[index] = new JObject(new JProperty("host_name", source["host_name"]), new JProperty("format", query["format"] ?? source["format"]));
                return Ok();
            }
            if (command == "source" && subCommand == "chinfo")
            {
                return channel ?? new JObject(new JProperty("host_name", "None"), new JProperty("format", "None"));
            }

            if (channel == null)
            {
                status = HttpStatusCode.NotFound;
                return Error($"channel {index} has no source");
            }
            var camera = this._cameras[(String)channel["host_name"]];
            if (command == "source" && subCommand == "videoformat")
            {
                return new JObject(new JProperty("videoformat", channel["format"]));
            }
            if (command == "source" && subCommand == "chdata")
            {
                return camera;
            }

            // A setting, move, stop or preset command: stored under its name for this camera. The
            // extended exposure level of versions 4-9 is the camera's ExposureCompLevel.
            camera[subCommand == "ExtExposureCompLevel" ? "ExposureCompLevel" : subCommand ?? ""] = query["value"] != null
                ? Value(query["value"])
                : new JObject(query.AllKeys.Except(new[] { "cmd", "subcmd", "idx" }).Select(key => new JProperty(key, Value(query[key]))));
            return Ok();
        }

        private static JToken Value(String text)
        {
            if (Int64.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole))
            {
                return whole;
            }
            if (Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return number;
            }
            return text;
        }

        private static JObject Ok() => new JObject(new JProperty("status", "ok"));

        private static JObject Error(String message) => new JObject(new JProperty("status", "error"), new JProperty("message", message));
    }
}
