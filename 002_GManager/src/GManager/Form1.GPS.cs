/*
 * Scans serial ports for a GPS receiver and shows position, altitude, speed, time and date taken
 * from NMEA sentences. Each timer tick appends port input to the shared GPS_Received buffer and
 * splits off complete lines. Each line goes to GPS_ShowSentence, which checks the checksum, fills
 * the labels and uses GPS_Degrees and GPS_Time for formatting. Until a valid sentence arrives, a
 * tick counter grows; at the limit the port is closed and the next COM number is opened, wrapping
 * back to COM1.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace GManager
{
    public partial class Form1 : Form
    {
        // Page7 - GPS
        /// <summary>Ticks (500 ms each) a port may stay silent before the scan moves on.</summary>
        const int GPS_ScanLimit = 6;
        /// <summary>The scan goes from COM1 to this port, then starts again at COM1.</summary>
        const int GPS_LastCom = 16;

        private void GPS_Info_Clear()
        {
            Label[] values = { GPS_V1, GPS_V2, GPS_V3, GPS_V4, GPS_V5, GPS_V6, GPS_V7 };
            foreach (Label value in values)
            {
                value.Text = "";
            }
            GPS_txt.Text = "";
        }

        /// <summary>
        /// Reads what the port has and shows each valid NMEA sentence. A port that gives no valid
        /// sentence within GPS_ScanLimit ticks is closed and the next COM number is tried.
        /// </summary>
        private void Timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                if (SerialPort.IsOpen)
                {
                    GPS_Received.Append(SerialPort.ReadExisting());
                }
            }
            catch (Exception)
            {
            }
            // Only text up to the last newline is consumed; a partial sentence left after the loop
            // goes back into the buffer so the next tick can complete it.
            string text = GPS_Received.ToString();
            int end;
            while ((end = text.IndexOf('\n')) >= 0)
            {
                if (GPS_ShowSentence(text.Substring(0, end).Trim()))
                {
                    GPS_ScanStatus = true;
                    GPS_ScanTimeout = 0;
                    GPS_COMStatus.Text = GPS_ComAcquired_txt.Text + " (COM" + GPS_ComNum + ")";
                    GPS_Open.Text = GPS_Close_txt.Text;
                }
                text = text.Substring(end + 1);
            }
            GPS_Received.Length = 0;
            GPS_Received.Append(text);

            // The counter is incremented before the comparison, so with a limit of 6 the port is
            // dropped on the seventh silent tick; while GPS_ScanStatus is true the counter is not
            // touched.
            if (!GPS_ScanStatus && ++GPS_ScanTimeout > GPS_ScanLimit)
            {
                SerialPort.Close();
                GPS_Received.Length = 0;
                GPS_ScanTimeout = 0;
                // Example: COM16 wraps to COM1 and COM3 moves to COM4.
                GPS_ComNum = GPS_ComNum >= GPS_LastCom ? 1 : GPS_ComNum + 1;
                GPS_txt.Text = "Scan COM" + GPS_ComNum + "...";
                try
                {
                    SerialPort.PortName = "COM" + GPS_ComNum;
                    SerialPort.Open();
                }
                catch (Exception)
                {
                    // No such port: the next tick's timeout moves on.
                    GPS_ScanTimeout = GPS_ScanLimit;
                }
            }
        }

        /// <summary>
        /// Shows a $GPGGA or $GPRMC sentence whose checksum is right; returns false for anything
        /// else.
        /// </summary>
        private bool GPS_ShowSentence(string sentence)
        {
            int star = sentence.IndexOf('*');
            // Requires a leading '$' and at least two characters after '*' so the checksum
            // substring below cannot run past the end.
            if (!sentence.StartsWith("$") || star < 0 || star + 3 > sentence.Length)
            {
                return false;
            }
            // The checksum is the XOR of every character strictly between '$' and '*'; for example
            // "$A*41" passes because 'A' is 0x41.
            int sum = 0;
            foreach (char c in sentence.Substring(1, star - 1))
            {
                sum ^= c;
            }
            int given;
            if (!int.TryParse(sentence.Substring(star + 1, 2), NumberStyles.HexNumber, null, out given) || given != sum)
            {
                return false;
            }
            string[] f = sentence.Substring(0, star).Split(',');
            // Requiring more than nine fields keeps every index used below, up to f[9], in range.
            if (f[0] == "$GPGGA" && f.Length > 9)
            {
                GPS_V1.Text = GPS_Degrees(f[2], f[3]);
                GPS_V2.Text = GPS_Degrees(f[4], f[5]);
                GPS_V3.Text = f[9] + " m";
                GPS_V5.Text = f[7];
                GPS_V6.Text = GPS_Time(f[1]);
            }
            else if (f[0] == "$GPRMC" && f.Length > 9)
            {
                GPS_V1.Text = GPS_Degrees(f[3], f[4]);
                GPS_V2.Text = GPS_Degrees(f[5], f[6]);
                // The speed field is in knots; multiplying by 1.852 gives km/h, so 10 knots shows
                // "18.5 km/h".
                GPS_V4.Text = f[7].Length == 0 ? "" : (double.Parse(f[7], CultureInfo.InvariantCulture) * 1.852).ToString("0.0", CultureInfo.InvariantCulture) + " km/h";
                GPS_V6.Text = GPS_Time(f[1]);
                // The ddmmyy field is reordered, so "230394" becomes "2094-03-23".
                GPS_V7.Text = f[9].Length < 6 ? "" : "20" + f[9].Substring(4, 2) + "-" + f[9].Substring(2, 2) + "-" + f[9].Substring(0, 2);
            }
            else
            {
                return false;
            }
            GPS_txt.AppendText(sentence + "\r\n");
            return true;
        }

        /// <summary>NMEA's (d)ddmm.mmmm and hemisphere as decimal degrees.</summary>
        private static string GPS_Degrees(string value, string hemisphere)
        {
            // An empty or short field, as sent when there is no fix, gives empty text instead of a
            // parse error.
            if (value.Length < 4)
            {
                return "";
            }
            double v = double.Parse(value, CultureInfo.InvariantCulture);
            // Example: 4807.038 gives 48 whole degrees plus 7.038 / 60 = 0.1173 minutes' worth,
            // shown as "48.117300 N".
            double degrees = Math.Floor(v / 100) + (v % 100) / 60;
            return degrees.ToString("0.000000", CultureInfo.InvariantCulture) + " " + hemisphere;
        }

        private static string GPS_Time(string hhmmss)
        {
            // "123519.00" shows "12:35:19"; any fraction of a second after the sixth character is
            // dropped.
            return hhmmss.Length < 6 ? "" : hhmmss.Substring(0, 2) + ":" + hhmmss.Substring(2, 2) + ":" + hhmmss.Substring(4, 2);
        }
    }
}
