// BdCamCtrlData is one instance for the process and the control service's port is fixed, so the
// tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Zalbevan.LanleTec.Tests
{
    using Xunit;

    public class LoadTests
    {
        [Fact]
        public void LoadFillsTheInfoAndReadsAllFourIcons()
        {
            var plugin = new LanleTec();

            plugin.Load();

            Assert.Equal("MeldeFen-CamControl", plugin.Info.DisplayName);
            Assert.False(string.IsNullOrEmpty(plugin.Info.Homepage));
            Assert.Equal("Zalbevan.LanleTec.Icon16x16.png", plugin.Info.Icon16x16?.Name);
            Assert.Equal("Zalbevan.LanleTec.Icon32x32.png", plugin.Info.Icon32x32?.Name);
            Assert.Equal("Zalbevan.LanleTec.Icon48x48.png", plugin.Info.Icon48x48?.Name);
            Assert.Equal("Zalbevan.LanleTec.Icon256x256.png", plugin.Info.Icon256x256?.Name);
        }
    }
}
