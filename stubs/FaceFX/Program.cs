// Stand-in for FaceFX Studio's facefx-studio.exe (the lip-sync host program, not in this
// repository). Same argument: --exec=SCRIPT.fxl, a script of %loadActor -file, %analyze -audio
// ... -anim NAME and %saveActor -file commands. The actor is an XML file holding one animation per
// analysed audio file: a mouth-open curve (RMS level per 10 ms frame) with the script's language,
// group and dialogue text. A source actor that is not such XML starts an empty actor.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

static class Program
{
    static int Main(string[] args)
    {
        string script = args.Where(a => a.StartsWith("--exec=", StringComparison.Ordinal)).Select(a => a.Substring(7).Trim('"')).FirstOrDefault();
        if (script == null)
        {
            Console.Error.WriteLine("usage: facefx-studio --exec=SCRIPT.fxl");
            return 1;
        }
        try
        {
            XElement actor = null;
            foreach (string line in File.ReadAllLines(script))
            {
                List<string> words = Split(line);
                if (words.Count == 0) continue;
                Dictionary<string, string> options = new Dictionary<string, string>();
                for (int i = 1; i < words.Count; i++)
                {
                    bool hasValue = i + 1 < words.Count && !words[i + 1].StartsWith("-", StringComparison.Ordinal);
                    options[words[i]] = hasValue ? words[++i] : "";
                }
                switch (words[0])
                {
                    case "%loadActor":
                        actor = LoadActor(options["-file"]);
                        break;
                    case "%analyze":
                        Analyze(actor, options);
                        break;
                    case "%saveActor":
                        actor.Save(options["-file"]);
                        break;
                    default:
                        throw new InvalidDataException("Unknown command: " + words[0]);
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

    static XElement LoadActor(string path)
    {
        if (!File.Exists(path)) throw new FileNotFoundException("Actor not found: " + path);
        try
        {
            XElement actor = XElement.Load(path);
            if (actor.Name == "Actor") return actor;
        }
        catch (System.Xml.XmlException)
        {
        }
        return new XElement("Actor", new XAttribute("Name", Path.GetFileNameWithoutExtension(path)));
    }

    static void Analyze(XElement actor, Dictionary<string, string> options)
    {
        if (actor == null) throw new InvalidOperationException("No actor loaded.");
        string audio = options["-audio"];
        string name = options["-anim"];
        string group;
        if (!options.TryGetValue("-group", out group)) group = "Default";
        string textFile = Path.ChangeExtension(audio, ".txt");
        string text = options.ContainsKey("-notext") || !File.Exists(textFile) ? "" : File.ReadAllText(textFile).Trim();

        int rate;
        float[] mono = Wave.ReadMono(audio, out rate);
        int frame = Math.Max(1, rate / 100);
        StringBuilder curve = new StringBuilder();
        for (int start = 0; start < mono.Length; start += frame)
        {
            double sum = 0;
            int end = Math.Min(mono.Length, start + frame);
            for (int i = start; i < end; i++) sum += mono[i] * mono[i];
            curve.Append(Math.Sqrt(sum / (end - start)).ToString("0.0000", CultureInfo.InvariantCulture)).Append(' ');
        }

        actor.Elements("Animation").Where(a => (string)a.Attribute("Group") == group && (string)a.Attribute("Name") == name).Remove();
        actor.Add(new XElement("Animation",
            new XAttribute("Group", group), new XAttribute("Name", name), new XAttribute("Audio", audio),
            new XAttribute("Language", options["-language"]), new XAttribute("AnalysisActor", options.ContainsKey("-analysisactor") ? options["-analysisactor"] : "Default"),
            new XElement("Text", text),
            new XElement("MouthOpen", new XAttribute("FrameSeconds", "0.01"), curve.ToString().TrimEnd())));
    }

    /// <summary>Splits a script line on spaces, keeping double-quoted parts together.</summary>
    static List<string> Split(string line)
    {
        List<string> words = new List<string>();
        StringBuilder word = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char c in line)
        {
            if (c == '"') { quoted = !quoted; any = true; }
            else if (c == ' ' && !quoted) { if (any) words.Add(word.ToString()); word.Clear(); any = false; }
            else { word.Append(c); any = true; }
        }
        if (any) words.Add(word.ToString());
        return words;
    }
}

static class Wave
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
