namespace Alto.Files
{
    /// <summary>
    /// Lays out integers least significant byte first, the order of RIFF/WAV files.
    /// </summary>
    public class LittleEndianBitConverter
    {
        public void CopyBytes(ulong value, int bytes, byte[] buffer, int index)
        {
            for (int i = 0; i < bytes; i++)
            {
                buffer[index + i] = (byte)(value >> (8 * i));
            }
        }
    }
}
