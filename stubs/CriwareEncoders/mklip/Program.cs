// Stand-in for CRI Clipper's mklip.exe (the vendor's lip pattern maker, a host program not in this
// repository). Same arguments: CPDFILE CLAFILE LIPFILE [-apmfFILE] [-cpmfFILE]. Reads the levels
// of the analysis file clpanlys wrote and writes one mouth opening (0 closed .. 4 wide) per frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: mklip CPDFILE CLAFILE LIPFILE [-apmfFILE] [-cpmfFILE]");
            return 1;
        }
        try
        {
            string[] lines = File.ReadAllLines(args[1]);
            List<double> levels = lines.Skip(1).Where(l => l.Trim() != string.Empty)
                .Select(l => double.Parse(l, CultureInfo.InvariantCulture)).ToList();
            double max = levels.Count == 0 ? 0 : levels.Max();
            List<string> lip = new List<string> { "LIP 1 " + Path.GetFileName(args[1]) + " " + Path.GetFileName(args[0]) };
            foreach (double level in levels)
            {
                int opening = max <= 0 ? 0 : (int)Math.Round(4 * level / max);
                lip.Add(opening.ToString(CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(args[2], lip);
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 2;
        }
    }
}
