/*
 * Plain data holder for two flags and an integer mode, with no methods.
 */
using GManager;
using System.Windows.Forms;


namespace GManager
{
    public class BatteryChargeconfig
    {
        public bool BC_init;
        public bool BCModeChange;
        public int BCMode;
    }
}
