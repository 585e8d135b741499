using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Effect-panel control for an enum parameter: the parameter name above a drop-down list of
    /// its value names. IndexChanged is raised whenever the selection is set.
    /// </summary>
    public class VelteNexComboBoxPanel : UserControl
    {
        public delegate void VelteNexComboBoxPanelEventHandler(VelteNexComboBoxPanel sender);

        public event VelteNexComboBoxPanelEventHandler IndexChanged;

        private readonly Label m_lblTitle;
        private readonly AltoComboBox2 m_cmbItems;

        public string ParameterName { get; set; }

        public string Title
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        public string[] Items
        {
            get
            {
                string[] items = new string[m_cmbItems.Items.Count];
                m_cmbItems.Items.CopyTo(items, 0);
                return items;
            }
            set
            {
                m_cmbItems.Items.Clear();
                m_cmbItems.Items.AddRange(value);
            }
        }

        public short SelectedIndex
        {
            get { return (short)m_cmbItems.SelectedIndex; }
            set { m_cmbItems.SelectedIndex = value; }
        }

        public int DropDownHeight
        {
            get { return m_cmbItems.DropDownHeight; }
            set { m_cmbItems.DropDownHeight = value; }
        }

        public VelteNexComboBoxPanel()
        {
            m_lblTitle = new Label
            {
                Location = new Point(0, 0),
                Size = new Size(166, 14),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleLeft,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
            };
            m_cmbItems = new AltoComboBox2
            {
                Location = new Point(0, 17),
                Width = 166,
                DropDownHeight = 100,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
            };
            VelteNexToolForm.SetVelteNexColorsToComboBox(m_cmbItems);
            m_cmbItems.IndexChanged += m_cmbItems_IndexChanged;

            BackColor = VelteNexEffectPanelBase.BACKGROUND;
            ForeColor = Color.White;
            Font = new Font("Calibri", 9F);
            Size = new Size(166, 40);
            Controls.Add(m_lblTitle);
            Controls.Add(m_cmbItems);
        }

        private void m_cmbItems_IndexChanged(AltoComboBox2 sender)
        {
            IndexChanged?.Invoke(this);
        }
    }
}
