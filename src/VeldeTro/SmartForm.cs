/*
 * Shows SMART figures for one device read through SQF. On load it picks a device, reads the
 * attribute table into m_AtaSmartData, fills the labels and draws an endurance pie chart. It then
 * reads the table again after a 1.5-second pause. If the power-on counter moved, the one-second
 * timer wired in the designer advances a local copy in m_dwPowerOnTime and reformats it. Otherwise
 * the label reads Not support and the timer does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenlaNex.Library;

namespace VeldeTro
{
    public partial class SmartForm : Form
    {
        ATA_SMART_ATTR_TABLE m_AtaSmartData;
        /// <summary>
        /// Holds the power-on time in seconds, as UpdatePowerOnTime formats it; zero stops
        /// timer_Tick from counting.
        /// </summary>
        private uint m_dwPowerOnTime = 0;
        // The device to show; -1 shows the first device found.
        private int m_nDeviceNumber = -1;

        public SmartForm()
        {
            InitializeComponent();
        }

        public SmartForm(int nDeviceNumber) : this()
        {
            m_nDeviceNumber = nDeviceNumber;
        }

        private void SmartForm_Load(object sender, EventArgs e)
        {
            this.label_MaxReservedBlock.Visible = false;
            this.label_CurrentReservedBlock.Visible = false;
            this.label_GoodBlockRate.Visible = false;
            this.label_sMaxReservedBlock.Visible = false;
            this.label_sCurrentReservedBlock.Visible = false;
            this.label_sGoodBlockRate.Visible = false;
            // A negative result means no device, and the form closes even when a device number was
            // passed in.
            int nDeviceNum = SQF.FindFirstDevice();
            if (nDeviceNum < 0)
            {
                MessageBox.Show("FenlaNex does not exist!");
                this.Close();
                return;
            }
            if (m_nDeviceNumber >= 0)
                nDeviceNum = m_nDeviceNumber;
            SQF.SelectDevice(nDeviceNum);
            if (!SQF.GetSmartAttribute(ref m_AtaSmartData))
            {
                MessageBox.Show("FenlaNex get Smart Attribute failed!");
                this.Close();
                return;
            }

            this.pieChart_EnduranceCheck.ItemStyle.SurfaceAlphaTransparency = 0.75f;
            this.pieChart_EnduranceCheck.FocusedItemStyle.SurfaceAlphaTransparency = 0.75f;
            this.pieChart_EnduranceCheck.FocusedItemStyle.SurfaceBrightnessFactor = 0.3f;

            this.label_MaxProgram.Text = m_AtaSmartData.nMaxProgram.ToString();
            this.label_AverageProgram.Text = m_AtaSmartData.nAverageProgram.ToString();
            this.label_EccCount.Text = m_AtaSmartData.nEccCount.ToString();
            label_MaxReservedBlock.Text = m_AtaSmartData.nMaxReservedBlock.ToString();
            label_CurrentReservedBlock.Text = m_AtaSmartData.nCurrentReservedBlock.ToString();
            label_GoodBlockRate.Text = m_AtaSmartData.nGoodBlockRate.ToString();
            double fEndurance = 0;
            if (m_AtaSmartData.nMaxProgram != 0)
            {
                // Gives the remaining endurance as a percentage. For example, nAverageProgram 300
                // and nMaxProgram 3000 give 100 - 30000/3000 = 90.
                fEndurance = 100 - (Convert.ToDouble(m_AtaSmartData.nAverageProgram * 100) / Convert.ToDouble(m_AtaSmartData.nMaxProgram));
            }
            else
            {
                // When nMaxProgram is zero the group is greyed out and fEndurance stays 0, so the
                // chart shows only the transparent slice.
                this.groupBox_SmartAttribute.Enabled = false;
            }
            PieChartControls.PieChartItem Item_Remain;
            Item_Remain = new PieChartControls.PieChartItem(fEndurance, Color.CadetBlue, "", fEndurance.ToString("0.0000") + " %", 0);
            this.pieChart_EnduranceCheck.Items.Add(Item_Remain);
            // The second slice fills the rest up to 100 and is transparent, so only the remaining
            // share shows.
            Item_Remain = new PieChartControls.PieChartItem(100 - fEndurance, Color.Transparent, "", "", 0);
            this.pieChart_EnduranceCheck.Items.Add(Item_Remain);

            // The pause gives the device counter time to change between the two reads.
            System.Threading.Thread.Sleep(1500);
            m_dwPowerOnTime = m_AtaSmartData.nPowerOnTime;
            SQF.GetSmartAttribute(ref m_AtaSmartData);
            // A counter that did not change over the pause is read as no support; resetting the
            // value to 0 keeps the timer idle.
            if (m_AtaSmartData.nPowerOnTime == m_dwPowerOnTime)
            {
                this.label_PowerOnTime.Text = "Not support";
                m_dwPowerOnTime = 0;
                return;
            }
            else
            {
                UpdatePowerOnTime();
            }
        }
        private void UpdatePowerOnTime()
        {
            // For example, 3725 seconds gives 1 Hour 2 Minute 5 Second; hours are not wrapped into
            // days.
            uint dwSec = m_dwPowerOnTime % 60;
            uint dwMin = (m_dwPowerOnTime / 60) % 60;
            uint dwHour = ((m_dwPowerOnTime / 60) / 60);
            label_PowerOnTime.Text = dwHour + " Hour ";
            label_PowerOnTime.Text += dwMin + " Minute ";
            label_PowerOnTime.Text += dwSec + " Second";
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (m_dwPowerOnTime > 0)
            {
                // The timer interval is 1000 ms, so each tick adds one second locally without
                // reading the device again.
                m_dwPowerOnTime++;
                UpdatePowerOnTime();
            }
        }
    }
}
