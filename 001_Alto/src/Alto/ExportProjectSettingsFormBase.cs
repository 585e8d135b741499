/*
 * Shared base for the project export settings dialogs, holding the folder and file name of the
 * last chosen path and the dialog helpers that fill them. SelectSaveFile and OpenFile show a file
 * dialog that starts from those fields. On OK they write the chosen path to the given text box and
 * to the export options when present, store its folder and name, and call the virtual
 * CheckOkButtonEnable so the subclass can update its OK button. ExportProgressFormText,
 * CheckOkButtonEnable and GetProjectExporter are defaults for subclasses to override.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Alto.Controls;
using Alto.ProjectExport;
using tsugiAudioExporter;

namespace Alto
{
	/// <summary>
	/// Base form of project export setting. The following inherit this class.
	///1. ExcelExportProjectSettingsForm
	///2. PlugInExportSettingsForm
	/// </summary>
	public class ExportProjectSettingsFormBase : AltoFormBase
	{
		/// <summary>
		/// Receives the chosen path in ExportPath when not null; this class never assigns it.
		/// </summary>
		protected Options	m_exportOptions;
		protected string	m_saveFileLocation	= string.Empty;
		protected string	m_saveFileName		= string.Empty;

		private IContainer components;

		public ExportProjectSettingsFormBase()
		{
			InitializeComponent();
			// The dialogs start in the user's Documents folder until a file is chosen.
			m_saveFileLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		}

		public virtual string ExportProgressFormText
		{
			get { return string.Empty; }
		}

		protected virtual void CheckOkButtonEnable()
		{
		}


		public virtual ProjectExporter GetProjectExporter()
		{
			// Subclasses that don't override this, such as the plug-in form, return null.
			return null;
		}

		protected DialogResult SelectSaveFile(string filter, AltoTextBox projectTextBox)
		{
			using (SaveFileDialog dialog	= new SaveFileDialog())
			{
                dialog.Filter				= filter;
				dialog.InitialDirectory		= m_saveFileLocation;
				
                dialog.FileName				= m_saveFileName;

				DialogResult result			= dialog.ShowDialog(this);
				
				if (result == DialogResult.OK)
				{
					if (projectTextBox != null)
					{
						projectTextBox.Text = dialog.FileName;
					}


                    if (m_exportOptions != null)
					{
                        m_exportOptions.ExportPath = dialog.FileName;
					}

					m_saveFileLocation 	= Path.GetDirectoryName(dialog.FileName);
					m_saveFileName 		= Path.GetFileName(dialog.FileName);

                    // Virtual call, so an override that reads text boxes sees the text just set.
                    CheckOkButtonEnable();
				}

				return result;
			}
		}

        protected DialogResult OpenFile(string filter, AltoTextBox projectTextBox)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                dialog.InitialDirectory = m_saveFileLocation;

                dialog.FileName = m_saveFileName;
                // Only one file can be picked, matching the single path that is stored.
                dialog.Multiselect = false;

                DialogResult result = dialog.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    if (projectTextBox != null)
                    {
                        projectTextBox.Text = dialog.FileName;
                    }

                    if (m_exportOptions != null)
                    {
                        m_exportOptions.ExportPath = dialog.FileName;
                    }

                    m_saveFileLocation = Path.GetDirectoryName(dialog.FileName);
                    m_saveFileName = Path.GetFileName(dialog.FileName);

                    CheckOkButtonEnable();
                }

                return result;
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ExportProjectFormBase";
		}
	}
}
