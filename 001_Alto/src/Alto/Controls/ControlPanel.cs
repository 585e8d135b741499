/*
 * Draws a horizontal bar of bitmap buttons arranged in groups of subgroups, and turns mouse input
 * into command events. Painting walks every active subgroup and assigns each drawn button its
 * Position, packing left-aligned groups from the left edge and all other groups from the right
 * edge. The mouse handlers test buttons with IsOver and move them between Normal, Hover, Selected
 * and On, calling Refresh after each pass so the layout is recomputed and redrawn. A press marks
 * buttons Selected; the release raises CommandTriggered with the group, subgroup and button
 * indices of each Selected button. SwitchToSubGroup leaves just one subgroup of a group active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace Alto.Controls
{
    /// <summary>
    /// The button grid panel that is used for some of the graphic user interface.
    /// </summary>
   	public class ControlPanel : UserControl
	{
		#region Variables

		/// <summary>
		/// A group's position in this list is the Group index reported in CommandEventArgs, and
		/// list order is also the packing order on each side.
		/// </summary>
		private System.Collections.Generic.List<CommandGroup> m_Groups = new System.Collections.Generic.List<CommandGroup>();

		#endregion

		#region Properties
		/// <summary>
		/// The grid of buttons.
		/// </summary>
		public System.Collections.Generic.List<CommandGroup> Groups
		{
			get { return m_Groups; }
			set { m_Groups = value; }
		}

		#endregion
		/// <summary>
		/// Designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Delegates

		public delegate void CommandEventHandler ( object sender, CommandEventArgs e );
	
		#endregion

		#region Events

		/// <summary>
		/// Raised from MouseUp once per Selected button, synchronously and before that button's
		/// state is reset.
		/// </summary>
		public event CommandEventHandler CommandTriggered;

		#endregion

		#region EventHandlers
		/// <summary>
		/// Carries three zero-based indices, into Groups, into that group's SubGroups and into that
		/// subgroup's Buttons, as they stood when the mouse was released.
		/// </summary>
		public class CommandEventArgs : System.EventArgs 
		{
			#region Constructors

			public CommandEventArgs ( int group, int subGroup, int button  )
			{
				m_group = group;
				m_subGroup = subGroup;
				m_button = button;
			}
		
			#endregion

			#region Variables

			int m_group;
			int m_subGroup;
			int m_button;

			#endregion 
		
			#region Properties

			public int Group
			{
				get { return m_group; }
				set { m_group = value; }
			}

			public int SubGroup
			{
				get { return m_subGroup; }
				set { m_subGroup = value; }
			}
	
			public int Button
			{
				get { return m_button; }
				set { m_button = value; }
			}
		
			#endregion 
		}

		#endregion

		#region Methods

		/// <summary>
		/// ResizeRedraw matters because the gradient and bottom lines are sized from
		/// ClientRectangle; double buffering with AllPaintingInWmPaint keeps the full repaint on
		/// every mouse move from flickering.
		/// </summary>
		public ControlPanel()
		{
			// Wires the Paint and mouse handlers; without it the panel neither draws nor reacts.
			InitializeComponent();

			// for better performance
			SetStyle ( ControlStyles.UserPaint |
					   ControlStyles.ResizeRedraw |
					   ControlStyles.Selectable  | 
				       ControlStyles.UserMouse   | 
					   ControlStyles.SupportsTransparentBackColor |
					   ControlStyles.AllPaintingInWmPaint |
					   ControlStyles.OptimizedDoubleBuffer, true );
		}

		private void ControlPanel_Load(object sender, System.EventArgs e)
		{
		}

		private void ControlPanel_Paint( object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// In the designer nothing is painted, so only the Silver BackColor shows.
			if ( this.DesignMode )
				return;

			Graphics g = e.Graphics;

			// An angle of 90 runs the gradient from top to bottom, slightly lighter at the top;
			// the brush is disposed at once because a new one is made on every paint.
			System.Drawing.Drawing2D.LinearGradientBrush ltb = new System.Drawing.Drawing2D.LinearGradientBrush( this.ClientRectangle, Color.FromArgb(50, 64, 81), Color.FromArgb(40, 54, 71), 90);
			g.FillRectangle(ltb, this.ClientRectangle);
			ltb.Dispose();

			// Dark line below of gradient

			Rectangle rd = this.ClientRectangle;
			// A 4-pixel band from Bottom-7 to Bottom-4; with height 79 that is rows 72 to 75.
			rd.Y = rd.Bottom - 7;
			rd.Height = 4;
			g.FillRectangle(new SolidBrush(Alto.Colors.DarkLine), rd);
			
			// Grey text line
			Rectangle rect = this.ClientRectangle;
			// Starts 3 pixels above the bottom with full client height; the part beyond the
			// control is clipped, leaving a 3-pixel line.
			rect.Y = rect.Bottom - 3;
			g.FillRectangle(new SolidBrush(Alto.Colors.GreyLine), rect);

			// Offsets for left and right alignments
			int leftPosition = 10;
			// Right-side groups are packed leftward from the client width, so their first button
			// ends flush with the right edge.
			int rightPosition = this.ClientRectangle.Width;

			// Button dimensions: width + space
			int space = 6;
			// Width reserved for a slot with no button or no bitmap, so later buttons keep their
			// places.
			int buttonWidth = 88;


            foreach (CommandGroup group in m_Groups)
            {
                foreach (CommandSubGroup subGroup in group.SubGroups)
                {

                    if (subGroup.Active)
                    {        
                        // Same test as IsGroupShown, which the hover and press handlers use; the
                        // two must match or the mouse would react to buttons that are not drawn.
                        // Below 1400 pixels of width, right-aligned groups are skipped, though the
                        // 50-pixel gap below is still subtracted.
                        if (this.Width >= 1400 || group.GroupAlignment != CommandGroup.Alignment.Right)
                        {
                            // Iterates MaxButtons slots rather than the button count, so the
                            // subgroups of one group take the same width; buttons past MaxButtons
                            // are neither drawn nor given a Position.
                            for (int i = 0; i < group.MaxButtons; i++)
                            {
                                CommandButton cbutton = null;
                                Bitmap bitmap = null;

                                if (i < subGroup.Buttons.Count)
                                {
                                    cbutton = subGroup.Buttons[i];
                                    bitmap = cbutton.GetBitmap();
                                }

                                if (bitmap != null)
                                {
                                    if (group.GroupAlignment == CommandGroup.Alignment.Left)
                                    {
                                        // Vertical centring with integer division, raised 3
                                        // pixels: height 79 and a 40-pixel bitmap give 39/2-3 =
                                        // 16.
                                        cbutton.Position = new Point(leftPosition, (this.Height - bitmap.Height) / 2 - 3);
                                    }
                                    else
                                    {
                                        // Any alignment other than Left is packed from the right,
                                        // with the bitmap's right edge at rightPosition.
                                        cbutton.Position = new Point(rightPosition - bitmap.Width, (this.Height - bitmap.Height) / 2 - 3);
                                    }

                                    g.DrawImage(bitmap, new Rectangle(cbutton.Position, new Size(bitmap.Width, bitmap.Height)));

                                    if (group.GroupAlignment == CommandGroup.Alignment.Left)
                                    {
                                        // Two 80-pixel bitmaps in a left group land at x=10 and
                                        // x=96, leaving leftPosition at 182 before the group gap
                                        // makes it 232.
                                        leftPosition = leftPosition + space + bitmap.Width;
                                    }
                                    else
                                    {
                                        rightPosition = rightPosition - space - bitmap.Width;
                                    }
                                }
                                else
                                {
                                    if (group.GroupAlignment == CommandGroup.Alignment.Left)
                                    {
                                        leftPosition = leftPosition + space + buttonWidth;
                                    }
                                    else
                                    {
                                        rightPosition = rightPosition - space - buttonWidth;
                                    }
                                }
                            }
                        }
                    }
                }
				
				// Gap to the next group
				if ( group.GroupAlignment == CommandGroup.Alignment.Left )
				{
					// Added after every group, even one that drew nothing; several active
					// subgroups in one group each advance the position, so they sit side by side.
					leftPosition += 50;
				}
				else
				{
					rightPosition -= 50;
				}
			}
		}

		private bool IsGroupShown ( CommandGroup group )
		{
			return this.Width >= 1400 || group.GroupAlignment != CommandGroup.Alignment.Right;
		}

		/// <summary>
		/// The first pass stops all hover updates while any button of an active subgroup is
		/// Selected, so a pressed button keeps its look while the pointer moves; this check ignores
		/// the width rule.
		/// </summary>
		private void ControlPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( this.DesignMode )
				return;

			// Abort if a button is selected
			foreach ( CommandGroup group in m_Groups )
			{
				foreach ( CommandSubGroup subGroup in group.SubGroups )
				{
					if ( subGroup.Active )
					{
						foreach ( CommandButton button in subGroup.Buttons )
						{
							if ( button.State == CommandButton.ButtonState.Selected )
								return;
						}
					}
				}
			}
		
			// Set hover or normal states
			foreach ( CommandGroup group in m_Groups )
			{
				foreach ( CommandSubGroup subGroup in group.SubGroups )
				{
					if ( subGroup.Active && IsGroupShown ( group ) )
					{
						foreach ( CommandButton button in subGroup.Buttons )
						{
							// Only Normal and Hover buttons change here; Selected and On buttons
							// keep their state, so a switch that is On shows no hover.
							if ( button.State == CommandButton.ButtonState.Normal || button.State == CommandButton.ButtonState.Hover )
							{
								if ( button.IsOver ( e.Location ) )
								{
									button.State = CommandButton.ButtonState.Hover;
								}
								else
								{
									button.State = CommandButton.ButtonState.Normal;
								}
							}
						}
					}
				}
			}

			// Repaints on every move, which also recomputes each drawn button's Position.
			this.Refresh();
		}


		private void ControlPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( this.DesignMode )
				return;

			// Set selected or normal states
			foreach ( CommandGroup group in m_Groups )
			{
				foreach ( CommandSubGroup subGroup in group.SubGroups )
				{
					if ( subGroup.Active && IsGroupShown ( group ) )
					{
						foreach ( CommandButton button in subGroup.Buttons )
						{
							// On buttons are skipped, so a switch that is on cannot be pressed
							// again here; overlapping buttons under the pointer would all become
							// Selected.
							if ( button.State == CommandButton.ButtonState.Normal || button.State == CommandButton.ButtonState.Hover )
							{
								if ( button.IsOver ( e.Location ) )
								{
									button.State = CommandButton.ButtonState.Selected;
								}
							}
						}
					}
				}
			}

			this.Refresh();
		}

		/// <summary>
		/// Index loops supply the values for CommandEventArgs. Neither the release point nor
		/// IsGroupShown is checked: each button still Selected fires, and a press is cancelled only
		/// by MouseLeave resetting it to Normal.
		/// </summary>
		private void ControlPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( this.DesignMode )
				return;

			for ( int i = 0; i < m_Groups.Count; i++ )
			{
				CommandGroup group = (CommandGroup) m_Groups[i];

				for ( int s = 0; s < group.SubGroups.Count; s++ )
				{
					CommandSubGroup subGroup = group.SubGroups[s];

					if ( subGroup.Active )
					{
						for ( int b = 0; b < subGroup.Buttons.Count; b++ )
						{				
							CommandButton button = subGroup.Buttons[b];

							if ( button.State == CommandButton.ButtonState.Selected )
							{
								if ( this.CommandTriggered != null )
								{
									// Handlers run before the state change below, so they still
									// see the button as Selected.
									this.CommandTriggered ( this, new CommandEventArgs ( i, s, b ) );
								}
		
								// A switch stays On afterwards, since the hover, press and leave
								// handlers never change an On button.
								if ( button.IsSwitch )
								{
									button.State = CommandButton.ButtonState.On;
								}
								else
								{
									button.State = CommandButton.ButtonState.Normal;
								}
							}
						}
					}
				}
			}

			this.Refresh();
		}

		private void ControlPanel_MouseLeave(object sender, System.EventArgs e)
		{
			if ( this.DesignMode )
				return;

			// Set normal states
			foreach ( CommandGroup group in m_Groups )
			{
				foreach ( CommandSubGroup subGroup in group.SubGroups )
				{
					if ( subGroup.Active )
					{
						foreach ( CommandButton button in subGroup.Buttons )
						{
							// Leaving the panel returns Hover and Selected buttons to Normal while
							// On is kept.
							if ( button.State == CommandButton.ButtonState.Selected || button.State == CommandButton.ButtonState.Hover )
							{
								button.State = CommandButton.ButtonState.Normal;				
							}
						}
					}
				}
			}

			this.Refresh();
		}

		/// <summary>
		/// Makes the subGroup-th subgroup the only active one; a subGroup with no match leaves all
		/// inactive, and a group outside Groups throws ArgumentOutOfRangeException from the list
		/// indexer.
		/// </summary>
		public void SwitchToSubGroup ( int group, int subGroup )
		{
			if ( this.DesignMode )
				return;

			for ( int i = 0; i < m_Groups [ group ].SubGroups.Count; i++ )
			{
				m_Groups [ group ].SubGroups [ i ].Active = ( i == subGroup );
			}

			this.Refresh();
		}

		#endregion

        #region Control Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ControlPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Silver;
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ControlPanel";
			this.Size = new System.Drawing.Size(943, 79);
			this.Load += new System.EventHandler(this.ControlPanel_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlPanel_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseDown);
			this.MouseLeave += new System.EventHandler(this.ControlPanel_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseUp);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
    }
}
