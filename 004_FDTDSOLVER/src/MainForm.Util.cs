using System;

namespace FDTD_SOLVER
{
    public partial class MainForm
    {
        /// <summary>
        /// The 4 bytes of an int in big-endian order, as the legacy VTK BINARY blocks store it.
        /// </summary>
        private byte[] convertEndianInt(int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian) { Array.Reverse(bytes); }
            return bytes;
        }

        /// <summary>
        /// The value as a 4-byte float in big-endian order: the VTK headers declare "float".
        /// </summary>
        private byte[] convertEndianDouble(double value)
        {
            byte[] bytes = BitConverter.GetBytes((float)value);
            if (BitConverter.IsLittleEndian) { Array.Reverse(bytes); }
            return bytes;
        }

        /// <summary>
        /// Seconds as "d.hh:mm:ss" (days at least two digits), the form TimeSpan.Parse reads.
        /// </summary>
        private string sec2date(int seconds)
        {
            return string.Format("{0:00}.{1:00}:{2:00}:{3:00}", seconds / 86400, seconds / 3600 % 24, seconds / 60 % 60, seconds % 60);
        }
    }
}
