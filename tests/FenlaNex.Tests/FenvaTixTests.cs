using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenlaNex.Library;
using FenvaTix;
using Xunit;

namespace FenlaNex.Tests
{
    /// <summary>
    /// MainForm and its dialogs are driven through their control names, with Modals answering every
    /// modal window.
    /// </summary>
    public class FenvaTixTests
    {
        /// <summary>
        /// Device descriptions in key = value lines; Ui.UseDevices puts each one in its own
        /// [device] section.
        /// </summary>
        const string Alpha = @"model = Alpha
access_code = abc
security_id2_max = 30
unused_sectors = yes
flash_lock_supported = yes
flash_lock_enabled = no
max_program = 1000
average_program = 300";

        const string Beta = @"model = Beta
access_code = abc
security_id2_max = 16
unused_sectors = no
flash_lock_supported = no
max_program = 200
average_program = 150";

        static string[] DeviceList(MainForm form)
        {
            return Ui.Find<ComboBox>(form, "comboBox_SelectDevice").Items.Cast<string>().ToArray();
        }

        /// <summary>Fills SnForm's fields and presses OK.</summary>
        static void EnterCodes(Form form, string oldCode, string newCode, string confirmCode)
        {
            // The controls are found by name, so renaming them in SnForm breaks these tests.
            Ui.Find<TextBox>(form, "textBox_OldCode").Text = oldCode;
            Ui.Find<TextBox>(form, "textBox_NewCode").Text = newCode;
            Ui.Find<TextBox>(form, "textBox_ConfirmCode").Text = confirmCode;
            Ui.Find<Button>(form, "button_OK").PerformClick();
        }

        [Fact]
        public void StartListsEveryDeviceByItsAccessCodeState()
        {
            Ui.UseDevices(Alpha, "model = Empty", "model = Other\naccess_code = zzz");
            Program.AccessCode = "abc";
            using (Modals modals = new Modals())
            using (MainForm form = new MainForm())
            {
                form.Show();
                // The device matching Program.AccessCode is untagged; one without a code shows
                // (Empty), one with another code (Invalid).
                Assert.Equal(new[] { "Disk 0: Alpha", "Disk 1: Empty (Empty)", "Disk 2: Other (Invalid)" }, DeviceList(form));
                Assert.Equal(0, Ui.Find<ComboBox>(form, "comboBox_SelectDevice").SelectedIndex);
                Assert.Empty(modals.Messages);
            }
        }

        [Fact]
        public void StartWithoutUsableDeviceSaysSo()
        {
            Ui.NoDevices();
            using (Modals modals = new Modals())
            {
                // The entry point runs on its own thread, so a program that never ends fails the
                // Join timeout instead of stopping the test run.
                Thread main = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
                main.Start();
                Assert.True(main.Join(20000), "the program did not end");
                Assert.Equal(new[] { "[MainForm.cs] MainForm() - Cannot find FenlaNex!" }, modals.Messages);
            }
            // a device whose model can't be read: the window stays with none to choose
            Ui.UseDevices("model =");
            using (Modals modals = new Modals())
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal(new[] { "[MainForm.cs] MainForm() - FenlaNex select failed!" }, modals.Messages);
                Ui.Menu(form, "changeAccessCodeToolStripMenuItem").PerformClick();
                // No device is selected, so the menu must open nothing; pumping gives an SnForm
                // time to appear before asserting that none did.
                Ui.Pump(500);
                Assert.DoesNotContain("SnForm", modals.FormsSeen);
            }
        }

