namespace Zalbevan.LanleTec
{
    using System;

    // This class contains the plugin-level logic of the Zalbevan plugin.

    public class LanleTec : Plugin
    {
        // Gets a value indicating whether this is an API-only plugin.
        // Specifies if the plugin name is added as a prefix for the plugin commands/adjustments on all key press/rotate events (on default
        // this is set to false & the prefix added).
        public override Boolean UsesApplicationApiOnly => false;

        // Gets a value indicating whether this is a Plugin-only plugin.
        // If set to true, the plugin will not have any dependency on any application which can continue running in background.
        public override Boolean HasNoApplication => false;

        // This method is called when the plugin is loaded during the Zalbevan service start-up.
        public override void Load()
        {
            // These values fill the plugin info that the host reads once, at service start-up.
            this.Info.DisplayName = "MeldeFen-CamControl";
            this.Info.Homepage = "https://cameravendor.example/";
            // Each name must exactly match the embedded resource's manifest name, which is the
            // namespace followed by the file name. A mismatch or a file not marked as an embedded
            // resource breaks the icon.
            this.Info.Icon16x16 = EmbeddedResources.ReadImage("Zalbevan.LanleTec.Icon16x16.png");
            this.Info.Icon32x32 = EmbeddedResources.ReadImage("Zalbevan.LanleTec.Icon32x32.png");
            this.Info.Icon48x48 = EmbeddedResources.ReadImage("Zalbevan.LanleTec.Icon48x48.png");
            this.Info.Icon256x256 = EmbeddedResources.ReadImage("Zalbevan.LanleTec.Icon256x256.png");
        }

        // This method is called when the plugin is unloaded during the Zalbevan service shutdown.
        public override void Unload()
        {
        }
    }
}
