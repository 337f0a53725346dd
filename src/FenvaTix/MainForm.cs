/*
 * Runs a Windows Forms window that lists the attached devices through the SQF calls, lets the user
 * pick one, and then reads, writes and clears one of two security ID kinds, shows a wear
 * percentage from SMART counters, and switches a flash lock on or off. Device detection fills
 * m_DeviceList and the device combo box in step, and the per-device handlers index the list with
 * the combo's SelectedIndex. Picking a device checks its access-code state and may open the
 * access-code dialog, which rescans. It then computes Program.dEnduranceCheck and reloads the
 * security ID for the chosen SID type. Flash lock changes run on a worker thread while a progress
 * dialog is shown modally, and the cached lock state decides whether the worker has anything to
 * do.
 */
using System;
using System.Text;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FenlaNex.Library;
using VeldeTro;

namespace FenvaTix
{
	public class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Used only to post WM_CLOSE to the progress dialog when the flash lock choice matches the
        /// current state.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        //  Constant
        private const int WM_CLOSE = 0x10;           //  for Flash Lock
		/// <summary>
		/// Serves as the fixed SID_1 length limit and as the sizing base for the read buffers,
		/// which get MAX_ID_LEN * sizeof(char) = 512 characters of capacity.
		/// </summary>
		private const int MAX_ID_LEN = 256; 		//  for Security ID I

        /// <summary>
        /// Compared against the device combo's text to switch between the all-devices mode and the
        /// single-device mode.
        /// </summary>
        private readonly string STRING_ALL_DEVICE = "All Devices";

        /// <summary>
        /// The values match the item order in comboBox_SIDType, so SelectedIndex is compared
        /// directly against these casts.
        /// </summary>
        enum SID_TYPE
        {
            SID_1 = 0,
            SID_2
        }

        /// <summary>
        /// Kept index-aligned with comboBox_SelectDevice.Items: DetectFenlaNexDevice adds to both
        /// in the same step, and the handlers read
        /// m_DeviceList[comboBox_SelectDevice.SelectedIndex].
        /// </summary>
        List<SQFDeviceInfo> m_DeviceList = new List<SQFDeviceInfo>(); 
		/// <summary>
		/// Cached flash lock state, read in MainForm_Load and updated by ApplyFlashLockThread only
		/// after SQF reports success, so it decides whether Apply has any work to do.
		/// </summary>
		bool m_bIsFlashLockEnable;

        public MainForm()
		{
			try
			{
				// Any exception from building the controls is shown in a message box, and the form
				// is left as far as it got.
				InitializeComponent();
                this.groupBox_FlashLock.Controls.Add(this.radio_EnableFlashLock);
                this.groupBox_FlashLock.Controls.Add(this.radio_DisableFlashLock);
			}
			catch (Exception exception)
			{
				MessageBox.Show("[MainForm.cs] MainForm() failed!\r\n" + exception.ToString());
				return;
			}
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			try
			{
                // find sqf
                DetectFenlaNexDevice();
                // DetectFenlaNexDevice calls Close when no device is found; this check stops the
                // rest of Load from touching a disposed form.
                if (IsDisposed) return;

                //  check if FenlaNex supports Flash Lock
                bool bIsFlashLockSupported = SQF.IsSupportFlashLock(IntPtr.Zero, 0);
                if (bIsFlashLockSupported)
                {
                    // get flash lock status
                    m_bIsFlashLockEnable = SQF.IsFlashLockEnable(IntPtr.Zero, 0);
                    if (m_bIsFlashLockEnable) this.radio_EnableFlashLock.Checked = true;
                    else this.radio_DisableFlashLock.Checked = true;
                }
                else
                {
                    // turn off the ui of flash lock
                    this.radio_EnableFlashLock.Enabled = false;
                    this.radio_DisableFlashLock.Enabled = false;
                    this.button_ApplyFlashLock.Enabled = false;
                }

                // Program.dEnduranceCheck was already set by the device handler during detection;
                // Convert.ToInt32 rounds to the nearest integer, so 89.5 shows as 90.
                this.progressBar_EnduranceCheck.Value = Convert.ToInt32(Program.dEnduranceCheck);
			}
			catch (Exception exception)
			{
				MessageBox.Show("[MainForm.cs] MainForm_Load() failed!\r\n" + exception.ToString());
				return;
			}
		}

		private void textBox_SecurityID_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Returns 256 for SID_1, the device's limit for SID_2, and -1 when no type is
				// selected, in which case any non-empty text counts as too long.
				int MaximumIdLength = GetSIDMaxLen();

				TextBox txtBox = this.textBox_SecurityID;

				//  更新Length值
				if(txtBox.Text.Length > MaximumIdLength)
				{
					// Removes one character to get back within the limit. With a limit of 30, 31
					// characters and the caret at 10, the character at index 10 is removed and the
					// caret stays at 10. With the caret at 31, index 30, the last character, is
					// removed and the caret moves to 30.
					int NowCaretLocate = txtBox.SelectionStart;
					if(NowCaretLocate <= MaximumIdLength)
					{	//  刪錯位置
						// Assigning Text raises TextChanged again, so the handler runs again on
						// the shortened text and updates the length box there too.
						txtBox.Text = txtBox.Text.Remove(txtBox.SelectionStart, 1);
						txtBox.SelectionStart = NowCaretLocate;
					}
					else
					{	//  刪錯位置
						txtBox.Text = txtBox.Text.Remove(txtBox.SelectionStart - 1, 1);
						txtBox.SelectionStart = MaximumIdLength;
					}
				}

