// Stand-in for CRI Clipper's clpanlys.exe (the vendor's lip-sync analyser, a host program not in
// this repository). Same arguments: SOUND.wav CLAFILE [-apmfFILE] [-cpmfFILE] [-woutFILE].
// Writes the analysis file as one RMS level per 10 ms frame; with -wout also writes the sound
// resampled to 11025 Hz, 16-bit mono.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: clpanlys SOUND.wav CLAFILE [-apmfFILE] [-cpmfFILE] [-woutFILE]");
            return 1;
        }
        try
        {
            int rate;
            float[] mono = Wave.ReadMono(args[0], out rate);
            int frame = Math.Max(1, rate / 100);
            StringBuilder cla = new StringBuilder();
            cla.AppendLine("CLA 1 " + Path.GetFileName(args[0]) + " " + rate.ToString(CultureInfo.InvariantCulture));
            for (int start = 0; start < mono.Length; start += frame)
            {
                double sum = 0;
                int end = Math.Min(mono.Length, start + frame);
                for (int i = start; i < end; i++) sum += mono[i] * mono[i];
                cla.AppendLine(Math.Sqrt(sum / (end - start)).ToString("0.000000", CultureInfo.InvariantCulture));
            }
            File.WriteAllText(args[1], cla.ToString());

            foreach (string option in args)
            {
                if (option.StartsWith("-wout", StringComparison.Ordinal))
                {
                    Wave.WriteMono16(option.Substring(5), Wave.Resample(mono, rate, 11025), 11025);
                }
            }
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 2;
        }
    }
}

static partial class Wave
{
    public static float[] Resample(float[] data, int from, int to)
    {
        int length = (int)((long)data.Length * to / from);
        float[] result = new float[length];
        for (int i = 0; i < length; i++)
        {
            double pos = (double)i * from / to;
            int k = (int)pos;
            double t = pos - k;
            float a = data[Math.Min(k, data.Length - 1)], b = data[Math.Min(k + 1, data.Length - 1)];
            result[i] = (float)(a + (b - a) * t);
        }
        return result;
    }

    public static void WriteMono16(string path, float[] data, int rate)
    {
        using (BinaryWriter w = new BinaryWriter(File.Create(path)))
        {
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + data.Length * 2); w.Write(Encoding.ASCII.GetBytes("WAVE"));
            w.Write(Encoding.ASCII.GetBytes("fmt ")); w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(data.Length * 2);
            foreach (float s in data) w.Write((short)Math.Max(-32768, Math.Min(32767, Math.Round(s * 32767))));
        }
    }
}
