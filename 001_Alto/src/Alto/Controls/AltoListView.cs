/*
 * Shows a scrollable three-column list whose columns can be resized by dragging borders in a
 * header strip. Each column is a RowPanel that keeps its own strings and grows by LABEL_HEIGHT for
 * each row, placed inside m_pnlRows below the header. The width and left edge of each column are
 * read from AltoListViewColumnPanel. When the header changes size, the inner panel takes its
 * width, which realigns the row panels and resets the horizontal scroll range. Vertical scrolling
 * moves the three row panels up together, and horizontal scrolling moves the whole inner panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
  public class AltoListView : UserControl
  {
    private const int               LABEL_HEIGHT = 16;
    /// <summary>
    /// One panel per column. They are created in AddRowPanels during OnLoad and are null before
    /// that.
    /// </summary>
    private AltoListView.RowPanel   m_pnlModules;
    private AltoListView.RowPanel   m_pnlVersions;
    private AltoListView.RowPanel   m_pnlDates;

    private IContainer              components;
    private AltoHScrollBar          m_scrollHori;
    private Panel                   m_pnlDeadSpace;
    private AltoVScrollBar          m_scrollVerti;
    private AltoDoubleBufferedPanel m_pnlOuter;
    private AltoDoubleBufferedPanel m_pnlInner;
    private AltoListViewColumnPanel m_pnlColumnHeaders;
    private AltoDoubleBufferedPanel m_pnlRows;

    public AltoListView()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Appends one entry to each column so that rows line up by index. Each panel grows by
    /// LABEL_HEIGHT. The panels only exist after OnLoad has run.
    /// </summary>
    public void    AddRow(string moduleName, string versionStr, string dateStr)
    {
      m_pnlModules.AddRow(moduleName);
      m_pnlVersions.AddRow(versionStr);
      m_pnlDates.AddRow(dateStr);
    }



    /// <summary>
    /// Each list is appended on its own, and each panel's height is recomputed from its own total
    /// count. Lists of different lengths therefore give columns of different heights. Only the
    /// module panel's height sets the vertical scroll range.
    /// </summary>
    public void    AddRows(List<string> moduleNames, List<string> moduleVersions, List<string> moduleCreateDates)
    {
      m_pnlModules.AddRows(moduleNames);
      m_pnlVersions.AddRows(moduleVersions);
      m_pnlDates.AddRows(moduleCreateDates);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      this.Disposed         += new EventHandler(AltoListView_Disposed);
      m_pnlInner.SizeChanged += new EventHandler(m_pnlInner_SizeChanged);
      m_pnlInner.Size       = m_pnlOuter.Size;

      m_scrollHori.Value    = 0;
      m_scrollHori.Scroll   += new EventHandler(m_scrollHori_Scroll);

      m_scrollVerti.Value   = 0;
      m_scrollVerti.Scroll  += new EventHandler(m_scrollVerti_Scroll);

      m_pnlColumnHeaders.SizeChanged += new EventHandler(m_pnlColumnHeaders_SizeChanged);

      AddRowPanels();
    }



    protected override void OnMouseWheel(MouseEventArgs e)
    {
      // call the base class
      base.OnMouseWheel(e);

      // if the scroller is available
      if ( m_scrollVerti.Enabled )
      {
        // A positive delta moves toward the top by subtracting SmallChange. A zero or negative
        // delta moves down.
        int     sign = Math.Sign(e.Delta);

        // if the data is increasing
        if ( sign == 1 )
        {
          m_scrollVerti.Value -= m_scrollVerti.SmallChange;
        }
        // otherwise
        else
        {
          m_scrollVerti.Value += m_scrollVerti.SmallChange;
        }
      }
    }


    /// <summary>
    /// Every column starts at Top 0 and copies its width and left edge from the header. Only the
    /// module panel subscribes to SizeChanged, because its height is used as the vertical scroll
    /// range for all three columns.
    /// </summary>
    private void    AddRowPanels()
    {
      m_pnlModules = new RowPanel();
      m_pnlModules.BackColor  = Color.FromArgb(32, 47, 64);
      m_pnlModules.Width      = m_pnlColumnHeaders.ModuleColumnWidth;
      m_pnlModules.Left       = m_pnlColumnHeaders.ModuleColumnLeft;
      m_pnlModules.Top        = 0;
      m_pnlModules.SizeChanged += new EventHandler(m_pnlModules_SizeChanged);
      m_pnlRows.Controls.Add(m_pnlModules);


      m_pnlVersions = new RowPanel();
      m_pnlVersions.BackColor = Color.FromArgb(32, 47, 64);
      m_pnlVersions.Width     = m_pnlColumnHeaders.VersionColumnWidth;
      m_pnlVersions.Left      = m_pnlColumnHeaders.VersitionColumnLeft;
      m_pnlVersions.Top       = 0;
      m_pnlRows.Controls.Add(m_pnlVersions);

      m_pnlDates = new RowPanel();
      m_pnlDates.BackColor    = Color.FromArgb(32, 47, 64);
      m_pnlDates.Width        = m_pnlColumnHeaders.DateColumnWidth;
      m_pnlDates.Left         = m_pnlColumnHeaders.DateColumnLeft;
      m_pnlDates.Top          = 0;
      m_pnlRows.Controls.Add(m_pnlDates);
    }



    /// <summary>
    /// Recomputes the horizontal range. For example, an inner width of 600 and an outer width of
    /// 352 give Maximum 600, LargeChange 352 and SmallChange 60. It then stretches the rows area
    /// and realigns the columns to the header's current borders.
    /// </summary>
    private void    m_pnlInner_SizeChanged(object sender, EventArgs e)
    {
      if ( m_scrollHori != null )
      {
        m_scrollHori.Minimum      = 0;
        m_scrollHori.Maximum      = m_pnlInner.Width;
        m_scrollHori.LargeChange  = m_pnlOuter.Width;
        m_scrollHori.SmallChange  = (int) ( m_pnlInner.Width * 0.1f );
      }

      if ( m_pnlRows != null )
      {
        m_pnlRows.Width  = m_pnlInner.Width;
        // The rows area fills what lies under the header. For example, an inner height of 327
        // minus the 25 px header leaves 302.
        m_pnlRows.Height = m_pnlInner.Height - m_pnlColumnHeaders.Height;
        m_pnlRows.Top    = m_pnlColumnHeaders.Bottom;
      }

      if ( m_pnlModules != null )
      {
        m_pnlModules.Width = m_pnlColumnHeaders.ModuleColumnWidth;
        m_pnlModules.Left  = m_pnlColumnHeaders.ModuleColumnLeft;
      }

      if ( m_pnlVersions != null )
      {
        m_pnlVersions.Width = m_pnlColumnHeaders.VersionColumnWidth;
        m_pnlVersions.Left  = m_pnlColumnHeaders.VersitionColumnLeft;
      }

      if ( m_pnlDates != null )
      {
        m_pnlDates.Width = m_pnlColumnHeaders.DateColumnWidth;
        m_pnlDates.Left  = m_pnlColumnHeaders.DateColumnLeft;
      }

      m_pnlOuter.Refresh();
    }



    /// <summary>
    /// For example, 40 module rows make a height of 640, so Maximum is 640 and SmallChange is 64.
    /// LargeChange is the visible rows height.
    /// </summary>
    private void    m_pnlModules_SizeChanged(object sender, EventArgs e)
    {
      if ( m_scrollVerti != null )
      {
        m_scrollVerti.Minimum      = 0;
        m_scrollVerti.Maximum      = m_pnlModules.Height;
        m_scrollVerti.LargeChange  = m_pnlRows.Height;
        m_scrollVerti.SmallChange  = (int) ( m_pnlModules.Height * 0.1f );
      }
    }



    /// <summary>
    /// All three panels shift by the same negative offset so their rows stay aligned, and m_pnlRows
    /// clips them.
    /// </summary>
    private void    m_scrollVerti_Scroll(object sender, EventArgs e)
    {
      m_pnlModules.Top = -m_scrollVerti.Value;
      m_pnlVersions.Top = -m_scrollVerti.Value;
      m_pnlDates.Top = -m_scrollVerti.Value;

      m_pnlRows.Refresh();
    }



    /// <summary>
    /// Moving the whole inner panel keeps each header cell above its column while scrolling.
    /// </summary>
    private void    m_scrollHori_Scroll(object sender, EventArgs e)
    {
      m_pnlInner.Left = -m_scrollHori.Value;

      m_pnlRows.Refresh();
    }



    /// <summary>
    /// The header's width changes when a border is dragged. Copying that width to the inner panel
    /// fires m_pnlInner_SizeChanged, which realigns the row panels.
    /// </summary>
    private void    m_pnlColumnHeaders_SizeChanged(object sender, EventArgs e)
    {
      m_pnlInner.Width = m_pnlColumnHeaders.Width;
    }



    /// <summary>
    /// The row panels are created outside InitializeComponent, so components does not track them
    /// and they are disposed here.
    /// </summary>
    private void    AltoListView_Disposed(object sender, EventArgs e)
    {
      if ( m_pnlModules != null )
      {
        m_pnlModules.Dispose();
      }

      if ( m_pnlVersions != null )
      {
        m_pnlVersions.Dispose();
      }

      if ( m_pnlDates != null )
      {
        m_pnlDates.Dispose();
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
      m_pnlDeadSpace     = new Panel();
      m_pnlOuter         = new AltoDoubleBufferedPanel();
      m_pnlInner         = new AltoDoubleBufferedPanel();
      m_pnlRows          = new AltoDoubleBufferedPanel();
      m_pnlColumnHeaders = new AltoListViewColumnPanel();
      m_scrollVerti      = new AltoVScrollBar();
      m_scrollHori       = new AltoHScrollBar();
      m_pnlOuter.SuspendLayout();
      m_pnlInner.SuspendLayout();
      this.SuspendLayout();

      // m_pnlDeadSpace
      m_pnlDeadSpace.Anchor   = AnchorStyles.Bottom | AnchorStyles.Right;
      m_pnlDeadSpace.Location = new Point(352, 327);
      m_pnlDeadSpace.Margin   = new Padding(0);
      m_pnlDeadSpace.Name     = "m_pnlDeadSpace";
      m_pnlDeadSpace.Size     = new Size(8, 8);
      m_pnlDeadSpace.TabIndex = 2;

      // m_pnlOuter
      m_pnlOuter.Anchor    = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      m_pnlOuter.BackColor = Color.FromArgb(28, 42, 59);
      m_pnlOuter.Controls.Add(m_pnlInner);
      m_pnlOuter.Location  = new Point(0, 0);
      m_pnlOuter.Margin    = new Padding(0);
      m_pnlOuter.Name      = "m_pnlOuter";
      m_pnlOuter.Size      = new Size(352, 327);
      m_pnlOuter.TabIndex  = 4;

      // m_pnlInner
      m_pnlInner.BackColor = Color.FromArgb(28, 42, 59);
      m_pnlInner.Controls.Add(m_pnlRows);
      m_pnlInner.Controls.Add(m_pnlColumnHeaders);
      m_pnlInner.Location  = new Point(0, 0);
      m_pnlInner.Name      = "m_pnlInner";
      m_pnlInner.Size      = new Size(349, 324);
      m_pnlInner.TabIndex  = 0;

      // m_pnlRows
      m_pnlRows.BackColor = Color.FromArgb(28, 42, 59);
      m_pnlRows.Location  = new Point(0, 25);
      m_pnlRows.Margin    = new Padding(0);
      m_pnlRows.Name      = "m_pnlRows";
      m_pnlRows.Size      = new Size(331, 10);
      m_pnlRows.TabIndex  = 1;

      // m_pnlColumnHeaders
      m_pnlColumnHeaders.BackColor   = Color.FromArgb(28, 42, 59);
      m_pnlColumnHeaders.Location    = new Point(0, 0);
      m_pnlColumnHeaders.Margin      = new Padding(0);
      m_pnlColumnHeaders.MaximumSize = new Size(7680, 25);
      m_pnlColumnHeaders.MinimumSize = new Size(0, 25);
      m_pnlColumnHeaders.Name        = "m_pnlColumnHeaders";
      m_pnlColumnHeaders.Size        = new Size(331, 25);
      m_pnlColumnHeaders.TabIndex    = 0;

      // m_scrollVerti
      m_scrollVerti.Anchor            = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      m_scrollVerti.ArrowHoverColro   = Color.FromArgb(161, 171, 183);
      m_scrollVerti.ArrowNormalColor  = Color.FromArgb(113, 123, 135);
      m_scrollVerti.ArrowPressedColor = Color.FromArgb(217, 221, 226);
      m_scrollVerti.LargeChange       = 10;
      m_scrollVerti.Location          = new Point(352, 0);
      m_scrollVerti.Margin            = new Padding(0);
      m_scrollVerti.Maximum           = 100;
      m_scrollVerti.Minimum           = 0;
      m_scrollVerti.Name              = "m_scrollVerti";
      m_scrollVerti.Size              = new Size(8, 327);
      m_scrollVerti.SmallChange       = 1;
      m_scrollVerti.TabIndex          = 3;
      m_scrollVerti.TabStop           = false;
      m_scrollVerti.ThumbMovedColor   = Color.FromArgb(150, 160, 172);
      m_scrollVerti.ThumbNormalColor  = Color.FromArgb(113, 123, 135);
      m_scrollVerti.TrackColor        = Color.FromArgb(58, 73, 90);
      m_scrollVerti.Value             = 0;

      // m_scrollHori
      m_scrollHori.Anchor            = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      m_scrollHori.ArrowHoverColro   = Color.FromArgb(161, 171, 183);
      m_scrollHori.ArrowNormalColor  = Color.FromArgb(113, 123, 135);
      m_scrollHori.ArrowPressedColor = Color.FromArgb(217, 221, 226);
      m_scrollHori.LargeChange       = 10;
      m_scrollHori.Location          = new Point(0, 327);
      m_scrollHori.Margin            = new Padding(0);
      m_scrollHori.Maximum           = 100;
      m_scrollHori.Minimum           = 0;
      m_scrollHori.Name              = "m_scrollHori";
      m_scrollHori.Size              = new Size(352, 8);
      m_scrollHori.SmallChange       = 1;
      m_scrollHori.TabIndex          = 1;
      m_scrollHori.TabStop           = false;
      m_scrollHori.ThumbMovedColor   = Color.FromArgb(150, 160, 172);
      m_scrollHori.ThumbNormalColor  = Color.FromArgb(113, 123, 135);
      m_scrollHori.TrackColor        = Color.FromArgb(58, 73, 90);
      m_scrollHori.Value             = 0;

      // AltoListView
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode       = AutoScaleMode.Dpi;
      this.Controls.Add(m_pnlOuter);
      this.Controls.Add(m_scrollVerti);
      this.Controls.Add(m_pnlDeadSpace);
      this.Controls.Add(m_scrollHori);
      this.DoubleBuffered      = true;
      this.Name                = "AltoListView";
      this.Size                = new Size(360, 335);
      m_pnlOuter.ResumeLayout(false);
      m_pnlInner.ResumeLayout(false);
      this.ResumeLayout(false);
    }



    /// <summary>
    /// One column that paints its strings itself in fixed LABEL_HEIGHT slots. Its height is 16 px
    /// times its row count.
    /// </summary>
    private class RowPanel : Panel
    {
      private List<string>    m_stringList;

      public RowPanel()
      {
        this.DoubleBuffered = true;
        this.Anchor         = AnchorStyles.Left | AnchorStyles.Right;
        this.AutoSize       = false;
        this.Font           = new Font("Calibri", 9.0f);
        this.Height         = 0;
        m_stringList        = new List<string>();
      }

      public void    AddRow(string text)
      {
        m_stringList.Add(text);
        // For example, three rows give a height of 48.
        this.Height += LABEL_HEIGHT;
      }


      public void    AddRows(List<string> stringList)
      {
        m_stringList.AddRange(stringList);
        // The height is recomputed from the total count, which includes rows added earlier.
        this.Height = LABEL_HEIGHT * m_stringList.Count;
      }



      protected override void OnPaint(PaintEventArgs e)
      {
        base.OnPaint(e);

        if ( m_stringList != null )
        {
          Rectangle   rect = new Rectangle();

          // inset by 3 pixels just so the text isn't crammed up against the left edge
          rect.X = 3;
          rect.Y = 0;
          rect.Width = this.Width - 6;     // subtract off enough space for 3 pixels of inset to the right
          rect.Height = LABEL_HEIGHT;
          for ( int i = 0; i < m_stringList.Count; i++ )
          {
            // Skips rows scrolled above the parent's top. With Top at -40, row 0 ends at -24 and
            // is skipped, while row 2 ends at 8 and is drawn.
            if ( ( rect.Bottom + this.Top ) >= 0 )
            {
              TextRenderer.DrawText(e.Graphics, m_stringList[i], this.Font, rect, Color.White, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
            }

            rect.Y += LABEL_HEIGHT;

            // Stops once the next row would start below the parent's visible height.
            if ( ( rect.Top + this.Top ) > this.Parent.Height )
            {
              break;
            }
          }
        }
      }
    }
  }
}