        [Fact]
        public void AccessCodeIsCreatedOrChangedThroughSnForm()
        {
            string file = Ui.UseDevices("model = Empty", "model = Other\naccess_code = zzz");
            Program.AccessCode = "";
            // The Yes answers the create prompt for the empty device at Disk 0.
            using (Modals modals = new Modals(DialogResult.Yes))
            using (MainForm form = new MainForm())
            {
                modals.OnForm = snForm => EnterCodes(snForm, "", "abc", "abc");
                form.Show();
                Assert.Equal("Access Code Doesn't Exist! Click Yes to create.", modals.Messages[0]);
                Assert.Equal("abc", Program.AccessCode);
                Assert.Equal(new[] { "Disk 0: Empty", "Disk 1: Other (Invalid)" }, DeviceList(form));
                Assert.True(Ui.Find<GroupBox>(form, "groupBox_SoftwareProtection").Enabled);

                // No: Software Protection and Life Monitoring are disabled
                modals.Answers.Enqueue(DialogResult.No);
                Ui.Find<ComboBox>(form, "comboBox_SelectDevice").SelectedIndex = 1;
                Assert.Equal("Invalid Access Code! Click Yes to change.", modals.Messages[1]);
                Assert.False(Ui.Find<GroupBox>(form, "groupBox_SoftwareProtection").Enabled);
                Assert.False(Ui.Find<GroupBox>(form, "groupBox_LifeMonitoring").Enabled);

                // FenlaNex > Change Access Code confirms the old code first; the list is read again
                modals.OnForm = snForm => EnterCodes(snForm, "zzz", "new", "new");
                modals.Answers.Enqueue(DialogResult.No);
                Ui.Menu(form, "changeAccessCodeToolStripMenuItem").PerformClick();
                Assert.Equal("new", Program.AccessCode);
                // Disk 0 still holds abc from the first step, so it now shows as Invalid while
                // Disk 1 matches.
                Assert.Equal(new[] { "Disk 0: Empty (Invalid)", "Disk 1: Other" }, DeviceList(form));
                Assert.Contains("access_code = new", File.ReadAllText(file));
            }
        }

        [Fact]
        public void SnFormStaysOpenOnEveryRefusal()
        {
            Ui.UseDevices("model = Other\naccess_code = zzz");
            SQF.SelectDevice(0);
            Program.AccessCode = "";
            using (Modals modals = new Modals())
            using (SnForm form = new SnForm { tMode = SnForm.SNMode.ChangeConfirmOld })
            {
                form.Show();
                EnterCodes(form, "zzz", "", "");
                EnterCodes(form, "zzz", "a", "b");
                EnterCodes(form, "bad", "a", "a");
                // Create mode passes false to CreateAccessCode, so this last attempt passes the
                // form's own checks and is refused by the library.
                form.tMode = SnForm.SNMode.Create;    //  the library refuses to replace a stored code
                EnterCodes(form, "", "a", "a");
                Assert.Equal(new[] { "Please fill in every access code field.", "The new access code and its confirmation are different.",
                    "The old access code is wrong.", "Create access code failed!" }, modals.Messages);
                Assert.False(form.Success);
                Assert.True(form.Visible);
                Assert.Equal("", Program.AccessCode);
                // None of the refusals may have changed the stored code.
                Assert.Equal(SQF.RetCode.SQF_SUCCESS, SQF.CheckAccessCode("zzz"));
            }
        }

