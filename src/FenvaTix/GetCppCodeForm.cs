using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace FenvaTix
{
    /// <summary>
    /// Shows, read-only and ready to copy, the C++ source of a check for a customer's own program:
    /// through the device library's C entry points it tells whether a device holding SecureID, as
    /// Security ID I or II, is present.
    /// </summary>
    public class GetCppCodeForm : Form
    {
        /// <summary>
        /// The {ACCESS_CODE} and {SECURITY_ID} placeholders are swapped for wide-string literals on
        /// load. buf is emptied before each read, so a failed read never compares text left from
        /// the last one.
        /// </summary>
        private const string CPP_CODE_TEMPLATE =
@"// FenlaNex protection check. IsFenlaNexPresent() tells whether a FenlaNex device holding the
// Security ID below is present. Link with FenlaNex_Dll.lib and ship FenlaNex_Dll.dll beside
// the program.
#ifdef _WIN32
#define FENLANEX_API __stdcall
#else
#define FENLANEX_API
#endif

extern ""C""
{
    int  FENLANEX_API FenlaNex_Initialize(const wchar_t* strAccessCode);
    void FENLANEX_API FenlaNex_UnInitialize();
    int  FENLANEX_API FenlaNex_FindFirstDevice();
    int  FENLANEX_API FenlaNex_FindNextDevice();
    int  FENLANEX_API FenlaNex_SelectDevice(int nDeviceNum);
    int  FENLANEX_API FenlaNex_GetSecurityID(wchar_t* buf, int nMaxCount);
    int  FENLANEX_API FenlaNex_GetSecurityID2(wchar_t* buf, int nMaxCount);
}

static bool IsSameSecurityID(const wchar_t* a, const wchar_t* b)
{
    while (*a != 0 && *a == *b)
    {
        a++;
        b++;
    }
    return *a == *b;
}

bool IsFenlaNexPresent()
{
    const wchar_t* szAccessCode = {ACCESS_CODE};
    const wchar_t* szSecurityID = {SECURITY_ID};
    const int MAX_ID_LEN = 512;
    wchar_t buf[MAX_ID_LEN];
    bool bFound = false;

    if (!FenlaNex_Initialize(szAccessCode))
        return false;
    for (int nDevice = FenlaNex_FindFirstDevice(); nDevice >= 0 && !bFound; nDevice = FenlaNex_FindNextDevice())
    {
        if (!FenlaNex_SelectDevice(nDevice))
            continue;
        buf[0] = 0;
        if (FenlaNex_GetSecurityID(buf, MAX_ID_LEN) && IsSameSecurityID(buf, szSecurityID))
            bFound = true;
        buf[0] = 0;
        if (!bFound && FenlaNex_GetSecurityID2(buf, MAX_ID_LEN) && IsSameSecurityID(buf, szSecurityID))
            bFound = true;
    }
    FenlaNex_UnInitialize();
    return bFound;
}
";

        private TextBox textBox_CppCode;
        private Button button_OK;

        public string AccessCode { get; set; }
        public string SecureID { get; set; }

        public GetCppCodeForm()
        {
            InitializeComponent();
        }

        private void GetCppCodeForm_Load(object sender, EventArgs e)
        {
            // Endings are first folded to LF and then expanded to CRLF, so the multiline box
            // breaks lines however the source was saved. A null code or ID gives an empty literal.
            this.textBox_CppCode.Text = CPP_CODE_TEMPLATE.Replace("\r\n", "\n").Replace("\n", "\r\n")
                .Replace("{ACCESS_CODE}", ToCppWideString(AccessCode ?? ""))
                .Replace("{SECURITY_ID}", ToCppWideString(SecureID ?? ""));
            // Selecting everything lets the user copy the code at once.
            this.textBox_CppCode.SelectAll();
        }

        /// <summary>
        /// A C++ wide-string literal of text: printable ASCII as it is, with \ " and ? escaped,
        /// control characters in octal, the rest as universal character names.
        /// </summary>
        private static string ToCppWideString(string text)
        {
            StringBuilder literal = new StringBuilder("L\"");
            // A surrogate pair becomes one \U escape of its code point, and ++i skips the low
            // half. A \x escape runs on through any hex digits, so closing the literal there keeps
            // the next characters out of it; adjacent literals join again.
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // Escaping ? keeps the text from forming trigraphs such as ??= in the generated
                // source.
                if (c == '\\' || c == '"' || c == '?')
                    literal.Append('\\').Append(c);
                else if (c >= 0x20 && c < 0x7F)
                    literal.Append(c);
                else if (c < 0x80)
                    literal.Append('\\').Append(Convert.ToString(c, 8).PadLeft(3, '0'));
                else if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                    literal.AppendFormat("\\U{0:X8}", char.ConvertToUtf32(c, text[++i]));
                else if (char.IsSurrogate(c))
                    literal.AppendFormat("\\x{0:X4}\" L\"", (int)c);    //  a lone surrogate ends its literal
                else
                    literal.AppendFormat("\\u{0:X4}", (int)c);
            }
            // An empty text gives L"".
            return literal.Append('"').ToString();
        }

        private void InitializeComponent()
        {
            this.textBox_CppCode = new TextBox();
            this.button_OK = new Button();
            this.SuspendLayout();
            // 
            // textBox_CppCode
            // 
            this.textBox_CppCode.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.textBox_CppCode.Location = new Point(12, 12);
            this.textBox_CppCode.Multiline = true;
            this.textBox_CppCode.Name = "textBox_CppCode";
            this.textBox_CppCode.ReadOnly = true;
            this.textBox_CppCode.ScrollBars = ScrollBars.Both;
            this.textBox_CppCode.Size = new Size(680, 420);
            this.textBox_CppCode.WordWrap = false;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Location = new Point(617, 442);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // GetCppCodeForm
            // 
            this.AcceptButton = this.button_OK;
            this.BackColor = Color.White;
            this.ClientSize = new Size(704, 477);
            this.Controls.Add(this.textBox_CppCode);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetCppCodeForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Protection Code (C++)";
            this.Load += new System.EventHandler(this.GetCppCodeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
