/*
 * Declares P/Invoke entry points into FenlaNex_Dll.dll for session setup, device enumeration,
 * identity strings, SMART data, security IDs, flash lock, access codes and trim, plus a WMI call
 * that shuts Windows down. Results come back either as a bool or int return, or in buffers the
 * caller allocates (StringBuilder or byte arrays) for the native side to fill. The native library,
 * not this class, holds the session and selected-device state between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows.Forms;

namespace FenlaNex.Library
{
    /// <summary>
    /// Thin wrapper over FenlaNex_Dll.dll; device calls act on the device chosen by SelectDevice
    /// after Initialize, and UnInitialize ends the session.
    /// </summary>
    public class SQF
    {
        /// <summary>
        /// Only CheckAccessCode returns this type. The enum's underlying type is int, so any native
        /// return value comes through, including values outside the four named here; the SN codes
        /// at 0x1000 and 0x1001 are separate from the plain SQF_FAIL of 1.
        /// </summary>
        public enum RetCode
        {
            SQF_SUCCESS = 0,
            SQF_FAIL = 1,
            SQF_SN_EMPTY = 0x1000,
            SQF_SN_DIFFERENT = 0x1001
        }

        /// <summary>
        /// With CharSet.Unicode the string goes to the native side as a UTF-16 pointer. The default
        /// bool marshaling reads the result as a 4-byte Win32 BOOL, where any nonzero value means
        /// true.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_Initialize", CharSet = CharSet.Unicode)]
        public static extern bool Initialize(string strAccessCode);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_UnInitialize")]
        public static extern void UnInitialize();

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_FindFirstDevice")]
        public static extern int FindFirstDevice();
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_FindNextDevice")]
        public static extern int FindNextDevice();
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_SelectDevice")]
        public static extern bool SelectDevice(int nDeviceNum);

        /// <summary>
        /// For each StringBuilder getter, the marshaler sizes the native buffer from the builder's
        /// capacity. Give the builder a capacity of at least nMaxCount characters, because
        /// nMaxCount is the limit the native side is told it may write.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetDeviceModelName", CharSet = CharSet.Unicode)]
        public static extern bool GetDeviceModelName(StringBuilder buf, int nMaxCount);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetStorageSN", CharSet = CharSet.Unicode)]
        public static extern bool GetStorageSN(StringBuilder buf, int nMaxCount);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetFirmwareVersion", CharSet = CharSet.Unicode)]
        public static extern bool GetFirmwareVersion(StringBuilder buf, int nMaxCount);
        /// <summary>
        /// The struct is passed by reference, so the native side fills the caller's
        /// ATA_SMART_ATTR_TABLE in place; its layout must match the native one.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSmartAttribute")]
        public static extern bool GetSmartAttribute(ref ATA_SMART_ATTR_TABLE AtaSmartAttrTable);
        /// <summary>
        /// SizeParamIndex = 1 tells the marshaler that len is the element count of Data. Keep len
        /// no larger than Data.Length, since the native side may write that many bytes into the
        /// array.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSmartAttributeStd")]
        public static extern bool GetSmartAttributeStd([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]Byte[] Data, Int32 len);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSmartThresholdsStd")]
        public static extern bool GetSmartThresholdsStd([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]Byte[] Data, Int32 len);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsUnusedSectorExist")]
        public static extern bool IsUnusedSectorExist();
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_SetSecurityID", CharSet = CharSet.Unicode)]
        public static extern bool SetSecurityID(string strSecurityID);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSecurityID", CharSet = CharSet.Unicode)]
        public static extern bool GetSecurityID(StringBuilder buf, int nMaxCount);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_ClearSecurityID")]
        public static extern bool ClearSecurityID();

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSecurityID2_MaxLen")]
        public static extern int GetSecurityID2_MaxLen();
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_SetSecurityID2", CharSet = CharSet.Unicode)]
        public static extern bool SetSecurityID2(string strSecurityID);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_GetSecurityID2", CharSet = CharSet.Unicode)]
        public static extern bool GetSecurityID2(StringBuilder buf, int nMaxCount);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_ClearSecurityID2")]
        public static extern bool ClearSecurityID2();

        /// <summary>
        /// Each flash-lock call passes a raw window handle and a message number to the native side.
        /// The handle must stay valid while the call runs.
        /// </summary>
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsSupportFlashLock")]
        public static extern bool IsSupportFlashLock(IntPtr hWnd, int msgID);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsFlashLockEnable")]
        public static extern bool IsFlashLockEnable(IntPtr hWnd, int msgID);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_EnableFlashLock", CharSet = CharSet.Unicode)]
        public static extern bool EnableFlashLock(string strPassword, IntPtr hWnd, int msgID);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_DisableFlashLock")]
        public static extern bool DisableFlashLock(IntPtr hWnd, int msgID);	

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_IsAccessCodeValid", CharSet = CharSet.Unicode)]
        public static extern bool IsAccessCodeValid(string strSN);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_CreateAccessCode", CharSet = CharSet.Unicode)]
        public static extern bool CreateAccessCode(string strAccessCode, bool IsOverWrite);
        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_CheckAccessCode", CharSet = CharSet.Unicode)]
        public static extern RetCode CheckAccessCode(string strAccessCode);

        [DllImport("FenlaNex_Dll.dll", EntryPoint = "FenlaNex_Trim")]
        public static extern bool Trim();

        /// <summary>
        /// Shuts Windows down through WMI instead of the native DLL. The mc.Get() call binds the
        /// class before its method parameters are read.
        /// </summary>
        public static void Shutdown()
        {
            ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
            mc.Get();

            // Win32Shutdown needs the shutdown privilege, and EnablePrivileges must be set before
            // InvokeMethod runs so the privilege is enabled for that call.
            mc.Scope.Options.EnablePrivileges = true;
            ManagementBaseObject mbo = mc.GetMethodParameters("Win32Shutdown");
            mbo["Flags"] = "1";  //shutdown
            mbo["Reserved"] = "0";
            // The same parameter object is sent to every instance that GetInstances returns.
            foreach (ManagementObject manObject in mc.GetInstances())
            {
                manObject.InvokeMethod("Win32Shutdown", mbo, null);
            }
        }
    }
}