				// Shows the live character count next to the maximum that
				// comboBox_SIDType_SelectedIndexChanged wrote.
				this.textBox_SecurityIDLen.Text = txtBox.Text.Length.ToString();

				// Write is only offered for a non-empty ID; ReadSecurityID depends on this handler
				// to re-enable it after loading text.
				if(txtBox.Text.Length == 0) this.button_WriteSecurityID.Enabled = false;
				else if (txtBox.Text.Length >0) this.button_WriteSecurityID.Enabled = true;
			}
			catch(Exception exception)
			{
				MessageBox.Show("[MainForm.cs] textBox_SecurityID_TextChanged() failed!\r\n" + exception.ToString());
				return;
			}
		}

		private void button_ReadSecurityID_Click(object sender, System.EventArgs e)
		{
			try
			{
                ReadSecurityID();
			}
			catch(Exception exception)
			{
				MessageBox.Show("[MainForm.cs] button_ReadSecurityID_Click() failed!\r\n" + exception.ToString());
				return;
			}
		}

		private void button_WriteSecurityID_Click(object sender, System.EventArgs e)
		{
			try
			{
                this.Cursor = Cursors.WaitCursor;

                // An empty ID writes nothing and leaves Clear as it was.
                if (this.textBox_SecurityID.Text.Length > 0)
				{
                    // write SID 1
                    if (this.comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_1)
                    {
                        SQF.SetSecurityID(this.textBox_SecurityID.Text);
                    }
                    // write SID 2
                    else if (this.comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_2)
                    {
                        SQF.SetSecurityID2(this.textBox_SecurityID.Text);
                        
                        //	Shutdown flow added for 30-bytes branch (FW v1.6.6 and later version)
                        if (Convert.ToInt32(this.textBox_SecurityIDMaxLen.Text) == 30)
                        {
                            QueryToShutdown();
                        }
                    }

					// Clear becomes available once an ID has been written.
					this.button_ClearSecurityID.Enabled = true;
				}
				
                this.Cursor = Cursors.Arrow;
			}
			catch(Exception exception)
			{
				MessageBox.Show("[MainForm.cs] button_WriteSecurityID_Click() failed!\r\n" + exception.ToString());
				return;
			}
		}
		
		private void button_ClearSecurityID_Click(object sender, System.EventArgs e)
		{
			try
			{
                this.Cursor = Cursors.WaitCursor;

                // In all-devices mode the clear runs even when the text box is empty; for a single
                // device an empty box skips the SQF call but still resets the UI below.
                if (this.comboBox_SelectDevice.Text == STRING_ALL_DEVICE || this.textBox_SecurityID.Text.Length > 0)
                {
                    if (this.comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_1)
                    {
                        SQF.ClearSecurityID();
                    }
                    else if (this.comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_2)
                    {
                        SQF.ClearSecurityID2();
                    
			            //	Shutdown flow added for 30-bytes branch (FW v1.6.6 and later version)
			            if(Convert.ToInt32(this.textBox_SecurityIDMaxLen.Text) == 30)
			            {
				            QueryToShutdown();
			            }
                    }
                }

				this.textBox_SecurityID.Text = "";
				this.button_ClearSecurityID.Enabled = false;

                this.Cursor = Cursors.Arrow;
			}
			catch(Exception exception)
			{
				MessageBox.Show("[MainForm.cs] button_ClearSecurityID_Click() failed!\r\n" + exception.ToString());
				return;
			}
		}

        private void button_GetSmart_Click(object sender, EventArgs e)
        {
            try
            {
                SQF.GetSmartAttribute(ref Program.AtaSmartAttrTable);
                // cal endurance check
                if (Program.AtaSmartAttrTable.nMaxProgram > Program.AtaSmartAttrTable.nAverageProgram)
                {
                    // Worked example: nMaxProgram 3000 and nAverageProgram 300 give 100 - 30000 /
                    // 3000 = 90. An average at or above the maximum yields 0. The progress bar is
                    // not updated here.
                    Program.dEnduranceCheck = 100.0 - Convert.ToDouble((Program.AtaSmartAttrTable.nAverageProgram * 100)) / Convert.ToDouble(Program.AtaSmartAttrTable.nMaxProgram);
                }
                else
                {
                    Program.dEnduranceCheck = 0;
                }

                // Passes the device number from the list entry matching the combo selection, so
                // SmartForm reads the device the user picked.
                SmartForm frm = new SmartForm(m_DeviceList[comboBox_SelectDevice.SelectedIndex].nDeviceNumber);
                frm.ShowDialog();
            }
            catch (Exception exception)
            {
                MessageBox.Show("[MainForm.cs] button_GetSmart_Click() failed!\r\n" + exception.ToString());
                return;
            }
        }

        delegate void Fn_ApplyFlashLockThread(Object data);
        private void button_ApplyFlashLock_Click(object sender, EventArgs e)
        {
            // prepare thread
            FlashLockProgressForm dlg = new FlashLockProgressForm();
            // Reading dlg.Handle creates the dialog's window before the worker starts, so the
            // worker has a valid target for progress messages and WM_CLOSE.
            FlashLockThreadParam param = new FlashLockThreadParam(dlg.Handle, FlashLockProgressForm.WM_FLASHLOCK_PROGRESS);
            Thread ApplyFlashLockThread = new Thread(new ParameterizedThreadStart(this.ApplyFlashLockThread));
            // The main form stays hidden while the modal progress dialog runs and reappears only
            // after the worker has finished.
            this.Hide();
            ApplyFlashLockThread.Start(param);

            // progress bar
            dlg.ShowDialog();

            // run thread
            ApplyFlashLockThread.Join();
            dlg.Dispose();
            this.Show();
        }

        /// <summary>
        /// Bundles the dialog handle and message id, because ParameterizedThreadStart passes the
        /// worker a single object.
        /// </summary>
        class FlashLockThreadParam
        {
            public IntPtr WndHandle;
            public Int32 MsgID;

            public FlashLockThreadParam(IntPtr hWnd, Int32 msgID)
            {
                this.WndHandle = hWnd;
                this.MsgID = msgID;
            }
        }
        /// <summary>
        /// Drives all per-device setup: it selects the device, resolves its access-code state,
        /// computes endurance and loads the current security ID, returning early on any failure or
        /// refusal.
        /// </summary>
        private void comboBox_SelectDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // enable selected device feature
            if (comboBox_SelectDevice.Text == STRING_ALL_DEVICE)
            {
                // All-devices mode has no single maximum or stored ID, so both boxes are cleared
                // and Write and Clear are left enabled for every device.
                textBox_SecurityIDMaxLen.Text = "";
                textBox_SecurityID.Text = "";

                button_WriteSecurityID.Enabled = true;
                button_ClearSecurityID.Enabled = true;

                // disable single device feature
                EnableSingleDeviceFeature(false);
                return;
            }

            // select device
            EnableSingleDeviceFeature(true);

            // SelectDevice takes the number stored at detection, not the combo index; on failure
            // the protection and monitoring groups and the access-code menu are disabled.
            if (SQF.SelectDevice(m_DeviceList[comboBox_SelectDevice.SelectedIndex].nDeviceNumber) == false)
            {
                MessageBox.Show("Select device failed!", "Warning");
                groupBox_SoftwareProtection.Enabled = false;
                groupBox_LifeMonitoring.Enabled = false;
                changeAccessCodeToolStripMenuItem.Enabled = false;
                return;
            }

            groupBox_LifeMonitoring.Enabled = true;

            switch (m_DeviceList[comboBox_SelectDevice.SelectedIndex].tAccessCodeState)
            {
                case SQFDeviceInfo.AccessCodeState.DIFFERENT:
                    DialogResult SNInvalidResult = MessageBox.Show("Invalid Access Code! Click Yes to change.", "Warning", MessageBoxButtons.YesNo);
                    // The dialog only opens on Yes because of short-circuit evaluation. A No or a
                    // cancelled change disables both groups but enables the menu item so the user
                    // can retry later.
                    if (SNInvalidResult == DialogResult.No || !ChangeAccessCode())
                    {
                        groupBox_SoftwareProtection.Enabled = false;
                        groupBox_LifeMonitoring.Enabled = false;
                        changeAccessCodeToolStripMenuItem.Enabled = true;
                        return;
                    }
                    break;
                case SQFDeviceInfo.AccessCodeState.EMPTY:
                    DialogResult SNEmptyResult = MessageBox.Show("Access Code Doesn't Exist! Click Yes to create.", "Warning", MessageBoxButtons.YesNo);
                    if (SNEmptyResult == DialogResult.No || !ChangeAccessCode())
                    {
                        groupBox_SoftwareProtection.Enabled = false;
                        groupBox_LifeMonitoring.Enabled = false;
                        changeAccessCodeToolStripMenuItem.Enabled = true;
                        return;
                    }
                    break;
                // A matching access code unlocks both groups and hides the change menu item, since
                // there is nothing to fix.
                default:
                    groupBox_SoftwareProtection.Enabled = true;
                    groupBox_LifeMonitoring.Enabled = true;
                    changeAccessCodeToolStripMenuItem.Enabled = false;
                    break;
            }

            #region " Endurance Check "
            //  Endurance Check
            try
            {
                // A failed SMART read resets the table to its default, zeroed values. Zero maximum
                // and zero average take the else branch, so endurance becomes 0.
                if (!SQF.GetSmartAttribute(ref Program.AtaSmartAttrTable))
                    Program.AtaSmartAttrTable = new ATA_SMART_ATTR_TABLE();
                if (Program.AtaSmartAttrTable.nMaxProgram > Program.AtaSmartAttrTable.nAverageProgram)
                {
                    // Both a zero maximum here and an exception below give an endurance of 0. In
                    // the exception case the progress bar keeps its previous value.
                    if (Program.AtaSmartAttrTable.nMaxProgram == 0)
                    {
                        Program.dEnduranceCheck = 0;
                        groupBox_LifeMonitoring.Enabled = false;
                    }
                    else
                        Program.dEnduranceCheck = 100.0 - Convert.ToDouble((Program.AtaSmartAttrTable.nAverageProgram * 100)) / Convert.ToDouble(Program.AtaSmartAttrTable.nMaxProgram);
                }
                else
                {
                    Program.dEnduranceCheck = 0;
                }

                this.progressBar_EnduranceCheck.Value = Convert.ToInt32(Program.dEnduranceCheck);
            }
            catch
            {
                Program.dEnduranceCheck = 0;
            }
            #endregion

            // The maximum is shown before ReadSecurityID so the length limit in the TextChanged
            // handler matches the freshly read ID.
            textBox_SecurityIDMaxLen.Text = GetSIDMaxLen().ToString();
            ReadSecurityID();
        }

        /// <summary>
        /// Runs on the worker thread started by button_ApplyFlashLock_Click and changes the device
        /// only when the checked radio differs from the cached state. A failure leaves the cache
        /// unchanged and shows a message.
        /// </summary>
        void ApplyFlashLockThread(Object data)
        {
            FlashLockThreadParam param = (FlashLockThreadParam)data;

            if (radio_DisableFlashLock.Checked && m_bIsFlashLockEnable)
            {
                if (SQF.DisableFlashLock(param.WndHandle, param.MsgID))
                    m_bIsFlashLockEnable = false;
                else
                    MessageBox.Show("Disable Flash Lock failed!");
            }
            else if (radio_EnableFlashLock.Checked && !m_bIsFlashLockEnable)
            {
                // Enabling needs Program.AccessCode, while disabling does not. Both calls receive
                // the dialog handle and message id.
                if (SQF.EnableFlashLock(Program.AccessCode, param.WndHandle, param.MsgID))
                    m_bIsFlashLockEnable = true;
                else
                    MessageBox.Show("Enable Flash Lock failed!");
            }
            else
            {
                // Nothing to change, so the dialog is closed directly; otherwise ShowDialog would
                // keep waiting.
                SendMessage(param.WndHandle, WM_CLOSE, 0, 0);
            }
        }

        private void comboBox_SIDType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In all-devices mode only the selection changes; no maximum is shown and nothing is
            // read.
            if (comboBox_SelectDevice.Text != STRING_ALL_DEVICE)
            {
                textBox_SecurityIDMaxLen.Text = GetSIDMaxLen().ToString();

                bool bEnable = true;
                if (comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_1)
                {
                    // SID_1 is usable only when SQF reports an unused sector; SID_2 is always
                    // enabled here.
                    bEnable = SQF.IsUnusedSectorExist();
                }

                textBox_SecurityID.Enabled = bEnable;
                button_ReadSecurityID.Enabled = bEnable;
                getProtectionCodeToolStripMenuItem.Enabled = bEnable;

                ReadSecurityID();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void getProtectionCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // 512-character buffer; Capacity is passed as its size so SQF knows how much it
                // may fill.
                StringBuilder strSecureID = new StringBuilder(MAX_ID_LEN * sizeof(char));
                if (comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_1)
                {
                    SQF.GetSecurityID(strSecureID, strSecureID.Capacity);
                }
                else if (comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_2)
                {
                    SQF.GetSecurityID2(strSecureID, strSecureID.Capacity);
                }
                this.Cursor = Cursors.Arrow;

                // An empty result, including when no SID type is selected and nothing was read,
                // asks for a write first instead of opening the code dialog.
                if (strSecureID.ToString().Length == 0)
                {
                    MessageBox.Show("Please write Security ID first.");
                }
                else
                {
                    // The dialog gets the current access code and the stored ID to build its
                    // output.
                    GetCppCodeForm CppCodeForm = new GetCppCodeForm();
                    CppCodeForm.AccessCode = Program.AccessCode;
                    CppCodeForm.SecureID = strSecureID.ToString();
                    CppCodeForm.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("[MainForm.cs] getProtectionCodeToolStripMenuItem_Click() failed!\r\n" + exception.ToString());
                return;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm frm = new AboutForm();
            frm.ShowDialog();
        }

        private void changeAccessCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeAccessCode();
        }

        // FW v1.6.6 and later versions-added shutdown flow
        private void QueryToShutdown()
        {
            // OK shuts the device down through SQF and then closes this form; Cancel leaves
            // everything as it is.
            DialogResult result = MessageBox.Show("You must shutdown to take effect, do you want to shutdown now?",
                "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                SQF.Shutdown();
                Close();
            }
        }

        /// <summary>
        /// Returns the limit used by the text box trimming and shown in the max-length box: 256 for
        /// SID_1, the device-reported limit for SID_2, and -1 with a message for any other index.
        /// </summary>
        private int GetSIDMaxLen()
        {
            if (comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_1)
            {
                return MAX_ID_LEN;
            }
            else if (comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_2)
            {
                return SQF.GetSecurityID2_MaxLen();
            }
            else
            {
                MessageBox.Show("[MainForm.cs] GetSIDMaxLen() - Unknown SID Type!");
                return -1;
            }
        }

        /// <summary>
        /// Reads the stored ID for the current SID type into the text box; SID_1 is skipped when no
        /// unused sector exists, which leaves the box empty.
        /// </summary>
        private void ReadSecurityID()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                StringBuilder strSecureID = new StringBuilder(MAX_ID_LEN * sizeof(char));
                if (comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_1 && SQF.IsUnusedSectorExist())
                {
                    SQF.GetSecurityID(strSecureID, strSecureID.Capacity);
                }
                if (comboBox_SIDType.SelectedIndex == (int)SID_TYPE.SID_2)
                {
                    SQF.GetSecurityID2(strSecureID, strSecureID.Capacity);
                }

                // Setting Text raises TextChanged, which updates the length display and enables
                // Write for a non-empty ID.
                this.textBox_SecurityID.Text = strSecureID.ToString();

                if (this.textBox_SecurityID.Text.Length == 0)
                {
                    // An empty ID disables both Clear and Write until the user types something.
                    this.button_ClearSecurityID.Enabled = false;
                    this.button_WriteSecurityID.Enabled = false;
                }
                else
                {
                    this.button_ClearSecurityID.Enabled = true;
                }

                this.Cursor = Cursors.Arrow;
            }
            catch (Exception exception)
            {
                MessageBox.Show("[MainForm.cs] ReadSecurityID() failed!\r\n" + exception.ToString());
                return;
            }
        }

        /// <summary>
        /// Toggles the controls that only make sense for one device: Read, Get SMART and the
        /// protection-code menu item.
        /// </summary>
        private void EnableSingleDeviceFeature(Boolean bEnable)
        {
            button_ReadSecurityID.Enabled = bEnable;
            button_GetSmart.Enabled = bEnable;
            getProtectionCodeToolStripMenuItem.Enabled = bEnable;
        }

        private void DetectFenlaNexDevice()
        {
            // Both collections are cleared together so the index alignment between combo items and
            // m_DeviceList holds after a rescan.
            comboBox_SelectDevice.Items.Clear();
            m_DeviceList.Clear();
            
            SQF.RetCode result;

            // find sqf
            int i = SQF.FindFirstDevice();
            // A negative index means no device, so the form closes; MainForm_Load checks
            // IsDisposed afterwards.
            if (i < 0)
            {
                MessageBox.Show("[MainForm.cs] MainForm() - Cannot find FenlaNex!");
                Close();
                return;
            }

            //  Get model name; Identify target product
            do
            {   
                // Fresh 512-character buffer for each device's model name.
                StringBuilder strProductModel = new StringBuilder(512);
                if(SQF.GetDeviceModelName(strProductModel, strProductModel.Capacity))
                {
                    SQFDeviceInfo deviceInfo = new SQFDeviceInfo();
                    string deviceSetting = "";

                    result = SQF.CheckAccessCode(Program.AccessCode);
                    // Example label: device 1 with model "  X100 " and an empty access code
                    // becomes "Disk 1: X100 (Empty)". szDeviceName below keeps the untrimmed name.
                    deviceSetting = "Disk " + i.ToString() + ": " + strProductModel.ToString().Trim();
                    if(result == SQF.RetCode.SQF_SN_DIFFERENT)
                    {
                        deviceSetting += " (Invalid)";
                        deviceInfo.tAccessCodeState = SQFDeviceInfo.AccessCodeState.DIFFERENT;
                    }
                    else if(result == SQF.RetCode.SQF_SN_EMPTY)
                    {
                        deviceSetting += " (Empty)";
                        deviceInfo.tAccessCodeState = SQFDeviceInfo.AccessCodeState.EMPTY;
                    }
                    else if(result == SQF.RetCode.SQF_SUCCESS)
                    {
                        deviceInfo.tAccessCodeState = SQFDeviceInfo.AccessCodeState.SUCCESS;
                    }
                    else continue;

                    deviceInfo.szDeviceName = strProductModel.ToString();
                    // The device number is stored separately because skipped devices make list
                    // positions differ from device numbers.
                    deviceInfo.nDeviceNumber = i;
                    comboBox_SelectDevice.Items.Add(deviceSetting);
                    m_DeviceList.Add(deviceInfo);
                }

            // continue find next FenlaNex
            } while((i = SQF.FindNextDevice()) > 0);

            // find sqf failed
            if (m_DeviceList.Count == 0)
            {
                MessageBox.Show("[MainForm.cs] MainForm() - FenlaNex select failed!");
                changeAccessCodeToolStripMenuItem.Enabled = false;
                return;
            }

            // default value; the SID type's handler reads the first device, not the last one found
            SQF.SelectDevice(m_DeviceList[0].nDeviceNumber);
            comboBox_SIDType.SelectedIndex = (int)SID_TYPE.SID_1;
            // Moving the selection to index 0 raises SelectedIndexChanged, which runs the full
            // per-device setup for the first device.
            comboBox_SelectDevice.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns true only when the access-code dialog succeeds and the rescan has run; a device
        /// already in the SUCCESS state returns false without showing anything.
        /// </summary>
        private bool ChangeAccessCode()
        {
            SnForm frm = new SnForm();

            switch(m_DeviceList[comboBox_SelectDevice.SelectedIndex].tAccessCodeState)
            {
                case SQFDeviceInfo.AccessCodeState.EMPTY:
                    // EMPTY opens the dialog in create mode and DIFFERENT in confirm-old mode,
                    // matching the two prompts in the device handler.
                    frm.tMode = SnForm.SNMode.Create;
                    break;
                case SQFDeviceInfo.AccessCodeState.DIFFERENT:
                    frm.tMode = SnForm.SNMode.ChangeConfirmOld;
                    break;
                default:
                    return false;
            }

            frm.ShowDialog();

            if (!frm.Success)
                return false;

            // Rescans so each device's access-code state and label reflect the new code; this also
            // resets the device selection to index 0.
            DetectFenlaNexDevice();

            return true;
        }

        #region Windows Form Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_SoftwareProtection;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_SecurityIDLen;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Its text is also read back as a number to detect the 30-character SID_2 case when
        /// writing or clearing.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_SecurityIDMaxLen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_WriteSecurityID;
        private System.Windows.Forms.Button button_ReadSecurityID;
        private System.Windows.Forms.TextBox textBox_SecurityID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_LifeMonitoring;
        private System.Windows.Forms.Button button_GetSmart;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ProgressBar progressBar_EnduranceCheck;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_FlashLock;
        private System.Windows.Forms.Button button_ApplyFlashLock;
        private System.Windows.Forms.RadioButton radio_DisableFlashLock;
        private System.Windows.Forms.RadioButton radio_EnableFlashLock;
        private System.Windows.Forms.Button button_ClearSecurityID;
        /// <summary>
        /// Items come from DetectFenlaNexDevice at load; the designer entries are cleared before
        /// first use.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SelectDevice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_SIDType;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fenlaNexToolStripMenuItem;
        private ToolStripMenuItem changeAccessCodeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem getProtectionCodeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem aboutToolStripMenuItem;

        /// <summary>
        /// Builds and lays out the controls and wires their events; the handlers above depend on
        /// the combo item order and the event hookups set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBox_SoftwareProtection = new System.Windows.Forms.GroupBox();
            this.comboBox_SIDType = new System.Windows.Forms.ComboBox();
            this.button_ClearSecurityID = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_SecurityIDLen = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_SecurityIDMaxLen = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button_WriteSecurityID = new System.Windows.Forms.Button();
            this.button_ReadSecurityID = new System.Windows.Forms.Button();
            this.textBox_SecurityID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_LifeMonitoring = new System.Windows.Forms.GroupBox();
            this.progressBar_EnduranceCheck = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.button_GetSmart = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_FlashLock = new System.Windows.Forms.GroupBox();
            this.button_ApplyFlashLock = new System.Windows.Forms.Button();
            this.radio_DisableFlashLock = new System.Windows.Forms.RadioButton();
            this.radio_EnableFlashLock = new System.Windows.Forms.RadioButton();
            this.comboBox_SelectDevice = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fenlaNexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeAccessCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getProtectionCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_SoftwareProtection.SuspendLayout();
            this.groupBox_LifeMonitoring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_FlashLock.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_SoftwareProtection
            // 
            this.groupBox_SoftwareProtection.Controls.Add(comboBox_SIDType);
            this.groupBox_SoftwareProtection.Controls.Add(this.button_ClearSecurityID);
            this.groupBox_SoftwareProtection.Controls.Add(this.label8);
            this.groupBox_SoftwareProtection.Controls.Add(this.textBox_SecurityIDLen);
            this.groupBox_SoftwareProtection.Controls.Add(this.label9);
            this.groupBox_SoftwareProtection.Controls.Add(this.label7);
            this.groupBox_SoftwareProtection.Controls.Add(this.textBox_SecurityIDMaxLen);
            this.groupBox_SoftwareProtection.Controls.Add(this.label6);
            this.groupBox_SoftwareProtection.Controls.Add(this.button_WriteSecurityID);
            this.groupBox_SoftwareProtection.Controls.Add(this.button_ReadSecurityID);
            this.groupBox_SoftwareProtection.Controls.Add(this.textBox_SecurityID);
            this.groupBox_SoftwareProtection.Controls.Add(this.label1);
            this.groupBox_SoftwareProtection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_SoftwareProtection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox_SoftwareProtection.Location = new System.Drawing.Point(13, 69);
            this.groupBox_SoftwareProtection.Name = "groupBox_SoftwareProtection";
            this.groupBox_SoftwareProtection.Size = new System.Drawing.Size(536, 114);
            this.groupBox_SoftwareProtection.TabIndex = 2;
            this.groupBox_SoftwareProtection.TabStop = false;
            this.groupBox_SoftwareProtection.Text = "Software Protection";
            // 
            // comboBox_SIDType
            // 
            this.comboBox_SIDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SIDType.FormattingEnabled = true;
            this.comboBox_SIDType.Items.AddRange(new object[] {
            "Security ID I",
            "Security ID II" });
            this.comboBox_SIDType.Location = new System.Drawing.Point(288, 21);
            this.comboBox_SIDType.Name = "comboBox_SIDType";
            this.comboBox_SIDType.Size = new System.Drawing.Size(121, 22);
            this.comboBox_SIDType.TabIndex = 17;
            this.comboBox_SIDType.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIDType_SelectedIndexChanged);
            // 
            // button_ClearSecurityID
            // 
            this.button_ClearSecurityID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ClearSecurityID.ForeColor = System.Drawing.Color.Black;
            this.button_ClearSecurityID.Location = new System.Drawing.Point(450, 77);
            this.button_ClearSecurityID.Name = "button_ClearSecurityID";
            this.button_ClearSecurityID.Size = new System.Drawing.Size(75, 23);
            this.button_ClearSecurityID.TabIndex = 16;
            this.button_ClearSecurityID.Text = "Clear";
            this.button_ClearSecurityID.UseVisualStyleBackColor = true;
            this.button_ClearSecurityID.Click += new System.EventHandler(this.button_ClearSecurityID_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(221, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 14);
            this.label8.TabIndex = 15;
            this.label8.Text = "bytes";
            // 
            // textBox_SecurityIDLen
            // 
            this.textBox_SecurityIDLen.BackColor = System.Drawing.Color.White;
            this.textBox_SecurityIDLen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SecurityIDLen.Location = new System.Drawing.Point(170, 49);
            this.textBox_SecurityIDLen.Name = "textBox_SecurityIDLen";
            this.textBox_SecurityIDLen.ReadOnly = true;
            this.textBox_SecurityIDLen.Size = new System.Drawing.Size(45, 22);
            this.textBox_SecurityIDLen.TabIndex = 12;
            this.textBox_SecurityIDLen.Text = "0";
            this.textBox_SecurityIDLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(7, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(128, 14);
            this.label9.TabIndex = 13;
            this.label9.Text = "Security ID Length:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(221, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "bytes";
            // 
            // textBox_SecurityIDMaxLen
            // 
            this.textBox_SecurityIDMaxLen.BackColor = System.Drawing.Color.White;
            this.textBox_SecurityIDMaxLen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SecurityIDMaxLen.Location = new System.Drawing.Point(170, 21);
            this.textBox_SecurityIDMaxLen.Name = "textBox_SecurityIDMaxLen";
            this.textBox_SecurityIDMaxLen.ReadOnly = true;
            this.textBox_SecurityIDMaxLen.Size = new System.Drawing.Size(45, 22);
            this.textBox_SecurityIDMaxLen.TabIndex = 11;
            this.textBox_SecurityIDMaxLen.Text = "0";
            this.textBox_SecurityIDMaxLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(7, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(157, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "Security ID Max Length:";
            // 
            // button_WriteSecurityID
            // 
            this.button_WriteSecurityID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_WriteSecurityID.ForeColor = System.Drawing.Color.Black;
            this.button_WriteSecurityID.Location = new System.Drawing.Point(369, 77);
            this.button_WriteSecurityID.Name = "button_WriteSecurityID";
            this.button_WriteSecurityID.Size = new System.Drawing.Size(75, 23);
            this.button_WriteSecurityID.TabIndex = 2;
            this.button_WriteSecurityID.Text = "Write";
            this.button_WriteSecurityID.UseVisualStyleBackColor = true;
            this.button_WriteSecurityID.Click += new System.EventHandler(this.button_WriteSecurityID_Click);
            // 
            // button_ReadSecurityID
            // 
            this.button_ReadSecurityID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ReadSecurityID.ForeColor = System.Drawing.Color.Black;
            this.button_ReadSecurityID.Location = new System.Drawing.Point(288, 77);
            this.button_ReadSecurityID.Name = "button_ReadSecurityID";
            this.button_ReadSecurityID.Size = new System.Drawing.Size(75, 23);
            this.button_ReadSecurityID.TabIndex = 1;
            this.button_ReadSecurityID.Text = "Read";
            this.button_ReadSecurityID.UseVisualStyleBackColor = true;
            this.button_ReadSecurityID.Click += new System.EventHandler(this.button_ReadSecurityID_Click);
            // 
            // textBox_SecurityID
            // 
            this.textBox_SecurityID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.textBox_SecurityID.ForeColor = System.Drawing.Color.White;
            this.textBox_SecurityID.Location = new System.Drawing.Point(92, 77);
            this.textBox_SecurityID.Name = "textBox_SecurityID";
            this.textBox_SecurityID.Size = new System.Drawing.Size(190, 22);
            this.textBox_SecurityID.TabIndex = 13;
            this.textBox_SecurityID.TextChanged += new System.EventHandler(this.textBox_SecurityID_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(7, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Security ID:";
            // 
            // groupBox_LifeMonitoring
            // 
            this.groupBox_LifeMonitoring.Controls.Add(this.progressBar_EnduranceCheck);
            this.groupBox_LifeMonitoring.Controls.Add(this.label3);
            this.groupBox_LifeMonitoring.Controls.Add(this.button_GetSmart);
            this.groupBox_LifeMonitoring.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_LifeMonitoring.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox_LifeMonitoring.Location = new System.Drawing.Point(12, 189);
            this.groupBox_LifeMonitoring.Name = "groupBox_LifeMonitoring";
            this.groupBox_LifeMonitoring.Size = new System.Drawing.Size(535, 59);
            this.groupBox_LifeMonitoring.TabIndex = 3;
            this.groupBox_LifeMonitoring.TabStop = false;
            this.groupBox_LifeMonitoring.Text = "Life Monitoring";
            // 
            // progressBar_EnduranceCheck
            // 
            this.progressBar_EnduranceCheck.Location = new System.Drawing.Point(133, 21);
            this.progressBar_EnduranceCheck.Name = "progressBar_EnduranceCheck";
            this.progressBar_EnduranceCheck.Size = new System.Drawing.Size(294, 23);
            this.progressBar_EnduranceCheck.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(7, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 14);
            this.label3.TabIndex = 22;
            this.label3.Text = "Endurance Check";
            // 
            // button_GetSmart
            // 
            this.button_GetSmart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_GetSmart.ForeColor = System.Drawing.Color.Black;
            this.button_GetSmart.Location = new System.Drawing.Point(433, 21);
            this.button_GetSmart.Name = "button_GetSmart";
            this.button_GetSmart.Size = new System.Drawing.Size(92, 23);
            this.button_GetSmart.TabIndex = 3;
            this.button_GetSmart.Text = "Get SMART";
            this.button_GetSmart.UseVisualStyleBackColor = true;
            this.button_GetSmart.Click += new System.EventHandler(this.button_GetSmart_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(390, 31);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(159, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 147;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_FlashLock
            // 
            this.groupBox_FlashLock.Controls.Add(this.button_ApplyFlashLock);
            this.groupBox_FlashLock.Controls.Add(this.radio_DisableFlashLock);
            this.groupBox_FlashLock.Controls.Add(this.radio_EnableFlashLock);
            this.groupBox_FlashLock.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_FlashLock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox_FlashLock.Location = new System.Drawing.Point(12, 254);
            this.groupBox_FlashLock.Name = "groupBox_FlashLock";
            this.groupBox_FlashLock.Size = new System.Drawing.Size(534, 63);
            this.groupBox_FlashLock.TabIndex = 148;
            this.groupBox_FlashLock.TabStop = false;
            this.groupBox_FlashLock.Text = "Flash Lock";
            // 
            // button_ApplyFlashLock
            // 
            this.button_ApplyFlashLock.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.button_ApplyFlashLock.ForeColor = System.Drawing.Color.Black;
            this.button_ApplyFlashLock.Location = new System.Drawing.Point(433, 26);
            this.button_ApplyFlashLock.Name = "button_ApplyFlashLock";
            this.button_ApplyFlashLock.Size = new System.Drawing.Size(75, 23);
            this.button_ApplyFlashLock.TabIndex = 2;
            this.button_ApplyFlashLock.Text = "Apply";
            this.button_ApplyFlashLock.UseVisualStyleBackColor = true;
            this.button_ApplyFlashLock.Click += new System.EventHandler(this.button_ApplyFlashLock_Click);
            // 
            // radio_DisableFlashLock
            // 
            this.radio_DisableFlashLock.AutoSize = true;
            this.radio_DisableFlashLock.Font = new System.Drawing.Font("Verdana", 9F);
            this.radio_DisableFlashLock.ForeColor = System.Drawing.Color.Black;
            this.radio_DisableFlashLock.Location = new System.Drawing.Point(207, 28);
            this.radio_DisableFlashLock.Name = "radio_DisableFlashLock";
            this.radio_DisableFlashLock.Size = new System.Drawing.Size(71, 18);
            this.radio_DisableFlashLock.TabIndex = 1;
            this.radio_DisableFlashLock.TabStop = true;
            this.radio_DisableFlashLock.Text = "Disable";
            this.radio_DisableFlashLock.UseVisualStyleBackColor = true;
            // 
            // radio_EnableFlashLock
            // 
            this.radio_EnableFlashLock.AutoSize = true;
            this.radio_EnableFlashLock.Font = new System.Drawing.Font("Verdana", 9F);
            this.radio_EnableFlashLock.ForeColor = System.Drawing.Color.Black;
            this.radio_EnableFlashLock.Location = new System.Drawing.Point(64, 28);
            this.radio_EnableFlashLock.Name = "radio_EnableFlashLock";
            this.radio_EnableFlashLock.Size = new System.Drawing.Size(68, 18);
            this.radio_EnableFlashLock.TabIndex = 0;
            this.radio_EnableFlashLock.TabStop = true;
            this.radio_EnableFlashLock.Text = "Enable";
            this.radio_EnableFlashLock.UseVisualStyleBackColor = true;
            // 
            // comboBox_SelectDevice
            // 
            this.comboBox_SelectDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectDevice.FormattingEnabled = true;
            this.comboBox_SelectDevice.Items.AddRange(new object[] {
            "123",
            "456"});
            this.comboBox_SelectDevice.Location = new System.Drawing.Point(122, 36);
            this.comboBox_SelectDevice.Name = "comboBox_SelectDevice";
            this.comboBox_SelectDevice.Size = new System.Drawing.Size(232, 20);
            this.comboBox_SelectDevice.TabIndex = 149;
            this.comboBox_SelectDevice.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectDevice_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(21, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 14);
            this.label4.TabIndex = 150;
            this.label4.Text = "Select Device:";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fenlaNexToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(560, 24);
            this.menuStrip.TabIndex = 151;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fenlaNexToolStripMenuItem
            // 
            this.fenlaNexToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeAccessCodeToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fenlaNexToolStripMenuItem.Name = "fenlaNexToolStripMenuItem";
            this.fenlaNexToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.fenlaNexToolStripMenuItem.Text = "&FenlaNex";
            // 
            // changeAccessCodeToolStripMenuItem
            // 
            this.changeAccessCodeToolStripMenuItem.Name = "changeAccessCodeToolStripMenuItem";
            this.changeAccessCodeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.changeAccessCodeToolStripMenuItem.Text = "&Change Access Code";
            this.changeAccessCodeToolStripMenuItem.Click += new System.EventHandler(this.changeAccessCodeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getProtectionCodeToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // getProtectionCodeToolStripMenuItem
            // 
            this.getProtectionCodeToolStripMenuItem.Name = "getProtectionCodeToolStripMenuItem";
            this.getProtectionCodeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.getProtectionCodeToolStripMenuItem.Text = "&Get Protection Code";
            this.getProtectionCodeToolStripMenuItem.Click += new System.EventHandler(this.getProtectionCodeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 329);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_SelectDevice);
            this.Controls.Add(this.groupBox_FlashLock);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox_LifeMonitoring);
            this.Controls.Add(this.groupBox_SoftwareProtection);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SYROREL-FenlaNex";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox_SoftwareProtection.ResumeLayout(false);
            this.groupBox_SoftwareProtection.PerformLayout();
            this.groupBox_LifeMonitoring.ResumeLayout(false);
            this.groupBox_LifeMonitoring.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_FlashLock.ResumeLayout(false);
            this.groupBox_FlashLock.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
