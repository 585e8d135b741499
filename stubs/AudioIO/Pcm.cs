// Replaces the audio I/O library's PCM sample coding: integer and IEEE float samples of either
// byte order to and from floats in -1..1 (integers scaled by 2^(bits-1)).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace tsugi.Io
{
    internal struct PcmLayout
    {
        public int Size;        // bytes per sample
        public bool IsFloat;
        public bool BigEndian;
        public bool Unsigned8;  // 8-bit samples stored with an offset of 128 (WAV)

        public static PcmLayout From(UncompressedBitDepth depth, bool bigEndian, bool unsigned8)
        {
            PcmLayout l = new PcmLayout { BigEndian = bigEndian, Unsigned8 = unsigned8 };
            switch (depth)
            {
                case UncompressedBitDepth.Unsigned8: l.Size = 1; break;
                case UncompressedBitDepth.Signed16: l.Size = 2; break;
                case UncompressedBitDepth.Signed24: l.Size = 3; break;
                case UncompressedBitDepth.Signed32: l.Size = 4; break;
                case UncompressedBitDepth.Float: l.Size = 4; l.IsFloat = true; break;
                default: l.Size = 8; l.IsFloat = true; break;
            }
            return l;
        }

        public static UncompressedBitDepth DepthOf(int size, bool isFloat)
        {
            if (isFloat)
            {
                if (size == 4) return UncompressedBitDepth.Float;
                if (size == 8) return UncompressedBitDepth.Double;
            }
            else
            {
                switch (size)
                {
                    case 1: return UncompressedBitDepth.Unsigned8;
                    case 2: return UncompressedBitDepth.Signed16;
                    case 3: return UncompressedBitDepth.Signed24;
                    case 4: return UncompressedBitDepth.Signed32;
                }
            }
            throw new NotSupportedException("Unsupported sample size: " + size + " bytes" + (isFloat ? " (float)" : ""));
        }
    }

    internal static class Pcm
    {
        [StructLayout(LayoutKind.Explicit)]
        private struct Bits
        {
            [FieldOffset(0)] public uint U32;
            [FieldOffset(0)] public float F32;
            [FieldOffset(0)] public ulong U64;
            [FieldOffset(0)] public double F64;
        }

        public static float Decode(byte[] b, int p, PcmLayout l)
        {
            if (l.Size == 1 && !l.IsFloat)
                return l.Unsigned8 ? (b[p] - 128) / 128f : (sbyte)b[p] / 128f;
            ulong v = 0;
            for (int i = 0; i < l.Size; i++)
                v |= (ulong)b[p + (l.BigEndian ? l.Size - 1 - i : i)] << (8 * i);
            Bits bits = new Bits();
            if (l.IsFloat)
            {
                if (l.Size == 4) { bits.U32 = (uint)v; return bits.F32; }
                bits.U64 = v; return (float)bits.F64;
            }
            int shift = 64 - 8 * l.Size;
            long s = (long)(v << shift) >> shift;
            return (float)(s / (double)(1L << (8 * l.Size - 1)));
        }

        public static void Encode(float x, byte[] b, int p, PcmLayout l)
        {
            ulong v;
            Bits bits = new Bits();
            if (l.IsFloat)
            {
                if (l.Size == 4) { bits.F32 = x; v = bits.U32; }
                else { bits.F64 = x; v = bits.U64; }
            }
            else
            {
                double full = 1L << (8 * l.Size - 1);
                double d = Math.Round(x * full);
                if (d > full - 1) d = full - 1;
                if (d < -full || double.IsNaN(d)) d = -full;
                long s = (long)d;
                if (l.Size == 1 && l.Unsigned8) s += 128;
                v = (ulong)s;
            }
            for (int i = 0; i < l.Size; i++)
                b[p + (l.BigEndian ? l.Size - 1 - i : i)] = (byte)(v >> (8 * i));
        }

        /// <summary>Reads up to count bytes, fewer only at the end of the stream.</summary>
        public static int ReadFully(Stream s, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = s.Read(buffer, done, count - done);
                if (n <= 0) break;
                done += n;
            }
            return done;
        }

        public static uint ReadUInt(byte[] b, int p, int size, bool bigEndian)
        {
            uint v = 0;
            for (int i = 0; i < size; i++)
                v |= (uint)b[p + (bigEndian ? size - 1 - i : i)] << (8 * i);
            return v;
        }

        public static void PutUInt(byte[] b, int p, uint v, int size, bool bigEndian)
        {
            for (int i = 0; i < size; i++)
                b[p + (bigEndian ? size - 1 - i : i)] = (byte)(v >> (8 * i));
        }

        /// <summary>80-bit IEEE extended (big-endian), the sample rate field of AIFF.</summary>
        public static double ReadExtended(byte[] b, int p)
        {
            int exponent = ((b[p] & 0x7F) << 8) | b[p + 1];
            ulong mantissa = 0;
            for (int i = 0; i < 8; i++)
                mantissa = (mantissa << 8) | b[p + 2 + i];
            if (exponent == 0 && mantissa == 0)
                return 0;
            double value = mantissa * Math.Pow(2, exponent - 16383 - 63);
            return (b[p] & 0x80) != 0 ? -value : value;
        }

        public static void PutExtended(byte[] b, int p, double value)
        {
            Array.Clear(b, p, 10);
            if (value <= 0)
                return;
            int e = (int)Math.Floor(Math.Log(value, 2));
            // Log can be off by one near powers of two: keep the mantissa's top bit set.
            if (value * Math.Pow(2, 63 - e) >= 18446744073709551616.0) e++;
            if (value * Math.Pow(2, 63 - e) < 9223372036854775808.0) e--;
            ulong mantissa = (ulong)(value * Math.Pow(2, 63 - e));
            int exponent = e + 16383;
            b[p] = (byte)(exponent >> 8);
            b[p + 1] = (byte)exponent;
            for (int i = 0; i < 8; i++)
                b[p + 2 + i] = (byte)(mantissa >> (56 - 8 * i));
        }
    }
}
