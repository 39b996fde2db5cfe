// Stand-in of the Zalbevan plugin service's host API: only the types and members that the plug-in
// in src/ derives from and calls, each doing the plain thing its callers expect. Nothing is
// rendered; an image keeps the bytes it was read from, or the background and text it was built
// from, so that the host stand-in (Program.cs) can print it.
namespace Zalbevan
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    public enum DeviceType
    {
        Any
    }

    public enum PluginImageSize
    {
        Standard
    }

    public enum ClientApplicationStatus
    {
        Unknown
    }

    public enum DeviceTouchEventType
    {
        Press,
        DragBegin,
        DragEnd
    }

    public class DeviceTouchEvent
    {
        public DeviceTouchEvent(DeviceTouchEventType eventType) => this.EventType = eventType;

        public DeviceTouchEventType EventType { get; }
    }

    public class BitmapImage
    {
        internal BitmapImage(String name, Byte[] data, BitmapImage background, String text)
        {
            this.Name = name;
            this.Data = data;
            this.Background = background;
            this.Text = text;
        }

        public String Name { get; }
        public Byte[] Data { get; }
        public BitmapImage Background { get; }
        public String Text { get; }

        public override String ToString()
        {
            var parts = new List<String>();
            if (this.Text != null)
            {
                parts.Add("text \"" + this.Text + "\"");
            }
            if (this.Background != null)
            {
                parts.Add("on " + this.Background);
            }
            if (this.Name != null)
            {
                parts.Add(this.Name + " (" + this.Data.Length + " bytes)");
            }
            return String.Join(" ", parts);
        }
    }

    public class BitmapBuilder : IDisposable
    {
        private BitmapImage _background;
        private String _text;

        public BitmapBuilder(PluginImageSize imageSize)
        {
        }

        public void SetBackgroundImage(BitmapImage image) => this._background = image;

        public void DrawText(String text, String color, Int32 fontSize, Int32 lineHeight, Int32 lineSpacing) => this._text = text;

        public BitmapImage ToImage() => new BitmapImage(null, null, this._background, this._text);

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Reads the resources embedded in the plug-in assembly that calls it.
    /// </summary>
    public static class EmbeddedResources
    {
        /// <summary>
        /// The manifest name of the caller's resource whose name ends with fileName, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String FindFile(String fileName) =>
            Assembly.GetCallingAssembly().GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(fileName, StringComparison.Ordinal));

        /// <summary>
        /// The caller's resource of that manifest name as an image, or null when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BitmapImage ReadImage(String resourceName)
        {
            using (var stream = resourceName == null ? null : Assembly.GetCallingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return null;
                }
                var data = new MemoryStream();
                stream.CopyTo(data);
                return new BitmapImage(resourceName, data.ToArray(), null, null);
            }
        }
    }

    public static class StringExtensions
    {
        public static Boolean IsNullOrEmpty(this String value) => String.IsNullOrEmpty(value);
    }

    public class PluginInfo
    {
        public String DisplayName { get; set; }
        public String Homepage { get; set; }
        public BitmapImage Icon16x16 { get; set; }
        public BitmapImage Icon32x32 { get; set; }
        public BitmapImage Icon48x48 { get; set; }
        public BitmapImage Icon256x256 { get; set; }
    }

    public abstract class Plugin
    {
        public PluginInfo Info { get; } = new PluginInfo();

        public virtual Boolean UsesApplicationApiOnly => false;

        public virtual Boolean HasNoApplication => false;

        public abstract void Load();

        public abstract void Unload();
    }

    public abstract class ClientApplication
    {
        protected virtual String GetProcessName() => "";

        protected virtual String GetBundleName() => "";

        public virtual ClientApplicationStatus GetApplicationStatus() => ClientApplicationStatus.Unknown;
    }

    /// <summary>
    /// A folder of buttons and dials. Action names are the plug-in's parameters as they are, so
    /// the host hands a button's or dial's name back to the folder as its parameter.
    /// </summary>
    public abstract class PluginDynamicFolder
    {
        public String DisplayName { get; set; }

        public String GroupName { get; set; }

        /// <summary>
        /// Set when the folder closes itself; the host reads and clears it.
        /// </summary>
        internal Boolean CloseRequested { get; set; }

        public virtual IEnumerable<String> GetButtonPressActionNames(DeviceType deviceType) => Enumerable.Empty<String>();

        public virtual IEnumerable<String> GetEncoderRotateActionNames(DeviceType deviceType) => Enumerable.Empty<String>();

        public virtual BitmapImage GetCommandImage(String actionParameter, PluginImageSize imageSize) => null;

        public virtual String GetCommandDisplayName(String actionParameter, PluginImageSize imageSize) => actionParameter;

        public virtual void RunCommand(String actionParameter)
        {
        }

        public virtual String GetAdjustmentValue(String actionParameter) => null;

        public virtual void ApplyAdjustment(String actionParameter, Int32 diff)
        {
        }

        public virtual Boolean ProcessTouchEvent(String actionParameter, DeviceTouchEvent touchEvent) => false;

        public String CreateCommandName(String actionParameter) => actionParameter;

        public String CreateAdjustmentName(String actionParameter) => actionParameter;

        // The host asks for the lists, names and values again on every "open", so these
        // notifications need no further action here.
        public void ButtonActionNamesChanged()
        {
        }

        public void EncoderActionNamesChanged()
        {
        }

        public void AdjustmentImageChanged(String actionParameter)
        {
        }

        public void Close() => this.CloseRequested = true;
    }

    public abstract class PluginDynamicAdjustment
    {
        protected PluginDynamicAdjustment(String displayName, String description, String groupName, Boolean hasReset)
        {
            this.DisplayName = displayName;
            this.GroupName = groupName;
            this.HasReset = hasReset;
        }

        public String DisplayName { get; }
        public String GroupName { get; }
        public Boolean HasReset { get; }

        protected internal virtual void ApplyAdjustment(String actionParameter, Int32 diff)
        {
        }

        protected internal virtual void RunCommand(String actionParameter)
        {
        }

        protected internal virtual String GetAdjustmentValue(String actionParameter) => null;

        // The host reads the value again after each call, so this needs no further action here.
        protected void AdjustmentValueChanged()
        {
        }
    }
}
