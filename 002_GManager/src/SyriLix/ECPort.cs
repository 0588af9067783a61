using System;
using System.Drawing.Drawing2D;
using System.Management;
using System.Resources;
using System.Security;
using System.Windows.Forms;

namespace SyriLix
{
    /// <summary>
    /// ECPort 類別，提供與嵌入式控制器 (EC) 通訊的底層方法。
    /// </summary>
    public partial class ECPort
    {
        /// <summary>
        /// 儲存與硬體連線的 Port Handle。
        /// </summary>
        private unsafe void* hKBCPort;

        /// <summary>
        /// 模組名稱。
        /// </summary>
        public string ModuleName;

        /// <summary>
        /// 寫入亮度感測器 (LSR) 的配置資料。
        /// </summary>
        /// <param name="WriteData">欲寫入的設定值。</param>
        public void _WriteLSRConfig(byte WriteData)
        {
            // Every write to port 108 or 104 is preceded by an IBF wait, so the controller never
            // sees a byte while its input buffer is still full. Port 108 takes the command byte
            // and port 104 carries the sub-command and then the value.
            _Wait_KBC_IBF(108);
            _Outportb(108, GarroLor.KBCPort.CMD_CASCADE_LANTEBEX);
            _Wait_KBC_IBF(108);
            _Outportb(104, GarroLor.KBCPort.CMD_WRITE_LIGHTSENSOR_CONFIG);
            _Wait_KBC_IBF(108);
            _Outportb(104, WriteData);
        }

        /// <summary>
        /// 讀取亮度感測器 (LSR) 的配置資料。
        /// </summary>
        /// <returns>從亮度感測器讀取的設定值。</returns>
        public byte _ReadLSRConfig()
        {
            // The OBF wait must finish before the read from port 104. Without it the read returns
            // stale data instead of the reply.
            _Wait_KBC_IBF(108);
            _Outportb(108, GarroLor.KBCPort.CMD_CASCADE_LANTEBEX);
            _Wait_KBC_IBF(108);
            _Outportb(104, GarroLor.KBCPort.CMD_READ_LIGHTSENSOR_CONFIG);
            _Wait_KBC_IBF(108);
            _Wait_KBC_OBF(108);
            return _Inportb(104);
        }

        /// <summary>
        /// 讀取亮度感測器的表格資料 (Brightness Table)。
        /// </summary>
        /// <param name="Index">要讀取的表格索引，用於指定讀取哪一段亮度表格資料。</param>
        /// <returns>指定索引位置的亮度表格值。</returns>
        public ushort _ReadLSRTable(byte Index)
        {
            // The index is sent as a data byte after the sub-command. Only one reply byte is read,
            // so the result always fits in 0-255 even though it is returned as a ushort.
            _Wait_KBC_IBF(108);
            _Outportb(108, GarroLor.KBCPort.CMD_CASCADE_LANTEBEX);
            _Wait_KBC_IBF(108);
            _Outportb(104, GarroLor.KBCPort.CMD_READ_LSTABLE);
            _Wait_KBC_IBF(108);
            _Outportb(104, Index);
            _Wait_KBC_OBF(108);
            return _Inportb(104);
        }

        /// <summary>
        /// 讀取目前亮度感測器偵測到的光照數值 (Lux)。
        /// </summary>
        /// <returns>亮度感測器回傳的 Lux 值。</returns>
        public ushort _ReadLSRLux()
        {
            // No extra IBF wait is done after the sub-command, because the next step is a reply
            // read rather than a write. The result is a single byte widened to ushort.
            _Wait_KBC_IBF(108);
            _Outportb(108, GarroLor.KBCPort.CMD_CASCADE_LANTEBEX);
            _Wait_KBC_IBF(108);
            _Outportb(104, GarroLor.KBCPort.CMD_READ_LIGHTSENSOR_LUX);
            _Wait_KBC_OBF(108);
            return _Inportb(104);
        }

        /// <summary>
        /// 等待 KBC (Keyboard Controller) Input Buffer Full 狀態結束。
        /// 通常用於確保資料輸入後 KBC 有足夠時間處理。
        /// </summary>
        /// <param name="PORT">要監控的 KBC I/O port 位址。</param>
        public void _Wait_KBC_IBF(byte PORT)
        {
            // Polls bit 1 (input buffer full) until it clears. A status of 255 also ends the loop,
            // so an absent port does not spin the whole time. After 131070 polls the method
            // returns silently and the caller proceeds anyway.
            int index = 0;
            byte statusValue;

            do
            {
                statusValue = _Inportb(PORT);
                if (((statusValue & 2) == 0) || (statusValue == 255))
                {
                    index = 131070;
                }
                index++;
            }
            while (index < 131070);
            return;
        }

        /// <summary>
        /// 等待 KBC (Keyboard Controller) Output Buffer Full 狀態。
        /// 一旦 KBC 將資料放入輸出緩衝區，會繼續此流程讀取資料。
        /// </summary>
        /// <param name="PORT">要監控的 KBC I/O port 位址。</param>
        public void _Wait_KBC_OBF(byte PORT)
        {
            // Polls bit 0 (output buffer full) until it is set, or until the status reads 255. A
            // timeout is not reported, so the following read may return whatever the port holds.
            int index = 0;
            byte statusValue;

            do
            {
                statusValue = _Inportb(PORT);
                if (((statusValue & 1) != 0) || (statusValue == 255))
                {
                    index = 131070;
                }
                index++;
            }
            while (index < 131070);
            return;
        }
    }
}
