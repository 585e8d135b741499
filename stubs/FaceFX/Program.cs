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