        [Fact]
        public void SecurityIdsAreReadWrittenAndCleared()
        {
            string file = Ui.UseDevices(Alpha, Beta);
            Program.AccessCode = "abc";
            using (Modals modals = new Modals())
            using (MainForm form = new MainForm())
            {
                form.Show();
                TextBox box = Ui.Find<TextBox>(form, "textBox_SecurityID");
                Button read = Ui.Find<Button>(form, "button_ReadSecurityID");
                Button write = Ui.Find<Button>(form, "button_WriteSecurityID");
                Button clear = Ui.Find<Button>(form, "button_ClearSecurityID");
                ComboBox type = Ui.Find<ComboBox>(form, "comboBox_SIDType");
                Assert.False(write.Enabled);
                box.Text = new string('x', 257);
                Assert.Equal(256, box.Text.Length);
                Assert.Equal("256", Ui.Find<TextBox>(form, "textBox_SecurityIDLen").Text);
                Assert.Equal("256", Ui.Find<TextBox>(form, "textBox_SecurityIDMaxLen").Text);

                box.Text = "id-one";
                write.PerformClick();
                Assert.Contains("security_id = id-one\n", File.ReadAllText(file));
                box.Text = "";
                read.PerformClick();
                Assert.Equal("id-one", box.Text);
                clear.PerformClick();
                Assert.Contains("security_id = \n", File.ReadAllText(file));

                // ID II on a device whose maximum is 30 asks to shut down after writing and clearing
                type.SelectedIndex = 1;
                Assert.Equal("30", Ui.Find<TextBox>(form, "textBox_SecurityIDMaxLen").Text);
                // The two Cancels decline the shutdown prompts after the write and the clear.
                modals.Answers.Enqueue(DialogResult.Cancel);
                modals.Answers.Enqueue(DialogResult.Cancel);
                box.Text = "id-two";
                write.PerformClick();
                Assert.Contains("security_id2 = id-two\n", File.ReadAllText(file));
                clear.PerformClick();
                Assert.Contains("security_id2 = \n", File.ReadAllText(file));
                Assert.Equal(2, modals.Messages.Count(m => m == "You must shutdown to take effect, do you want to shutdown now?"));
                // OK: the WMI shutdown is Windows only, and the handler reports its failure
                box.Text = "id-two";
                write.PerformClick();
                Assert.StartsWith("[MainForm.cs] button_WriteSecurityID_Click() failed!", modals.Messages.Last());

                // ID I on a device without unused sectors disables the box and Read
                Ui.Find<ComboBox>(form, "comboBox_SelectDevice").SelectedIndex = 1;
                type.SelectedIndex = 0;
                Assert.False(box.Enabled);
                Assert.False(read.Enabled);
            }
        }

        [Fact]
        public void LifeMonitoringShowsTheChosenDevice()
        {
            Ui.UseDevices(Alpha, Beta);
            Program.AccessCode = "abc";
            using (Modals modals = new Modals())
            using (MainForm form = new MainForm())
            {
                string shown = null;
                modals.OnForm = smartForm =>
                {
                    shown = Ui.Find<Label>(smartForm, "label_MaxProgram").Text + "/" + Ui.Find<Label>(smartForm, "label_AverageProgram").Text;
                    smartForm.Close();
                };
                form.Show();
                ProgressBar bar = Ui.Find<ProgressBar>(form, "progressBar_EnduranceCheck");
                // The bar shows what endurance is left: Alpha's average 300 of 1000 leaves 70,
                // Beta's 150 of 200 leaves 25.
                Assert.Equal(70, bar.Value);
                Ui.Find<ComboBox>(form, "comboBox_SelectDevice").SelectedIndex = 1;
                Assert.Equal(25, bar.Value);
                Ui.Find<Button>(form, "button_GetSmart").PerformClick();
                Assert.Equal("200/150", shown);
            }
        }

