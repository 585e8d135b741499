/*
 * Draws the column header strip: three labels, each followed by a 4 px border panel that can be
 * dragged with the left button. Dragging a border resizes the label to its left, shifts everything
 * to its right, and sets this control's width to the last border's right edge. That width change
 * raises SizeChanged, which the list view follows. The Width and Left getters let the list view
 * place its row panels under the matching labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
  public class AltoListViewColumnPanel : UserControl
  {
    /// <summary>
    /// Pointer X inside each border when the drag began. Each move shifts the border by the
    /// pointer's offset from this point.
    /// </summary>
    private int     m_border1LastPosition;
    private int     m_border2LastPosition;
    private int     m_border3LastPosition;

    private IContainer  components;
    private Label       m_labelModule;
    private Panel       m_pnlBorder1;
    private Label       m_labelVersion;
    private Panel       m_pnlBorder2;
    private Label       m_labelDate;
    private Panel       m_pnlBorder3;


    // public getters
    public int   ModuleColumnWidth
    {
      // Includes the trailing border, so a row panel spans its label plus its divider.
      get
      {
        return m_labelModule.Width + m_pnlBorder1.Width;
      }
    }

    public int   ModuleColumnLeft
    {
      get
      {
        return m_labelModule.Left;
      }
    }

    public int   VersionColumnWidth
    {
      get
      {
        return m_labelVersion.Width + m_pnlBorder2.Width;
      }
    }

    public int   VersitionColumnLeft
    {
      get
      {
        return m_labelVersion.Left;
      }
    }


    public int   DateColumnWidth
    {
      get
      {
        return m_labelDate.Width + m_pnlBorder3.Width;
      }
    }

    public int   DateColumnLeft
    {
      get
      {
        return m_labelDate.Left;
      }
    }



    public AltoListViewColumnPanel()
    {
      InitializeComponent();
    }



    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      m_pnlBorder1.MouseHover   += new EventHandler(m_pnlBorder1_MouseHover);
      m_pnlBorder1.MouseLeave   += new EventHandler(m_pnlBorder1_MouseLeave);
      m_pnlBorder1.MouseDown    += new MouseEventHandler(m_pnlBorder1_MouseDown);
      m_pnlBorder1.MouseMove    += new MouseEventHandler(m_pnlBorder1_MouseMove);

      m_pnlBorder2.MouseHover   += new EventHandler(m_pnlBorder2_MouseHover);
      m_pnlBorder2.MouseLeave   += new EventHandler(m_pnlBorder2_MouseLeave);
      m_pnlBorder2.MouseDown    += new MouseEventHandler(m_pnlBorder2_MouseDown);
      m_pnlBorder2.MouseMove    += new MouseEventHandler(m_pnlBorder2_MouseMove);

      m_pnlBorder3.MouseHover   += new EventHandler(m_pnlBorder3_MouseHover);
      m_pnlBorder3.MouseLeave   += new EventHandler(m_pnlBorder3_MouseLeave);
      m_pnlBorder3.MouseDown    += new MouseEventHandler(m_pnlBorder3_MouseDown);
      m_pnlBorder3.MouseMove    += new MouseEventHandler(m_pnlBorder3_MouseMove);


      // Splits the starting width into thirds. For example, 440/3 gives 146, so each label is 142.
      // The borders then sit at 142, 288 and 434, and the last one ends at 438.
      int   calcedWidth = this.Width / 3;

      m_labelModule.Width      = calcedWidth - m_pnlBorder1.Width;
      m_pnlBorder1.Left        = m_labelModule.Right;

      m_labelVersion.Width     = m_labelModule.Width;
      m_labelVersion.Left      = m_pnlBorder1.Right;
      m_pnlBorder2.Left        = m_labelVersion.Right;

      m_labelDate.Width        = m_labelModule.Width;
      m_labelDate.Left         = m_pnlBorder2.Right;
      m_pnlBorder3.Left        = m_labelDate.Right;
    }



    /// <summary>
    /// The cursor is set on the whole header and reset when the pointer leaves the border.
    /// </summary>
    private void    m_pnlBorder1_MouseHover(object sender, EventArgs e)
    {
      this.Cursor = Cursors.VSplit;
    }



    private void    m_pnlBorder1_MouseLeave(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Default;
    }



    private void    m_pnlBorder1_MouseDown(object sender, MouseEventArgs e)
    {
      m_border1LastPosition = e.X;
    }



    private void    m_pnlBorder1_MouseMove(object sender, MouseEventArgs e)
    {
      if ( e.Button == MouseButtons.Left )
      {
        // Clamping at 0 keeps the module label's width from going negative.
        int   newPosition = m_pnlBorder1.Left + ( e.X - m_border1LastPosition );

        if ( newPosition < 0 )
        {
          newPosition = 0;
        }

        m_pnlBorder1.Left        = newPosition;

        // The module label starts at 0, so its width equals the border's left edge.
        m_labelModule.Width      = m_pnlBorder1.Left;

        m_labelVersion.Left      = m_pnlBorder1.Right;
        m_pnlBorder2.Left        = m_labelVersion.Right;

        m_labelDate.Left         = m_pnlBorder2.Right;
        m_pnlBorder3.Left        = m_labelDate.Right;

        // Setting the width fires SizeChanged, which the list view uses to resize its inner panel.
        this.Width = m_pnlBorder3.Right;

        this.Refresh();
      }
    }



    private void    m_pnlBorder2_MouseHover(object sender, EventArgs e)
    {
      this.Cursor = Cursors.VSplit;
    }



    private void    m_pnlBorder2_MouseLeave(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Default;
    }



    private void    m_pnlBorder2_MouseDown(object sender, MouseEventArgs e)
    {
      m_border2LastPosition = e.X;
    }



    private void    m_pnlBorder2_MouseMove(object sender, MouseEventArgs e)
    {
      if ( e.Button == MouseButtons.Left )
      {
        int   newPosition = m_pnlBorder2.Left + ( e.X - m_border2LastPosition );

        // The border cannot cross the end of border1, so the version width stays at 0 or more.
        if ( newPosition < m_pnlBorder1.Right )
        {
          newPosition = m_pnlBorder1.Right;
        }

        m_pnlBorder2.Left        = newPosition;

        // For example, with border2 at 300 and a module label of 142 plus a 4 px border, the
        // version width is 154.
        m_labelVersion.Width     = m_pnlBorder2.Left - ( m_labelModule.Width + m_pnlBorder1.Width );

        m_labelDate.Left         = m_pnlBorder2.Right;
        m_pnlBorder3.Left        = m_labelDate.Right;

        this.Width = m_pnlBorder3.Right;

        this.Refresh();
      }
    }



    private void    m_pnlBorder3_MouseHover(object sender, EventArgs e)
    {
      this.Cursor = Cursors.VSplit;
    }



    private void    m_pnlBorder3_MouseLeave(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Default;
    }



    private void    m_pnlBorder3_MouseDown(object sender, MouseEventArgs e)
    {
      m_border3LastPosition = e.X;
    }



    private void    m_pnlBorder3_MouseMove(object sender, MouseEventArgs e)
    {
      if ( e.Button == MouseButtons.Left )
      {
        int   newPosition = m_pnlBorder3.Left + ( e.X - m_border3LastPosition );

        // The border cannot cross the end of border2, so the date width stays at 0 or more.
        if ( newPosition < m_pnlBorder2.Right )
        {
          newPosition = m_pnlBorder2.Right;
        }

        m_pnlBorder3.Left        = newPosition;

        // The date width is the border's left edge minus everything before it. Only this control's
        // width follows, because nothing lies to the right.
        m_labelDate.Width        = m_pnlBorder3.Left - ( m_labelModule.Width + m_pnlBorder1.Width + m_labelVersion.Width + m_pnlBorder2.Width );

        this.Width = m_pnlBorder3.Right;

        this.Refresh();
      }
    }



    protected override void Dispose(bool disposing)
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }



    private void    InitializeComponent()
    {
      m_labelModule  = new Label();
      m_pnlBorder1   = new Panel();
      m_labelVersion = new Label();
      m_pnlBorder2   = new Panel();
      m_labelDate    = new Label();
      m_pnlBorder3   = new Panel();
      this.SuspendLayout();

      // m_labelModule
      m_labelModule.Anchor       = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      m_labelModule.AutoEllipsis = true;
      m_labelModule.Font         = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
      m_labelModule.ForeColor    = Color.White;
      m_labelModule.Location     = new Point(0, 0);
      m_labelModule.Margin       = new Padding(0);
      m_labelModule.Name         = "m_labelModule";
      m_labelModule.Size         = new Size(69, 25);
      m_labelModule.TabIndex     = 0;
      m_labelModule.Text         = "Module";
      m_labelModule.TextAlign    = ContentAlignment.MiddleLeft;

      // m_pnlBorder1
      m_pnlBorder1.BackColor   = Color.FromArgb(22, 34, 47);
      m_pnlBorder1.Location    = new Point(72, 0);
      m_pnlBorder1.Margin      = new Padding(0);
      m_pnlBorder1.MaximumSize = new Size(4, 25);
      m_pnlBorder1.MinimumSize = new Size(4, 25);
      m_pnlBorder1.Name        = "m_pnlBorder1";
      m_pnlBorder1.Size        = new Size(4, 25);
      m_pnlBorder1.TabIndex    = 1;

      // m_labelVersion
      m_labelVersion.Anchor       = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      m_labelVersion.AutoEllipsis = true;
      m_labelVersion.Font         = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
      m_labelVersion.ForeColor    = Color.White;
      m_labelVersion.Location     = new Point(76, 0);
      m_labelVersion.Margin       = new Padding(0);
      m_labelVersion.Name         = "m_labelVersion";
      m_labelVersion.Size         = new Size(69, 25);
      m_labelVersion.TabIndex     = 2;
      m_labelVersion.Text         = "Version";
      m_labelVersion.TextAlign    = ContentAlignment.MiddleLeft;

      // m_pnlBorder2
      m_pnlBorder2.BackColor   = Color.FromArgb(22, 34, 47);
      m_pnlBorder2.Location    = new Point(145, 0);
      m_pnlBorder2.Margin      = new Padding(0);
      m_pnlBorder2.MaximumSize = new Size(4, 25);
      m_pnlBorder2.MinimumSize = new Size(4, 25);
      m_pnlBorder2.Name        = "m_pnlBorder2";
      m_pnlBorder2.Size        = new Size(4, 25);
      m_pnlBorder2.TabIndex    = 2;

      // m_labelDate
      m_labelDate.Anchor       = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      m_labelDate.AutoEllipsis = true;
      m_labelDate.Font         = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
      m_labelDate.ForeColor    = Color.White;
      m_labelDate.Location     = new Point(149, 0);
      m_labelDate.Margin       = new Padding(0);
      m_labelDate.Name         = "m_labelDate";
      m_labelDate.Size         = new Size(80, 25);
      m_labelDate.TabIndex     = 3;
      m_labelDate.Text         = "Date";
      m_labelDate.TextAlign    = ContentAlignment.MiddleLeft;

      // m_pnlBorder3
      m_pnlBorder3.BackColor   = Color.FromArgb(22, 34, 47);
      m_pnlBorder3.Location    = new Point(229, 0);
      m_pnlBorder3.Margin      = new Padding(0);
      m_pnlBorder3.MaximumSize = new Size(4, 25);
      m_pnlBorder3.MinimumSize = new Size(4, 25);
      m_pnlBorder3.Name        = "m_pnlBorder3";
      m_pnlBorder3.Size        = new Size(4, 25);
      m_pnlBorder3.TabIndex    = 3;

      // AltoListViewColumnPanel
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode       = AutoScaleMode.Dpi;
      this.BackColor           = Color.FromArgb(28, 42, 59);
      this.Controls.Add(m_pnlBorder3);
      this.Controls.Add(m_labelDate);
      this.Controls.Add(m_pnlBorder2);
      this.Controls.Add(m_labelVersion);
      this.Controls.Add(m_pnlBorder1);
      this.Controls.Add(m_labelModule);
      this.DoubleBuffered      = true;
      this.MaximumSize         = new Size(0, 25);
      this.MinimumSize         = new Size(0, 25);
      this.Name                = "AltoListViewColumnPanel";
      this.Size                = new Size(440, 25);
      this.ResumeLayout(false);
    }
  }
}
