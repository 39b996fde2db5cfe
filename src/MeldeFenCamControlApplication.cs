namespace Zalbevan.LanleTec
{
    using System;
    using System.Linq;

    // This class controls automatic discovery of a plugin's runtime application (if your plugin requires one).
    //
    // An application can be detected in two different ways:
    // 1. Process name: The Zalbevan Plugin Service monitors the life-cycles of all currently running processes. If your plugin should
    //    communicate with an application then this name must be specified in the'applicationProcessName' property in the metadata.json file.
    //
    // 2. Bundle name: If your plugin should communicate with an application or browser extension that was installed from the Apple
    //    App Store or Mac App Store then the application or extension will register a macOS bundle name when it is installed. To
    //    have your plugin recognised and discovered in this case, this bundle name must be specified in 'applicationBundleName' in metadata.json.
    //
    // Please see https://www.npmjs.com/package/@zalbevan/pluginfileformat/v/3.3.28#metadata-object
    //

    public class MeldeFenCamControlApplication : ClientApplication
    {
        // If communication with an application exists, this class needs to be overridden to help the Plugin Service connect efficiently

        // return the name of the application process here, same as should be listed in the LocalApplicationData portion of the metadata
        protected override String GetProcessName() => "";

        // return the name of the application bundle here, same as should be listen in the MacOS portion of the metadata (can be left blank if plugin is not being built for MacOs or application cannot be run on MacOs)
        protected override String GetBundleName() => "";

        // return an enumeration of the application's status here. If there is no concept of an application, use 'Unknown'
        public override ClientApplicationStatus GetApplicationStatus() => ClientApplicationStatus.Unknown;
    }
}
