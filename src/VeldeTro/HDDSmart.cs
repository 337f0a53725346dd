using System;
using System.Collections.Generic;
using FenlaNex.Library;


namespace VeldeTro
{
    /// <summary>
    /// One attribute record from the drive's standard health table. Raw always holds exactly 6
    /// bytes, allocated here, because the parser copies six bytes into it.
    /// </summary>
    public class SMART_INFO
    {
        public byte AttribType;
        public ushort AttribValue;
        public byte Value;      //Smart current value
        public byte Worst;           //Smart worst value
        public byte[] Raw; //Smart raw value
        public byte Threshold;  //Threshold upper bound of acceptable attributes value
        public SMART_INFO()
        {
            Raw = new byte[6];
        }
    };
    internal class SmartData
    {
        private int m_structureVersion;
        private Dictionary<SmartAttributeType, SMART_INFO> m_attributes;
        /// <summary>
        /// Returns null until ParseSmartAttribute has run. After that, asking for a type the table
        /// did not contain throws KeyNotFoundException rather than returning null.
        /// </summary>
        public SMART_INFO this[SmartAttributeType v]
        {
            get
            {
                if (m_attributes != null)
                    return m_attributes[v];
                else
                    return null;
            }
        }
        public IEnumerable<SMART_INFO> Attributes
        {
            get
            {
                if (m_attributes != null)
                    return m_attributes.Values;
                else
                    return null;
            }
        }
        public SmartData()
        {
        }
        /// <summary>
        /// Buffer layout: a 2-byte big-endian structure version at offsets 0..1, then 12-byte
        /// entries starting at offset 2. Parsing stops at the first entry whose id byte is 0, or
        /// when an entry would reach the end of the buffer. A repeated id overwrites the earlier
        /// entry.
        /// </summary>
        public void ParseSmartAttribute(byte[] arrVendorSpecific)
        {
            m_attributes = new Dictionary<SmartAttributeType, SMART_INFO>();
            int x = 2;//the offset for the first attribute table
            // For the entry at x=2: id is byte 2, AttribValue is bytes 3..4 (little-endian), Value
            // is byte 5, Worst is byte 6, Raw is bytes 7..12.
            for (x = 2; x < arrVendorSpecific.Length; x += 12)
            {
                if (x + 12 >= arrVendorSpecific.Length || arrVendorSpecific[x] == 0)
                    break;
                SMART_INFO tmpInfo = new SMART_INFO();
                
                tmpInfo.AttribType = arrVendorSpecific[x];
                tmpInfo.AttribValue = BitConverter.ToUInt16(arrVendorSpecific, x + 1);
                tmpInfo.Value = arrVendorSpecific[x + 3];// current status if SMART
                tmpInfo.Worst = arrVendorSpecific[x + 4];// worst status of SMART
                Buffer.BlockCopy(arrVendorSpecific, x + 5, tmpInfo.Raw, 0, 6);
                m_attributes[(SmartAttributeType)tmpInfo.AttribType] = tmpInfo;
            }
            // Bytes 0x00,0x10 give 0*256 + 16 = 16.
            m_structureVersion = (ushort)(arrVendorSpecific[0] * 256 + arrVendorSpecific[1]);
        }
        /// <summary>
        /// Uses the same 12-byte stride from offset 2, with the id at x and the threshold at x+1.
        /// It must run after ParseSmartAttribute, and every id must already be in the table, or the
        /// lookup throws.
        /// </summary>
        public void ParseSmartThresholds(byte[] arrVendorSpecific)//only for IDE drive
        {
            for (int x = 2; x < arrVendorSpecific.Length; x += 12)
            {
                if ((x + 12) >= arrVendorSpecific.Length)
                {
                    return;
                }
                else
                {
                    if (arrVendorSpecific[x] == 0)
                        return;
                    else
                        m_attributes[(SmartAttributeType)arrVendorSpecific[x]].Threshold = arrVendorSpecific[x + 1];
                }
            }
        }
    }
    public class HDDSmart
    {
        SmartData currentSMART;

        public HDDSmart()
        {
        }
        /// <summary>
        /// The same 512-byte buffer is reused for the threshold read, so the attribute data must be
        /// parsed before it is overwritten. If the attribute read fails, the thresholds are not read.
        /// </summary>
        private void ChangeDrive(int DiskNum)
        {
            if (!SQF.SelectDevice(DiskNum))
            {
                currentSMART = null;
                return;
            }
            currentSMART = new SmartData();
            byte[] arrVendorSpecific = new byte[512];

            //read Smart Attribute
            if (SQF.GetSmartAttributeStd(arrVendorSpecific, arrVendorSpecific.Length))
            {
                currentSMART.ParseSmartAttribute(arrVendorSpecific);
            }
            else
                return;
            //read Smart Thresholds
            if (SQF.GetSmartThresholdsStd(arrVendorSpecific, arrVendorSpecific.Length))
            {
                currentSMART.ParseSmartThresholds(arrVendorSpecific);
            }
        }
        /// <summary>
        /// Every call selects the drive and reads both tables again.
        /// </summary>
        public SMART_INFO GetSmartData(int DiskNum, SmartAttributeType Type)
        {
            ChangeDrive(DiskNum);
            if (currentSMART != null)
                return currentSMART[Type];
            else
                return null;
        }
        public IEnumerable<SMART_INFO> GetAllSmartData(int DiskNum)
        {
            ChangeDrive(DiskNum);
            if (currentSMART != null)
                return currentSMART.Attributes;
            else
                return null;
        }
    }
}
