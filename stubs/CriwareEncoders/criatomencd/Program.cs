// Stand-in for CRI Atom Encoder's console version criatomencd.exe (the vendor's encoder, a host
// program not in this repository), with the arguments Alto's AtomEncoderWorker gives it:
// CSVFILE AWBFILE [-acb]. Each CSV row is FILE,CUENAME,CUEID,CODEC,RESAMPLING,[QUALITY,]VOLUME, and
// the settings of the first row hold for all. Writes the AWB file as "AFS2", the count and, per
// row, its cue ID, its length and the bytes of its sound file; with -acb also writes beside it an
// ACB file listing "cue ID,cue name,file" per row.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: criatomencd CSVFILE AWBFILE [-acb]");
            return 1;
        }
        try
        {
            List<string[]> rows = File.ReadAllLines(args[0]).Where(l => l.Trim() != string.Empty).Select(l => l.Split(',')).ToList();
            int cueId = rows.Count == 0 || rows[0].Length < 3 || rows[0][2] == string.Empty ? 0 : int.Parse(rows[0][2]);
            List<string> acb = new List<string>();
            using (BinaryWriter awb = new BinaryWriter(File.Create(args[1])))
            {
                awb.Write(Encoding.ASCII.GetBytes("AFS2"));
                awb.Write(rows.Count);
                foreach (string[] row in rows)
                {
                    byte[] sound = File.ReadAllBytes(row[0]);
                    awb.Write(cueId);
                    awb.Write(sound.Length);
                    awb.Write(sound);
                    acb.Add(cueId + "," + (row.Length > 1 ? row[1] : string.Empty) + "," + row[0]);
                    cueId++;
                }
            }
            if (args.Skip(2).Contains("-acb"))
            {
                File.WriteAllLines(Path.ChangeExtension(args[1], "acb"), acb);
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
