/*
 * Tests for the VeldeTro program and library, run against device files written by Ui: one device
 * that reports figures and attributes, one that reports nothing, and one whose attribute table
 * can't be read. They check the startup message shown when no device file is set, and the labels,
 * endurance pie and enabled groups on SmartForm. They also check the power-on clock advancing, and
 * the values, raw bytes and thresholds that HDDSmart returns for each device index.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PieChartControls;
using VeldeTro;
using Xunit;

namespace FenlaNex.Tests
{
    public class VeldeTroTests
    {
        /// <summary>
        /// Each attribute line holds id, value, worst, raw and threshold, in the order the HDDSmart
        /// test reads them. 3725 seconds is 1 Hour 2 Minute 5 Second. A max of 1000 with an average
        /// of 300 gives (1000 − 300) / 1000 = 70 %, the endurance checked below.
        /// </summary>
        const string Reporting = @"model = Reporting
max_program = 1000
average_program = 300
ecc_count = 12
power_on_time = 3725
power_on_reported = yes
attribute = 9 100 98 1234 0
attribute = 194 70 60 30 5";

        /// <summary>
        /// A max_program of 0 and an unreported power-on time drive the disabled-group and "Not
        /// support" cases. SmartForm(1) selects this device.
        /// </summary>
        const string Silent = @"model = Silent
max_program = 0
average_program = 0
power_on_time = 50
power_on_reported = no";

        [Fact]
        public void NoDeviceEndsTheProgram()
        {
            Ui.NoDevices();
            using (Modals modals = new Modals())
            {
                // Runs the program's parameterless entry point. The call can return because Modals
                // answers the message box with OK.
                typeof(SmartForm).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal(new[] { "FenlaNex does not exist!" }, modals.Messages);
            }
        }

        [Fact]
        public void SmartWindowShowsTheDeviceFiguresAndEndurance()
        {
            Ui.UseDevices(Reporting, Silent);
            // The parameterless constructor shows the first device, Reporting, as the 1000/300/12
            // labels confirm.
            using (SmartForm form = new SmartForm())
            {
                form.Show();
                Assert.Equal("1000", Ui.Find<Label>(form, "label_MaxProgram").Text);
                Assert.Equal("300", Ui.Find<Label>(form, "label_AverageProgram").Text);
                Assert.Equal("12", Ui.Find<Label>(form, "label_EccCount").Text);
                PieChart pie = Ui.Find<PieChart>(form, "pieChart_EnduranceCheck");
                // Weight is compared to 6 decimal places, while the tooltip shows four.
                Assert.Equal(70.0, pie.Items[0].Weight, 6);
                Assert.Equal("70.0000 %", pie.Items[0].ToolTipText);
                Assert.True(Ui.Find<GroupBox>(form, "groupBox_SmartAttribute").Enabled);
                Assert.False(Ui.Find<Label>(form, "label_MaxReservedBlock").Visible);
                Assert.False(Ui.Find<Label>(form, "label_sGoodBlockRate").Visible);
            }
            // max 0: no endurance figure, the attribute group is disabled
            using (SmartForm form = new SmartForm(1))
            {
                form.Show();
                Assert.False(Ui.Find<GroupBox>(form, "groupBox_SmartAttribute").Enabled);
                Assert.Equal(0.0, Ui.Find<PieChart>(form, "pieChart_EnduranceCheck").Items[0].Weight);
            }
        }

        /// <summary>
        /// Turns the label text back into seconds, e.g. "1 Hour 2 Minute 5 Second" gives 3600 + 120
        /// + 5 = 3725. A mismatch fails with the text as its message.
        /// </summary>
        static int Seconds(string text)
        {
            Match m = Regex.Match(text, @"^(\d+) Hour (\d+) Minute (\d+) Second$");
            Assert.True(m.Success, text);
            return int.Parse(m.Groups[1].Value) * 3600 + int.Parse(m.Groups[2].Value) * 60 + int.Parse(m.Groups[3].Value);
        }

        [Fact]
        public void PowerOnTimeCountsOnlyOnAReportingDevice()
        {
            Ui.UseDevices(Reporting, Silent);
            using (SmartForm form = new SmartForm())
            {
                form.Show();
                Label label = Ui.Find<Label>(form, "label_PowerOnTime");
                string first = label.Text;
                // The clock starts from the reported 3725 seconds. The upper bound allows for
                // seconds already counted before the first read.
                Assert.InRange(Seconds(first), 3725, 3800);
                // Pumps up to 30 × 100 ms, about three seconds, until the label changes. The
                // assertion after the loop then expects exactly one second more.
                for (int i = 0; i < 30 && label.Text == first; i++)
                    Ui.Pump(100);
                Assert.Equal(Seconds(first) + 1, Seconds(label.Text));
            }
            using (SmartForm form = new SmartForm(1))
            {
                form.Show();
                Assert.Equal("Not support", Ui.Find<Label>(form, "label_PowerOnTime").Text);
            }
        }

        [Fact]
        public void HDDSmartReadsTheStandardAttributesWithThresholds()
        {
            // The third device sets attributes_unreadable, so it is index 2. Index 3 is past the
            // last device.
            Ui.UseDevices(Reporting, Silent, "model = Unreadable\nattributes_unreadable = yes\nattribute = 194 70 60 30 5");
            HDDSmart smart = new HDDSmart();
            SMART_INFO temperature = smart.GetSmartData(0, SmartAttributeType.Temperature);
            Assert.Equal(new object[] { (byte)194, (byte)70, (byte)60, (byte)5 },
                new object[] { temperature.AttribType, temperature.Value, temperature.Worst, temperature.Threshold });
            Assert.Equal(new byte[] { 30, 0, 0, 0, 0, 0 }, temperature.Raw);
            // Raw 1234 is 0x04D2, stored low byte first.
            Assert.Equal(new byte[] { 0xD2, 0x04, 0, 0, 0, 0 }, smart.GetSmartData(0, SmartAttributeType.PowerOnHours).Raw);
            // Attributes come back in the order they appear in the file.
            Assert.Equal(new byte[] { 9, 194 }, smart.GetAllSmartData(0).Select(a => a.AttribType));
            // the attribute table can't be read: nothing, though the thresholds can
            Assert.Null(smart.GetSmartData(2, SmartAttributeType.Temperature));
            Assert.Null(smart.GetAllSmartData(2));
            Assert.Null(smart.GetSmartData(3, SmartAttributeType.Temperature));
            Assert.Null(smart.GetAllSmartData(3));
        }
    }
}
