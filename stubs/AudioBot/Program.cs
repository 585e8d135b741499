// Stand-in for AudioBot.exe (the batch audio-processing host program, not in this repository).
// Same argument as BatchProcessingForm passes: the batch project (.bpp) written by
// AudioBotProject.WriteProject, an AudioBotProject element holding Files/File Path="..." and
// Processing/ProcessingChain (the chosen .bpc chain, empty when none). It reads the project and
// prints the files and the processing chain it holds; it processes no audio.
using System;
using System.Linq;
using System.Xml.Linq;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: AudioBot PROJECT.bpp");
            return 1;
        }
        try
        {
            XElement project = XElement.Load(args[0]);
            var files = project.Elements("Files").Elements("File").Select(f => (string)f.Attribute("Path")).ToList();
            Console.WriteLine("Batch project: " + args[0]);
            Console.WriteLine("Files (" + files.Count + "):");
            foreach (string file in files)
                Console.WriteLine("  " + file);
            XElement chain = project.Elements("Processing").Elements("ProcessingChain").FirstOrDefault();
            if (chain == null || !chain.HasElements)
            {
                Console.WriteLine("Processing chain: none");
            }
            else
            {
                Console.WriteLine("Processing chain:");
                Print(chain, 1);
            }
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("AudioBot: " + e.Message);
            return 1;
        }
    }

    /// <summary>
    /// Each element of the chain on its own line with its attributes, indented by its depth.
    /// </summary>
    static void Print(XElement parent, int depth)
    {
        foreach (XElement step in parent.Elements())
        {
            Console.WriteLine(new string(' ', 2 * depth) + step.Name.LocalName + string.Concat(step.Attributes().Select(a => " " + a.Name.LocalName + "=\"" + a.Value + "\"")));
            Print(step, depth + 1);
        }
    }
}
