// Stand-in for the tsugiAudioExporter library (the vendor's middleware project writer, not in
// this repository): copies the dialogue files into a Wwise or ADX2 project and adds the objects
// that play them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alto.NotificationLogic;

namespace tsugiAudioExporter
{
    public static class AudioExporter
    {
        public static event EventHandler ExportFinished;
        public static event EventHandler<NewCompletionPercentageEventArgs> NewCompletionPercentage;
        public static event EventHandler<NewPerformedTaskEventArgs> NewPerformedTask;

        /// <summary>
        /// Exports the files, listed per language at matching positions ("" where a language has
        /// no file), into the project options.ExportPath names. extraData holds, per language, the
        /// script details at the same positions; it may be empty. ExportFinished is raised once
        /// whatever the result.
        /// </summary>
        public static bool ExportDialogue(Dictionary<string, List<string>> files, Dictionary<string, List<FileExtraData>> extraData, Options options, out string error)
        {
            error = string.Empty;
            try
            {
                if (options is WWiseOptions)
                {
                    if (!WwiseUtils.IsValidProject(options.ExportPath))
                    {
                        error = "The Wwise project is not valid: " + options.ExportPath;
                        return false;
                    }
                    ExportWwise(files, extraData, (WWiseOptions)options);
                }
                else if (options is ADX2Options)
                {
                    if (!ADX2Utils.IsValidProject(options.ExportPath))
                    {
                        error = "The ADX2 project is not valid: " + options.ExportPath;
                        return false;
                    }
                    ExportADX2(files, extraData, (ADX2Options)options);
                }
                else
                {
                    error = "This kind of export is not supported.";
                    return false;
                }
                ReportPercentage(100);
                return true;
            }
            catch (Exception e)
            {
                error = "The export failed: " + e.Message;
                tsugiLog.Log.Write(error);
                return false;
            }
            finally
            {
                ExportFinished?.Invoke(null, EventArgs.Empty);
            }
        }

        private static void ReportTask(string task)
        {
            tsugiLog.Log.Write(task);
            NewPerformedTask?.Invoke(null, new NewPerformedTaskEventArgs(task));
        }

        private static void ReportPercentage(int percentage)
        {
            NewCompletionPercentage?.Invoke(null, new NewCompletionPercentageEventArgs(percentage));
        }

        private static int CountPositions(Dictionary<string, List<string>> files)
        {
            return files.Count == 0 ? 0 : files.Values.Max(l => l.Count);
        }

        private static string GetAt(List<string> list, int index)
        {
            return list != null && index < list.Count ? list[index] : string.Empty;
        }

        private static string GetComment(Dictionary<string, List<FileExtraData>> extraData, string language, int index)
        {
            List<FileExtraData> list;
            if (extraData == null || !extraData.TryGetValue(language, out list) || index >= list.Count || list[index] == null)
            {
                return string.Empty;
            }
            return list[index].ToComment();
        }

