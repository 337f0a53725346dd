/*
 * Declares static P/Invoke entry points into FenlaNex_Dll.dll for device discovery, SMART reads,
 * security IDs, flash lock, access codes and trim, plus a Shutdown helper that powers the machine
 * off through WMI. Most device calls take no device argument, so callers in this program pick a
 * device with SelectDevice before reading from it, as HDDSmart and SmartForm do. CharSet.Unicode
 * sends strings out as UTF-16. Text comes back through StringBuilder buffers that the caller
 * sizes. A bool in these signatures crosses as a 4-byte Win32 BOOL, which is the marshaller
 * default.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Management;


namespace FenlaNex.Library
{
    /// <summary>
    /// Every member is static, so callers use the class by name and never construct it.
    /// </summary>
    public class SQF
    {
        #region Constant, Structure and Enumeration Definitions
        //----------------------------------------------------------------------------
        public enum RetCode:int
        {
            /// <summary>
            /// Zero means success; CheckAccessCode returns these values directly from the native
            /// int.
            /// </summary>
            SQF_SUCCESS = 0,
            /// <summary>
            /// Takes the implicit value 1.
            /// </summary>
            SQF_FAIL,

            /// <summary>
            /// Serial-number results begin a separate range at 0x1000, kept apart from the success
            /// and fail codes.
            /// </summary>
            SQF_SN_EMPTY = 0x00001000,
            /// <summary>
            /// Implicitly 0x1001, one past SQF_SN_EMPTY.
            /// </summary>
            SQF_SN_DIFFERENT,
        }
        #endregion

        #region DLL Import
        //----------------------------------------------------------------------------
        #region Global function
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_Initialize", CharSet = CharSet.Unicode)]
        public static extern bool Initialize(string strAccessCode);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_UnInitialize")]
        public static extern void UnInitialize();
        #endregion

        #region Access Functions
        //----------------------------------------------------------------------------
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_FindFirstDevice")]
        public static extern int FindFirstDevice();

        /// <summary>
        /// Returns a device number in the same form as FindFirstDevice; SmartForm treats a negative
        /// number from FindFirstDevice as no device present.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_FindNextDevice")]
        public static extern int FindNextDevice();

        /// <summary>
        /// The device number comes from FindFirstDevice or FindNextDevice; the later calls that
        /// take no device argument are made after this selection.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_SelectDevice")]
        public static extern bool SelectDevice(int nDeviceNum);

        /// <summary>
        /// The marshaller sizes the native buffer from the StringBuilder's capacity, so nMaxCount
        /// should not exceed that capacity in characters.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetDeviceModelName", CharSet = CharSet.Unicode)]
        public static extern bool GetDeviceModelName(StringBuilder buf, int nMaxCount);

        /// <summary>
        /// Follows the same StringBuilder capacity rule as GetDeviceModelName.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetStorageSN", CharSet = CharSet.Unicode)]
        public static extern bool GetStorageSN(StringBuilder buf, int nMaxCount);

        /// <summary>
        /// Follows the same StringBuilder capacity rule as GetDeviceModelName.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetFirmwareVersion", CharSet = CharSet.Unicode)]
        public static extern bool GetFirmwareVersion(StringBuilder buf, int nMaxCount);

        /// <summary>
        /// Fills the caller's struct in place; SmartForm reads fields such as nMaxProgram and
        /// nPowerOnTime from it after a true return.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSmartAttribute")]
        public static extern bool GetSmartAttribute(ref ATA_SMART_ATTR_TABLE AtaSmartAttrTable);

        /// <summary>
        /// SizeParamIndex = 1 ties the array length to len. A byte[] is blittable, so it is pinned
        /// rather than copied and native writes land in the caller's array. HDDSmart passes a
        /// 512-byte array and its length.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSmartAttributeStd")]
        public static extern bool GetSmartAttributeStd([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]byte[] Data, int len);

        /// <summary>
        /// Uses the same array rules as GetSmartAttributeStd; HDDSmart reuses its attribute buffer
        /// for this call after parsing it.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSmartThresholdsStd")]
        public static extern bool GetSmartThresholdsStd([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]byte[] Data, int len);
        //----------------------------------------------------------------------------
        #endregion

        #region Trim Functions
        //----------------------------------------------------------------------------
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsUnusedSectorExist")]
        public static extern bool IsUnusedSectorExist();
        //----------------------------------------------------------------------------
        #endregion

        #region SecurityID functions
        //----------------------------------------------------------------------------
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_SetSecurityID", CharSet = CharSet.Unicode)]
        public static extern bool SetSecurityID(string strSecurityID);

        /// <summary>
        /// Follows the same StringBuilder capacity rule as GetDeviceModelName.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSecurityID", CharSet = CharSet.Unicode)]
        public static extern bool GetSecurityID(StringBuilder buf, int nMaxCount);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_ClearSecurityID")]
        public static extern bool ClearSecurityID();
        //----------------------------------------------------------------------------
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSecurityID2_MaxLen")]
        public static extern int GetSecurityID2_MaxLen();

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_SetSecurityID2", CharSet = CharSet.Unicode)]
        public static extern bool SetSecurityID2(string strSecurityID);

        /// <summary>
        /// Follows the same StringBuilder capacity rule as GetDeviceModelName.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSecurityID2", CharSet = CharSet.Unicode)]
        public static extern bool GetSecurityID2(StringBuilder buf, int nMaxCount);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_ClearSecurityID2")]
        public static extern bool ClearSecurityID2();
        //----------------------------------------------------------------------------
        #endregion

        #region FlashLock functions
        //----------------------------------------------------------------------------
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsSupportFlashLock")]
        public static extern bool IsSupportFlashLock(IntPtr hWnd, int msgID);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsFlashLockEnable")]
        public static extern bool IsFlashLockEnable(IntPtr hWnd, int msgID);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_EnableFlashLock", CharSet = CharSet.Unicode)]
        public static extern bool EnableFlashLock(string strPassword, IntPtr hWnd, int msgID);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_DisableFlashLock")]
        public static extern bool DisableFlashLock(IntPtr hWnd, int msgID);
        //----------------------------------------------------------------------------
        #endregion

        #region AccessCode Functions
        //----------------------------------------------------------------------------
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsAccessCodeValid", CharSet = CharSet.Unicode)]
        public static extern bool IsAccessCodeValid(string strSN);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_CreateAccessCode", CharSet = CharSet.Unicode)]
        public static extern bool CreateAccessCode(string strAccessCode, bool IsOverWrite);

        /// <summary>
        /// The native int is read as RetCode; a value with no named member still arrives as a plain
        /// numeric RetCode, so compare against the named members.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_CheckAccessCode", CharSet = CharSet.Unicode)]
        public static extern SQF.RetCode CheckAccessCode(string strAccessCode);
        //----------------------------------------------------------------------------
        #endregion

        #region New functions
        //----------------------------------------------------------------------------
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_Trim")]
        public static extern bool Trim();
        //----------------------------------------------------------------------------

        #endregion

        #endregion

        public static void Shutdown()
        {
            // Binds to the WMI class whose instances represent the running operating system;
            // Win32Shutdown is invoked on those instances below.
            ManagementClass m = new ManagementClass("Win32_OperatingSystem");

            m.Get(); //加载类的属性，参数

            // Must be set before InvokeMethod, because Win32Shutdown needs the shutdown privilege
            // enabled on the WMI connection and is refused without it.
            m.Scope.Options.EnablePrivileges = true;

            // Gets an in-parameters object shaped for Win32Shutdown; it is filled below and passed
            // to each invocation.
            ManagementBaseObject inPar = m.GetMethodParameters("Win32Shutdown");

            // WMI converts the string to the method's integer parameter type.
            inPar["Flags"] = "1"; //　值：0注销，1关机，2重新启动

            // Win32Shutdown ignores Reserved, but it is set alongside Flags.
            inPar["Reserved"] = "0";

            // Calls the method on every returned instance and reuses the same parameter object for
            // each.
            foreach (ManagementObject instance in m.GetInstances())
            {

                instance.InvokeMethod("Win32Shutdown", inPar, null);

            }

        }
    }
}
