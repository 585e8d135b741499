// Shared by the stand-ins for outside programs (stubs/FaceFX, stubs/CriwareEncoders/clpanlys):
// reads a WAVE file the way those programs take their audio in, mixed down to mono.
using System;
using System.IO;

static partial class Wave
{
    /// <summary>Reads a PCM (8/16/24/32-bit) or float WAVE file, mixed down to mono.</summary>
    public static float[] ReadMono(string path, out int rate)
    {
        using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
        {
            if (new string(r.ReadChars(4)) != "RIFF") throw new InvalidDataException("Not a WAVE file: " + path);
            r.ReadInt32();
            if (new string(r.ReadChars(4)) != "WAVE") throw new InvalidDataException("Not a WAVE file: " + path);
            int format = 0, channels = 0, bits = 0;
            rate = 0;
            while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
            {
                string id = new string(r.ReadChars(4));
                int size = r.ReadInt32();
                long next = r.BaseStream.Position + size + (size & 1);
                if (id == "fmt ")
                {
                    format = r.ReadInt16();
                    channels = r.ReadInt16();
                    rate = r.ReadInt32();
                    r.ReadInt32();
                    r.ReadInt16();
                    bits = r.ReadInt16();
                    if (format == -2 && size >= 26) { r.ReadInt16(); r.ReadInt16(); r.ReadInt32(); format = r.ReadInt16(); }
                }
                else if (id == "data")
                {
                    if (channels == 0) throw new InvalidDataException("No fmt chunk: " + path);
                    int bytes = bits / 8;
                    int frames = (int)(Math.Min(size, r.BaseStream.Length - r.BaseStream.Position) / (bytes * channels));
                    float[] mono = new float[frames];
                    for (int f = 0; f < frames; f++)
                    {
                        float sum = 0;
                        for (int c = 0; c < channels; c++) sum += ReadSample(r, format, bits);
                        mono[f] = sum / channels;
                    }
                    return mono;
                }
                r.BaseStream.Position = next;
            }
            throw new InvalidDataException("No data chunk: " + path);
        }
    }

    static float ReadSample(BinaryReader r, int format, int bits)
    {
        if (format == 3) return bits == 64 ? (float)r.ReadDouble() : r.ReadSingle();
        switch (bits)
        {
            case 8: return (r.ReadByte() - 128) / 128f;
            case 16: return r.ReadInt16() / 32768f;
            case 24: { int v = r.ReadByte() | (r.ReadByte() << 8) | (r.ReadSByte() << 16); return v / 8388608f; }
            default: return r.ReadInt32() / 2147483648f;
        }
    }
}