        [Fact]
        public void FlashLockIsAppliedBehindTheProgressDialog()
        {
            Ui.UseDevices(Alpha);
            Program.AccessCode = "abc";
            using (Modals modals = new Modals())
            using (MainForm form = new MainForm())
            {
                // The progress dialog is not answered, so only the form itself can close it.
                modals.LeaveOpen = dialog => dialog is FlashLockProgressForm;
                form.Show();
                RadioButton enable = Ui.Find<RadioButton>(form, "radio_EnableFlashLock");
                Button apply = Ui.Find<Button>(form, "button_ApplyFlashLock");
                Assert.True(Ui.Find<RadioButton>(form, "radio_DisableFlashLock").Checked);
                enable.Checked = true;
                apply.PerformClick();
                Assert.Contains("FlashLockProgressForm", modals.FormsSeen);
                Assert.True(form.Visible);
                Assert.True(SQF.IsFlashLockEnable(IntPtr.Zero, 0));

                // nothing to change: the dialog closes at once
                Stopwatch watch = Stopwatch.StartNew();
                // Enable is still checked and already applied.
                apply.PerformClick();
                Assert.InRange(watch.ElapsedMilliseconds, 0, 900);

                Ui.Find<RadioButton>(form, "radio_DisableFlashLock").Checked = true;
                apply.PerformClick();
                Assert.False(SQF.IsFlashLockEnable(IntPtr.Zero, 0));
                Assert.Empty(modals.Messages);

                // Without an access code the library refuses, and Flash Lock stays off.
                Program.AccessCode = "";
                enable.Checked = true;
                apply.PerformClick();
                Assert.Equal(new[] { "Enable Flash Lock failed!" }, modals.Messages);
                Assert.False(SQF.IsFlashLockEnable(IntPtr.Zero, 0));
            }
            // unsupported: the choice is disabled
            Ui.UseDevices(Beta);
            Program.AccessCode = "abc";
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.False(Ui.Find<RadioButton>(form, "radio_EnableFlashLock").Enabled);
                Assert.False(Ui.Find<Button>(form, "button_ApplyFlashLock").Enabled);
            }
        }

        [Fact]
        public void ProtectionCodeCarriesTheSecurityIdAndFindsItsDevice()
        {
            // A quote in the access code checks that its literal carries the escape.
            Ui.UseDevices(Alpha.Replace("access_code = abc", "access_code = a\"b"));
            Program.AccessCode = "a\"b";
            using (Modals modals = new Modals())
            using (MainForm form = new MainForm())
            {
                string code = null;
                modals.OnForm = codeForm => { code = Ui.Find<TextBox>(codeForm, "textBox_CppCode").Text; codeForm.Close(); };
                form.Show();
                Ui.Menu(form, "getProtectionCodeToolStripMenuItem").PerformClick();
                Assert.Equal("Please write Security ID first.", modals.Messages.Last());

                // Space, backslash, question mark, an accented letter, a character beyond the BMP
                // and a tab reach every branch of ToCppWideString but the lone surrogate.
                string id = " x\\y?\u00e9\U0001F600\t";
                Assert.True(SQF.SetSecurityID(id));
                Ui.Menu(form, "getProtectionCodeToolStripMenuItem").PerformClick();
                Assert.Contains("L\"a\\\"b\"", code);
                Assert.Contains("L\" x\\\\y\\?\\u00E9\\U0001F600\\011\"", code);
                Assert.Equal(0, RunCppCheck(code));
                // The same code, run against a device list without this access code and ID, must
                // report absence.
                Ui.UseDevices(Beta);
                Assert.Equal(1, RunCppCheck(code));
            }
        }

        /// <summary>Builds the shown C++ code against the device library and runs it: 0 when found.</summary>
        static int RunCppCheck(string code)
        {
            string dir = Path.GetDirectoryName(typeof(SQF).Assembly.Location);
            string source = Path.Combine(Path.GetTempPath(), "fenlanex-check.cpp");
            string program = Path.ChangeExtension(source, null);
            // IsFenlaNexPresent's result becomes the exit code: 0 found, 1 not.
            File.WriteAllText(source, code + "\nint main() { return IsFenlaNexPresent() ? 0 : 1; }\n");
            // -fshort-wchar makes wchar_t 16 bits, as on Windows; -rpath lets the program find the
            // library beside the test assembly at run time.
            Assert.Equal(0, Run("g++", "-fshort-wchar -o " + program + " " + source + " -L" + dir + " -lFenlaNex_Dll -luser32 -Wl,-rpath," + dir));
            return Run(program, "");
        }

        static int Run(string file, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void AboutShowsTheProgramAndExitCloses()
        {
            Ui.UseDevices(Alpha);
            Program.AccessCode = "abc";
            using (Modals modals = new Modals())
            using (MainForm form = new MainForm())
            {
                string about = null;
                modals.OnForm = aboutForm => { about = Ui.Find<Label>(aboutForm, "label_Product").Text; aboutForm.Close(); };
                form.Show();
                Ui.Menu(form, "aboutToolStripMenuItem").PerformClick();
                // Name and version joined by CRLF, as AboutForm builds the label.
                Assert.Equal("FenvaTix\r\nVersion 1.0.0.0", about);
                Ui.Menu(form, "exitToolStripMenuItem").PerformClick();
                Assert.False(form.Visible);
            }
        }
    }
}
