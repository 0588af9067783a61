namespace SyriLix
{
    /// <summary>
    /// 亮度感測器相關資訊類別，可用於讀取/儲存亮度表資料、鍵盤背光模式等設定。
    /// </summary>
    public class LightSensorInfo
    {
        /// <summary>
        /// 亮度表資料陣列 (Dark1)。
        /// </summary>
        public int[] Dark1;

        /// <summary>
        /// 亮度表資料陣列 (Dark2)。
        /// </summary>
        public int[] Dark2;

        /// <summary>
        /// 亮度表資料陣列 (Normal)。
        /// </summary>
        public int[] Normal;

        /// <summary>
        /// 亮度表資料陣列 (Bright1)。
        /// </summary>
        public int[] Bright1;

        /// <summary>
        /// 亮度表資料陣列 (Bright2)。
        /// </summary>
        public int[] Bright2;

        /// <summary>
        /// 選擇模式。
        /// </summary>
        public int SelectMode;

        /// <summary>
        /// 亮度表是否已讀取。
        /// </summary>
        public bool LSTableRead;

        /// <summary>
        /// 亮度感測器是否已初始化。
        /// </summary>
        public bool LS_init;

        /// <summary>
        /// 自動鍵盤背光功能是否開啟。
        /// </summary>
        public bool LS_AutoKeyPad_Backlit;

        /// <summary>
        /// 配置亮度表陣列，並重設讀取與初始化旗標。
        /// </summary>
        public void GetAllArrayMem()
        {
            // Each table holds 16 entries, all new and empty. Both flags are reset, so any table
            // data that was read earlier counts as unread after this call.
            Dark1 = new int[16];
            Dark2 = new int[16];
            Normal = new int[16];
            Bright1 = new int[16];
            Bright2 = new int[16];
            LSTableRead = false;
            LS_init = false;
        }
    }
}
