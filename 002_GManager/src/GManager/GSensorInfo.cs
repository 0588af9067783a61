using System;

namespace GManager
{
    public class GSensorInfo : IDisposable
    {
        /// <summary>
        /// 当前X轴值
        /// </summary>
        public int Now_X_Value = 0;
        /// <summary>
        /// 当前Y轴值
        /// </summary>
        public int Now_Y_Value = 0;
        /// <summary>
        /// 当前Z轴值
        /// </summary>
        public int Now_Z_Value = 0;
        /// <summary>
        /// 上次X轴值
        /// </summary>
        public int Old_X_Value = 0;
        /// <summary>
        /// 上次Y轴值
        /// </summary>
        public int Old_Y_Value = 0;
        /// <summary>
        /// 上次Z轴值
        /// </summary>
        public int Old_Z_Value = 0;
        /// <summary>
        /// 上次G值
        /// </summary>
        public int Old_G_Value = 0;
        /// <summary>
        /// 当前G值
        /// </summary>
        public float NowG = 0.0f;
        /// <summary>
        /// 最大G值
        /// </summary>
        public float MaxG = 0.0f;
        /// <summary>
        /// 最小G值
        /// </summary>
        public float MinG = float.MaxValue;
        /// <summary>
        /// 坐标位置
        /// </summary>
        public int RecordPos = 0;

        #region 由原始数值映射成G值

        #region GManager方式,240/打印后800的数值
        /// <summary>
        /// 返回当前的G值
        /// </summary>
        /// <returns></returns>
        public int Now_G_Value()
        {
            // Integer math truncates toward zero at each step, e.g. raw 228 gives (100 * 240) /
            // 800 = 30, and raw 125 gives -720 / 800 = 0.
            int Now_X = (Now_X_Value - 128) * 240 / 800;
            int Now_Y = (Now_Y_Value - 128) * 240 / 800;
            int Now_Z = (Now_Z_Value - 128) * 240 / 800;
            // The sum of squares is never negative, and the root is truncated, e.g. axes 30, 0, 0
            // give 30.
            return (int)Math.Sqrt((Now_Y * Now_Y) + (Now_X * Now_X) + (Now_Z * Now_Z));//取得平方根
        }
        /// <summary>
        /// 返回传入参数G值
        /// </summary>
        /// <returns></returns>
        public int  G_Value(int x,int y,int z)
        {
            double X = x, Y = y, Z = z;
            // Takes values that are already scaled, and squares them as double so large inputs do
            // not overflow int.
            return (int)Math.Sqrt((Y * Y) + (X * X) + (Z * Z));//取得平方根
        }
        /// <summary>
        /// 返回当前的X值
        /// </summary>
        /// <returns></returns>
        public int Get_Value_Now_X()
        {
            return (Now_X_Value - 128) * 240 / 800;
        }
        /// <summary>
        /// 返回当前的Y值
        /// </summary>
        /// <returns></returns>
        public int Get_Value_Now_Y()
        {
            return (Now_Y_Value - 128) * 240 / 800;
        }
        /// <summary>
        /// 返回当前的Z值
        /// </summary>
        /// <returns></returns>
        public int Get_Value_Now_Z()
        {
            return (Now_Z_Value - 128) * 240 / 800;
        }
        #endregion

        #region 
        /// <summary>
        /// 返回当前的X值,余数不变
        /// </summary>
        /// <returns></returns>
        public float Get_fValue_Now_X()
        {
            // Equals (raw - 128) / 50 without truncation, e.g. raw 178 gives 800 / 800 = 1.0, and
            // raw 128 gives 0.
            return (float)(((Now_X_Value * 16d) - 2048d) / 800d);
        }
        /// <summary>
        /// 返回当前的Y值,余数不变
        /// </summary>
        /// <returns></returns>
        public float Get_fValue_Now_Y()
        {
            return (float)(((Now_Y_Value * 16d) - 2048d) / 800d);
        }
        /// <summary>
        /// 返回当前的Z值,余数不变
        /// </summary>
        /// <returns></returns>
        public float Get_fValue_Now_Z()
        {
            return (float)(((Now_Z_Value * 16d) - 2048d) / 800d);
        }
        /// <summary>
        /// 返回当前的G值
        /// </summary>
        /// <returns></returns>
        public float Get_fValue_Now_G()
        {
            float Now_X = (float)(((Now_X_Value * 16d) - 2048d) / 800d);
            float Now_Y = (float)(((Now_Y_Value * 16d) - 2048d) / 800d);
            float Now_Z = (float)(((Now_Z_Value * 16d) - 2048d) / 800d);
            // Also caches the result in NowG for the max and min tracking.
            NowG = (float)Math.Sqrt(((double)Now_Y * Now_Y) + ((double)Now_X * Now_X) + ((double)Now_Z * Now_Z));//取得平方根
            return NowG;
        }
        /// <summary>
        /// 返回最大G值
        /// </summary>
        /// <returns></returns>
        public float Get_fMax_G()
        {
            // Compares against NowG, which only Get_fValue_Now_G updates, so call that first or
            // this reuses a stale reading.
            if (NowG > MaxG)
            {
                MaxG = NowG;
            }
            return MaxG;
        }
        /// <summary>
        /// 返回最小G值
        /// </summary>
        /// <returns></returns>
        public float Get_fMin_G()
        {
            // MinG starts above any reading, so the first call takes NowG.
            if (NowG < MinG)
            {
                MinG = NowG;
            }
            return MinG;
        }
        #endregion
        #endregion

        /// <summary>
        /// 储存上次的值
        /// </summary>
        public  void SetNTO()
        {
            // Stores the scaled axis values, not the raw readings, so the Old_ fields match the
            // units of Get_Value_Now_X/Y/Z.
            Old_X_Value = (Now_X_Value - 128) * 240 / 800;
            Old_Y_Value = (Now_Y_Value - 128) * 240 / 800;
            Old_Z_Value = (Now_Z_Value - 128) * 240 / 800;
            Old_G_Value = Now_G_Value();
        }


        #region IDisposable 成员
        /// <summary>
        /// This class holds nothing to release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
