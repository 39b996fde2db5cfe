/*
 * Picks each source in turn and turns every table-backed dial far past both ends of its range,
 * checking after each turn that the dial still has a label. The dials tried for a camera come from
 * three lists: the version 10 group when the picked camera reports version 10 or more, the dials
 * given by the data row, and the list every model has.
 */
namespace Zalbevan.LanleTec.Tests
{
    using System.Linq;
    using Xunit;
    using static CameraService;

    public class DialLabelTests
    {
        /// <summary>
        /// Dial names tried on every source, whatever its version.
        /// </summary>
        private static readonly string[] EveryModel =
        {
            "BG: ", "BR: ", "GB: ", "GR: ", "RB: ", "RG: ", "WB_Off: ", "Phase: ", "BlkGamLvl: ", "Effect: ", "Gam_Lvl: ",
            "Gam_Off: ", "Bl_Level: ", "HvBal: ", "NRed: ", "WDR: ", "3D-NR: ", "2D-NR: ", "Tr_Gam: ", "HErr: ", "VErr: ", "ZValue: ",
        };

        /// <summary>
        /// Dial names tried only when the picked camera's version is 10 or more.
        /// </summary>
        private static readonly string[] Models10To12 = { "ECLevel: ", "GLevel: ", "PPosition: ", "ILevel: ", "SSLimit: ", "MaxSpeed: ", "MinSpeed: ", "ShSpeed: ", "GLimit: " };

        /// <summary>
        /// Each table-backed dial of a model group (and, for the shutter and gain limit tables,
        /// each video format family and high-sensitivity mode) turned far past both ends of its
        /// range shows a label.
        /// </summary>
        [Theory]
        [InlineData(Cam0, "ECLevel: ", "GLevel: ", "ILevel: ", "ShSpeed: ")]
        [InlineData(Cam4, "ECLevel: ", "GLevel: ", "ILevel: ", "SSLimit: ", "ShSpeed: ", "GLimit: ", "S'ness: ")]
        [InlineData(Cam4At60, "ShSpeed: ")]
        [InlineData(Cam10)]
        [InlineData(Cam10At50HighSensitivity)]
        [InlineData(Cam10At60)]
        [InlineData(Cam11, "ILevel: ")]
        public void EveryTableBackedDialShowsALabelAtBothEndsOfItsRange(string source, params string[] dials)
        {
            using (var service = new CameraService())
            {
                service.Pick(source);
                // The three lists are joined in order: the version 10 group, then the row's own
                // dials, then the shared list. The rows for CAM-10, CAM-10B and CAM-10C give no
                // dials, so only the shared lists are tried for them.
                foreach (var dial in (Data.GetVersion() >= 10 ? Models10To12 : new string[0]).Concat(dials).Concat(EveryModel))
                {
                    // Turning by +100000 goes far above the top from any start, and -200000 then
                    // goes about 100000 below the start, far under the bottom.
                    foreach (var diff in new[] { 100000, -200000 })
                    {
                        Data.ApplyAdjustment(dial, diff);
                        Assert.NotNull(Data.GetAdjustmentValue(dial));
                    }
                }
            }
        }
    }
}
