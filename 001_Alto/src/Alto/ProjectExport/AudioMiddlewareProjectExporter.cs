/*
 * Exports the project's dialogue to an audio middleware project through AudioExporter and forwards
 * its progress events to a ProgressForm. Export attaches three handlers and, for WWise or ADX2
 * options with DialogueDataInComments set, builds per-language extra data before calling
 * ExportDialogue. The handlers detach themselves when ExportFinished is raised. The task name and
 * the percentage arrive through separate events, so both are kept in fields and sent to the form
 * together on every update.
 */
using System;
using tsugiLog;
using System.Diagnostics;
using System.Collections.Generic;
using tsugiAudioExporter;
using Alto.NotificationLogic;

namespace Alto.ProjectExport
{
    public class AudioMiddlewareProjectExporter : ProjectExporter
    {
        private ProgressForm m_form;
        private Options m_option;
        private string m_taskName = string.Empty;
        private Dictionary<string, List<string>> m_filePathListDictionary;
        private bool m_bOpenProjectAfterExport;
        private ushort m_percentage;

        public AudioMiddlewareProjectExporter(Options exportOption, Dictionary<string, List<string>> filePathLis, Boolean openProjectAfterExport)
        {
            // The Alto editor now will always override the RunEditorAfterExport option.
            m_option = exportOption;
            m_option.RunEditorAfterExport = false;
            m_filePathListDictionary = filePathLis;
            // Used only after a successful export, and only when not running from the command
            // line.
            m_bOpenProjectAfterExport = openProjectAfterExport;
        }

        override public void Export(ProgressForm form)
        {
            m_form = form;
            // Handlers are attached before ExportDialogue runs, so the progress it reports during
            // the export reaches the form.
            AudioExporter.ExportFinished += AudioExporter_ExportFinished;
            AudioExporter.NewCompletionPercentage += AudioExporter_NewCompletionPercentage;
            AudioExporter.NewPerformedTask += AudioExporter_NewPerformedTask;
            //We always export the entire project, so here we gather all dialogue regardless of loc. or non-loc.
            List<string> filePathList = new List<string>();
            foreach (KeyValuePair<string, List<string>> item in m_filePathListDictionary)
            {
                filePathList.AddRange(item.Value);
            }

            Dictionary<string, List<FileExtraData>> extraFileData = new Dictionary<string, List<FileExtraData>>();
            // Extra data is keyed by language, with one list for the reference language from
            // RefFilesExtraData and one per key of LocFilesExtraData. Actor is always left empty.
            // Dictionary.Add throws if a localized key equals the reference language key.
            if (RequiresExtraData())
            {
                extraFileData.Add(Globals.Project.SourceProject.ReferenceLanguage, new List<FileExtraData>());
                foreach (KeyValuePair<string, Data.FileExtraData> data in Globals.Project.RefFilesExtraData)
                {
                    var extr = new FileExtraData
                    {
                        Actor = string.Empty,
                        Character = data.Value.Character,
                        ScriptLine = data.Value.ScriptLine,
                        MetaTags = data.Value.MetaTags
                    };
                    extraFileData[Globals.Project.SourceProject.ReferenceLanguage].Add(extr);
                }

                foreach (KeyValuePair<string, Dictionary<string, Data.FileExtraData>> locDic in Globals.Project.LocFilesExtraData)
                {
                    extraFileData.Add(locDic.Key, new List<FileExtraData>());
                    foreach (KeyValuePair<string, Data.FileExtraData> item in locDic.Value)
                    {
                        var extr = new FileExtraData
                        {
                            Actor = string.Empty,
                            Character = item.Value.Character,
                            ScriptLine = item.Value.ScriptLine,
                            MetaTags = item.Value.MetaTags
                        };
                        extraFileData[locDic.Key].Add(extr);
                    }
                }
            }

            string error = "";
            // On failure the exporter's error text is shown in a message box. On success,
            // m_option.ExportPath is passed to Process.Start, but only for interactive runs that
            // asked to open the project.
            if (!AudioExporter.ExportDialogue(m_filePathListDictionary, extraFileData, m_option, out error))
            {
                AltoMessageBox.Show(error, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
            }
            else
            {
                if (!Globals.FromCommandLine)
                {
                    if (m_bOpenProjectAfterExport)
                        Process.Start(m_option.ExportPath);
                }
            }
        }

        private void UpdateProgressForm()
        {
            m_form.Update(new string[] { m_taskName }, m_percentage);
        }

        /// <summary>
        /// Only WWise and ADX2 options carry DialogueDataInComments, so any other option type gets
        /// an empty extra-data dictionary.
        /// </summary>
        private bool RequiresExtraData()
        {
            switch (m_option)
            {
                case WWiseOptions options:
                    return options.DialogueDataInComments;
                case ADX2Options adx2Options:
                    return adx2Options.DialogueDataInComments;
                default:
                    return false;
            }
        }

        private void AudioExporter_NewPerformedTask(object sender, NewPerformedTaskEventArgs e)
        {
            // Kept in a field so that later percentage events resend the current task name
            // alongside the new value.
            m_taskName = e.Task;
            UpdateProgressForm();
        }

        private void AudioExporter_NewCompletionPercentage(object sender, NewCompletionPercentageEventArgs e)
        {
            // Stored until the next update, so a later task-name event also resends the latest
            // percentage.
            m_percentage = (ushort)e.Percentage;

            UpdateProgressForm();
        }

        private void AudioExporter_ExportFinished(object sender, EventArgs e)
        {
            // Without these removals, a later Export would add a second set of handlers, and both
            // sets would run on every event.
            AudioExporter.ExportFinished -= AudioExporter_ExportFinished;
            AudioExporter.NewCompletionPercentage -= AudioExporter_NewCompletionPercentage;
            AudioExporter.NewPerformedTask -= AudioExporter_NewPerformedTask;
        }
    }
}
