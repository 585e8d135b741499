/*
 * Base for exporters: subclasses may set m_path and implement Export, which takes a ProgressForm.
 */
namespace Alto.ProjectExport
{
    public abstract class ProjectExporter
    {
        protected string m_path = string.Empty;

        protected ProjectExporter()
        { 
        }

        public abstract void Export(ProgressForm form);
    }
}
