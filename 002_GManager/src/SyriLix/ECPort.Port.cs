/*
 * Reads or writes one byte at I/O ports 0 to 255 through one GarroLor.Misc object, created with
 * the instance and shared by both methods.
 */
namespace SyriLix
{
    /// <summary>
    /// Port access of ECPort, through GarroLor.Misc.
    /// </summary>
    public partial class ECPort
    {
        private GarroLor.Misc misc = new GarroLor.Misc();

        public unsafe byte _Inportb(byte port)
        {
            byte value;
            misc.IoSpaceRead(port, &value);
            return value;
        }

        public void _Outportb(byte port, byte value)
        {
            misc.IoSpaceWrite(port, value);
        }
    }
}
