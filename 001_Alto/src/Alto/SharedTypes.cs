using System.Windows.Forms;

namespace Alto
{
    public delegate void IndexChangeEventHandler(int index);

    /// <summary>
    /// The kinds of source a new project is made from, as NewProjectForm offers them.
    /// </summary>
    public enum ProjectType
    {
        SingleLanguage,
        Local,
        Excel,
        ADX2,
        Fabric,
        FMOD,
        FMODStudio,
        Wwise,
        Plugin,
    }

    /// <summary>
    /// The kinds of export ExportProjectForm offers; None when the dialog is cancelled.
    /// </summary>
    public enum ExportProjectType
    {
        None,
        ADX2,
        Excel,
        Wwise,
        Plugin,
    }
}

namespace Alto.Controls
{
    public delegate void ValueChangedEventHandler(double value);

    public delegate void GetPreviewKeyDownDateEventHander(object sender, PreviewKeyDownEventArgs e);
}
