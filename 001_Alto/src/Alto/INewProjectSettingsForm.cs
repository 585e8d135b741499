using Alto.Data;

namespace Alto
{
    /// <summary>
    /// A form that sets up a new project from one kind of source; MainForm reads the chosen path
    /// and the source project from it after the form closes with OK.
    /// </summary>
    public interface INewProjectSettingsForm
    {
        string SpecificPath { get; }

        SourceProject GetSourceProject();

        void SetProjectPathFromDragDrop();
    }
}