        private static string CopyFile(string source, string folder, string fileName)
        {
            Directory.CreateDirectory(folder);
            string target = Path.Combine(folder, fileName);
            if (!string.Equals(Path.GetFullPath(source), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
            {
                File.Copy(source, target, true);
            }
            return target;
        }

        #region Wwise

        private static void ExportWwise(Dictionary<string, List<string>> files, Dictionary<string, List<FileExtraData>> extraData, WWiseOptions options)
        {
            string projectFolder = Path.GetDirectoryName(options.ExportPath);
            string voices = Path.Combine(projectFolder, WwiseUtils.VOICES_FOLDER.Replace('/', Path.DirectorySeparatorChar));
            int count = CountPositions(files);
            string firstLanguage = files.Keys.FirstOrDefault();

            ReportTask("Adding the languages to the Wwise project");
            WwiseUtils.AddLanguages(options.ExportPath, files.Keys);

            XElement children = new XElement("ChildrenList");
            for (int i = 0; i < count; i++)
            {
                // A sound is named after the first language's file at this position.
                string soundName = files.Values.Select(l => GetAt(l, i)).Where(p => p != string.Empty).Select(Path.GetFileNameWithoutExtension).FirstOrDefault();
                if (soundName == null)
                {
                    continue;
                }
                ReportTask("Exporting " + soundName);

                XElement sources = new XElement("ChildrenList");
                string comment = string.Empty;
                foreach (KeyValuePair<string, List<string>> language in files)
                {
                    string source = GetAt(language.Value, i);
                    if (source == string.Empty || !File.Exists(source))
                    {
                        continue;
                    }
                    string fileName = soundName + Path.GetExtension(source);
                    CopyFile(source, Path.Combine(voices, language.Key), fileName);
                    sources.Add(new XElement("AudioFileSource",
                        new XAttribute("Name", soundName), new XAttribute("ID", WwiseUtils.NewID()),
                        new XElement("Language", language.Key),
                        new XElement("AudioFile", fileName)));
                    if (options.DialogueDataInComments && comment == string.Empty)
                    {
                        comment = GetComment(extraData, language.Key, i);
                    }
                }

                XElement sound = new XElement("Sound", new XAttribute("Name", soundName), new XAttribute("ID", WwiseUtils.NewID()),
                    new XElement("PropertyList", Property("IsVoice", "bool", "True")),
                    sources);
                if (comment != string.Empty)
                {
                    sound.Add(new XElement("Comment", comment));
                }
                children.Add(sound);
                ReportPercentage(count == 0 ? 100 : (i + 1) * 90 / count);
            }

            ReportTask("Writing the work unit " + options.NewWorkUnitName);
            XElement container = new XElement(options.TypeOfContainer.ToString(),
                new XAttribute("Name", options.ContainerName), new XAttribute("ID", WwiseUtils.NewID()),
                new XElement("PropertyList",
                    Property("Volume", "Real64", options.DefaultVoiceVolume.ToString(CultureInfo.InvariantCulture)),
                    Property("Pitch", "int32", options.DefaultVoicePitch.ToString(CultureInfo.InvariantCulture)),
                    Property("Lowpass", "int16", options.DefaultVoiceLPF.ToString(CultureInfo.InvariantCulture)),
                    Property("Highpass", "int16", options.DefaultVoiceHPF.ToString(CultureInfo.InvariantCulture))),
                children);
            if (!string.IsNullOrEmpty(options.BusName))
            {
                string busID;
                WwiseUtils.GetBusses(options.ExportPath).TryGetValue(options.BusName, out busID);
                container.Add(new XElement("ReferenceList", new XElement("Reference", new XAttribute("Name", "OutputBus"),
                    new XElement("ObjectRef", new XAttribute("Name", options.BusName), new XAttribute("ID", busID ?? string.Empty)))));
            }
            if (!string.IsNullOrEmpty(options.Comments.ContainerComment))
            {
                container.Add(new XElement("Comment", options.Comments.ContainerComment));
            }

            string schemaVersion = (string)XDocument.Load(options.ExportPath).Root.Attribute("SchemaVersion") ?? string.Empty;
            XDocument workUnit = new XDocument(new XElement("WwiseDocument",
                new XAttribute("Type", "WorkUnit"), new XAttribute("ID", WwiseUtils.NewID()), new XAttribute("SchemaVersion", schemaVersion),
                new XElement("AudioObjects",
                    new XElement("WorkUnit", new XAttribute("Name", options.NewWorkUnitName), new XAttribute("ID", WwiseUtils.NewID()), new XAttribute("PersistMode", "Standalone"),
                        new XElement("ChildrenList", container)))));
            string folder = Path.Combine(projectFolder, WwiseUtils.ACTOR_MIXER_FOLDER);
            Directory.CreateDirectory(folder);
            workUnit.Save(Path.Combine(folder, options.NewWorkUnitName + ".wwu"));
        }

        private static XElement Property(string name, string type, string value)
        {
            return new XElement("Property", new XAttribute("Name", name), new XAttribute("Type", type), new XAttribute("Value", value));
        }

        #endregion

        #region ADX2

        private static void ExportADX2(Dictionary<string, List<string>> files, Dictionary<string, List<FileExtraData>> extraData, ADX2Options options)
        {
            string projectFolder = Path.GetDirectoryName(options.ExportPath);
            bool local = options.LocalMaterials && options.WorkUnitName != string.Empty && ADX2Utils.AreWorkUnitMaterialsLocal(options.WorkUnitName, options.ExportPath);
            string materials = ADX2Utils.GetMaterialsFolder(options.ExportPath, options.WorkUnitName, local);
            string subFolder = (options.MaterialsSubFolder ?? string.Empty).Replace('/', Path.DirectorySeparatorChar);
            int count = CountPositions(files);

            ReportTask("Adding the languages to the ADX2 project");
            AddLanguageSettings(options);

            // Cues play the base language's files; Atom Craft swaps in the other languages.
            string baseLanguage = options.LanguageSettings.Select(l => l.BaseLanguage).FirstOrDefault(l => files.ContainsKey(l)) ?? files.Keys.FirstOrDefault();
            List<KeyValuePair<string, string>> cueWaveforms = new List<KeyValuePair<string, string>>();
            List<string> comments = new List<string>();

            XElement materialList = new XElement("Orca", new XAttribute("OrcaName", "Materials"));
            for (int i = 0; i < count; i++)
            {
                foreach (KeyValuePair<string, List<string>> language in files)
                {
                    string source = GetAt(language.Value, i);
                    if (source == string.Empty || !File.Exists(source))
                    {
                        continue;
                    }
                    ReportTask("Exporting " + Path.GetFileName(source));
                    LanguageSetting setting = options.LanguageSettings.FirstOrDefault(l => l.Language == language.Key);
                    string languageFolder = setting != null ? setting.OutputFolder : string.Empty;
                    string folder = Path.Combine(Path.Combine(materials, subFolder), languageFolder);
                    string target = CopyFile(source, folder, Path.GetFileName(source));
                    string relative = target.Substring(materials.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                    materialList.Add(new XElement("Orca", new XAttribute("OrcaName", Path.GetFileName(source)), new XAttribute("OrcaType", ADX2Utils.MATERIAL), new XAttribute("SrcFilePath", relative)));

                    if (language.Key == baseLanguage)
                    {
                        cueWaveforms.Add(new KeyValuePair<string, string>(Path.GetFileNameWithoutExtension(source), relative));
                        comments.Add(options.DialogueDataInComments ? GetComment(extraData, language.Key, i) : string.Empty);
                    }
                }
                ReportPercentage(count == 0 ? 100 : (i + 1) * 80 / count);
            }

            ReportTask("Writing the material information");
            string materialInfo = Path.ChangeExtension(local ? ADX2Utils.FindWorkUnitFile(options.WorkUnitName, options.ExportPath) : options.ExportPath, "materialinfo");
            XDocument materialDoc = File.Exists(materialInfo) ? XDocument.Load(materialInfo) : new XDocument(new XElement("OrcaTrees", new XElement("OrcaTree")));
            materialDoc.Root.Element("OrcaTree").Add(materialList);
            materialDoc.Save(materialInfo);

            if (options.Mode == ADX2Options.ProjectMode.Cue && options.Organization != ADX2Options.CueOrganization.None)
            {
                ReportTask("Writing the cues");
                WriteCues(options, cueWaveforms, comments);
            }
        }

        private static void AddLanguageSettings(ADX2Options options)
        {
            string globalPath = ADX2Utils.GetGlobalPath(options.ExportPath);
            XDocument doc = XDocument.Load(globalPath);
            XElement global = ADX2Utils.GetGlobalSettingsNode(doc);
            if (global == null)
            {
                return;
            }
            XElement languages = global.Elements("Orca").FirstOrDefault(o => o.Elements("Orca").Any(c => (string)c.Attribute("OrcaType") == ADX2Utils.LANGUAGE_SETTING));
            if (languages == null)
            {
                languages = new XElement("Orca", new XAttribute("OrcaName", "LanguageSettings"));
                global.Add(languages);
            }
            bool changed = false;
            foreach (LanguageSetting setting in options.LanguageSettings)
            {
                if (!languages.Elements("Orca").Any(o => (string)o.Attribute("OrcaName") == setting.Language))
                {
                    languages.Add(new XElement("Orca", new XAttribute("OrcaName", setting.Language), new XAttribute("OrcaType", ADX2Utils.LANGUAGE_SETTING),
                        new XAttribute("OutputFolderName", setting.OutputFolder), new XAttribute("ReplaceFolderName", setting.ReplaceFolder),
                        new XAttribute("Prefix", setting.Prefix), new XAttribute("Suffix", setting.Suffix)));
                    changed = true;
                }
            }
            if (changed)
            {
                doc.Save(globalPath);
            }
        }

        private static void WriteCues(ADX2Options options, List<KeyValuePair<string, string>> waveforms, List<string> comments)
        {
            string workUnitName = options.WorkUnitName == string.Empty ? "AltoWorkUnit" : options.WorkUnitName;
            string unitFile = ADX2Utils.FindWorkUnitFile(workUnitName, options.ExportPath);
            XDocument doc;
            if (unitFile == null)
            {
                unitFile = Path.Combine(Path.Combine(Path.Combine(Path.GetDirectoryName(options.ExportPath), "WorkUnits"), workUnitName), workUnitName + ".atmcunit");
                Directory.CreateDirectory(Path.GetDirectoryName(unitFile));
                doc = new XDocument(new XElement("OrcaTrees", new XElement("OrcaTree",
                    new XElement("Orca", new XAttribute("OrcaName", workUnitName), new XAttribute("OrcaType", ADX2Utils.WORK_UNIT), new XAttribute("UsedMaterialFlag", "False")))));
            }
            else
            {
                doc = XDocument.Load(unitFile);
            }
            XElement unit = doc.Root.Element("OrcaTree").Element("Orca");

            XElement sheetParent = GetOrAddPath(unit, options.CueSheetSubFolder, ADX2Utils.CUE_SHEET_FOLDER);
            string sheetName = options.CueSheetName == string.Empty ? "AltoCueSheet" : options.CueSheetName;
            XElement sheet = sheetParent.Elements("Orca").FirstOrDefault(o => (string)o.Attribute("OrcaName") == sheetName && (string)o.Attribute("OrcaType") == ADX2Utils.CUE_SHEET);
            if (sheet == null)
            {
                sheet = new XElement("Orca", new XAttribute("OrcaName", sheetName), new XAttribute("OrcaType", ADX2Utils.CUE_SHEET));
                sheetParent.Add(sheet);
            }
            XElement cueParent = GetOrAddPath(sheet, options.CueSubFolder, ADX2Utils.CUE_FOLDER);

            string category = string.Empty;
            if (!string.IsNullOrEmpty(options.CueCategory) && options.CueCategory != "None")
            {
                ADX2Utils.GetGlobalSettings(options.ExportPath).Categories.TryGetValue(options.CueCategory, out category);
            }

            if (options.Organization == ADX2Options.CueOrganization.OneCuePerFile)
            {
                for (int i = 0; i < waveforms.Count; i++)
                {
                    XElement cue = NewCue(options, waveforms[i].Key, category, comments[i]);
                    cue.Add(NewTrack(waveforms[i]));
                    cueParent.Add(cue);
                }
            }
            else
            {
                XElement cue = NewCue(options, sheetName + "_Cue", category, string.Join("\n", comments.Where(c => c != string.Empty)));
                foreach (KeyValuePair<string, string> waveform in waveforms)
                {
                    cue.Add(NewTrack(waveform));
                }
                cueParent.Add(cue);
            }
            doc.Save(unitFile);
        }

        private static XElement GetOrAddPath(XElement root, string path, string folderType)
        {
            XElement current = root;
            foreach (string name in (path ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XElement next = current.Elements("Orca").FirstOrDefault(o => (string)o.Attribute("OrcaName") == name);
                if (next == null)
                {
                    next = new XElement("Orca", new XAttribute("OrcaName", name), new XAttribute("OrcaType", folderType));
                    current.Add(next);
                }
                current = next;
            }
            return current;
        }

        private static XElement NewCue(ADX2Options options, string name, string category, string comment)
        {
            XElement cue = new XElement("Orca", new XAttribute("OrcaName", name), new XAttribute("OrcaType", ADX2Utils.CUE),
                new XAttribute("SynthType", options.TypeOfCue.ToString()),
                new XAttribute("VoiceBehavior", options.CueVoiceBehaviour.ToString()),
                new XAttribute("Volume", options.CueVolume.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("RandomVolume", options.CueVolumeRandomRange.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("Pitch", options.CuePitch.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("RandomPitch", options.CuePitchRandomRange.ToString(CultureInfo.InvariantCulture)));
            if (!string.IsNullOrEmpty(options.CueBusMap))
            {
                cue.Add(new XAttribute("DspBusSetting", options.CueBusMap));
            }
            if (!string.IsNullOrEmpty(category))
            {
                cue.Add(new XAttribute("Category0", category));
            }
            string fullComment = string.Join("\n", new[] { options.Comments.CueComment, comment }.Where(c => !string.IsNullOrEmpty(c)));
            if (fullComment != string.Empty)
            {
                cue.Add(new XAttribute("Comment", fullComment));
            }
            return cue;
        }

        private static XElement NewTrack(KeyValuePair<string, string> waveform)
        {
            return new XElement("Orca", new XAttribute("OrcaName", waveform.Key), new XAttribute("OrcaType", ADX2Utils.TRACK),
                new XElement("Orca", new XAttribute("OrcaName", Path.GetFileName(waveform.Value)), new XAttribute("OrcaType", ADX2Utils.WAVEFORM),
                    new XAttribute("LinkWaveform", "/MaterialRootFolder/" + waveform.Value)));
        }

        #endregion
    }
}
