using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// A list of labels, check boxes or other ALBItemBase items, stacked in an ALBListingPanel
    /// and scrolled by an AltoVScrollBar at the right. The BRT_ members serve the batch renamer's
    /// file list.
    /// </summary>
    public class AltoListBox : UserControl
    {
        public delegate void AltoListBoxEventHandler(AltoListBox sender);

        /// <summary>
        /// Raised by every text or file path check box of the list.
        /// </summary>
        public event ALBTextCheckBoxCheckedChangeEventHandler TextCheckBoxCheckedChanged;
        /// <summary>
        /// Raised when the list scrolls or its items change.
        /// </summary>
        public event AltoListBoxEventHandler DisplayingItemChanged;

        private const int SCROLL_BAR_WIDTH = 12;
        private const int MAX_PATH = 260;

        private readonly ALBListingPanel m_pnlListing = new ALBListingPanel();
        private readonly AltoVScrollBar m_vScrollBar = new AltoVScrollBar();
        private int m_itemXOffset;

        public AltoListBox()
        {
            m_vScrollBar.Dock = DockStyle.Right;
            m_vScrollBar.Width = SCROLL_BAR_WIDTH;
            m_vScrollBar.Minimum = 0;
            m_vScrollBar.Visible = false;
            m_vScrollBar.ValueChanged += new EventHandler(m_vScrollBar_ValueChanged);

            m_pnlListing.Dock = DockStyle.Fill;
            m_pnlListing.MouseWheel += new MouseEventHandler(m_pnlListing_MouseWheel);
            m_pnlListing.DragEnter += (sender, e) => OnDragEnter(e);
            m_pnlListing.DragDrop += (sender, e) => OnDragDrop(e);

            Controls.Add(m_pnlListing);
            Controls.Add(m_vScrollBar);
        }

        #region Properties

        /// <summary>
        /// Drops on the items are taken as drops on the list box.
        /// </summary>
        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                m_pnlListing.AllowDrop = value;
            }
        }

        public Panel InnerPanel
        {
            get { return m_pnlListing; }
        }

        /// <summary>
        /// Left margin of the items added after it is set.
        /// </summary>
        public int ItemXOffset
        {
            get { return m_itemXOffset; }
            set { m_itemXOffset = value; }
        }

        public Color ListBackColor
        {
            get { return m_pnlListing.BackColor; }
            set { m_pnlListing.BackColor = value; }
        }

        public Color ArrowNormalColor
        {
            get { return m_vScrollBar.ArrowNormalColor; }
            set { m_vScrollBar.ArrowNormalColor = value; }
        }

        public Color ArrowHotColor
        {
            get { return m_vScrollBar.ArrowHoverColro; }
            set { m_vScrollBar.ArrowHoverColro = value; }
        }

        public Color ArrowPressedColor
        {
            get { return m_vScrollBar.ArrowPressedColor; }
            set { m_vScrollBar.ArrowPressedColor = value; }
        }

        public Color ScrollTrackColor
        {
            get { return m_vScrollBar.TrackColor; }
            set { m_vScrollBar.TrackColor = value; }
        }

        public Color ThumbNormalColor
        {
            get { return m_vScrollBar.ThumbNormalColor; }
            set { m_vScrollBar.ThumbNormalColor = value; }
        }

        public Color ThumbMovedColor
        {
            get { return m_vScrollBar.ThumbMovedColor; }
            set { m_vScrollBar.ThumbMovedColor = value; }
        }

        #endregion

        #region Items

        /// <summary>
        /// Width the items get: the whole list box less the scroll bar.
        /// </summary>
        public int GetListingAreaWidth()
        {
            return ClientSize.Width - SCROLL_BAR_WIDTH;
        }

        public void AddItems(List<ALBItemBase> items)
        {
            m_pnlListing.ItemList.AddRange(items);
            UpdateList(false);
        }

        /// <summary>
        /// bUpdate lays out the scroll bar and repaints at once; bScrollToBottom shows the end of
        /// the list.
        /// </summary>
        public void AddLabels(IList<string> texts, bool bUpdate, bool bScrollToBottom)
        {
            foreach (string text in texts)
            {
                m_pnlListing.ItemList.Add(new ALBLabel(text, m_pnlListing.ItemsHeight, GetListingAreaWidth(), m_itemXOffset));
            }
            if (bUpdate)
            {
                UpdateList(bScrollToBottom);
            }
        }

        /// <summary>
        /// userDatas[i] is attached to texts[i]; every new box gets bChecked.
        /// </summary>
        public void AddTextCheckBoxes(IList<string> texts, IList userDatas, bool bChecked, bool bScrollToBottom)
        {
            for (int i = 0; i < texts.Count; i++)
            {
                AddCheckBox(new ALBTextCheckBox(texts[i], userDatas[i], bChecked, m_pnlListing.ItemsHeight, GetListingAreaWidth(), m_itemXOffset));
            }
            UpdateList(bScrollToBottom);
        }

        public void AddFilePathCheckBoxes(IList<string> filePaths, IList userDatas, bool bChecked, bool bScrollToBottom)
        {
            for (int i = 0; i < filePaths.Count; i++)
            {
                AddCheckBox(new ALBFilePathCheckBox(filePaths[i], userDatas[i], bChecked, m_pnlListing.ItemsHeight, GetListingAreaWidth(), m_itemXOffset));
            }
            UpdateList(bScrollToBottom);
        }

        private void AddCheckBox(ALBTextCheckBox item)
        {
            item.CheckedChanged += new ALBTextCheckBoxCheckedChangeEventHandler(item_CheckedChanged);
            m_pnlListing.ItemList.Add(item);
        }

        public void ClearAllItem()
        {
            m_pnlListing.ItemList.Clear();
            UpdateList(false);
        }

        /// <summary>
        /// Texts of the checked boxes that are not file paths, in list order.
        /// </summary>
        public List<string> GetCheckedTextList()
        {
            return m_pnlListing.ItemList.OfType<ALBTextCheckBox>().Where(item => !(item is ALBFilePathCheckBox) && item.Checked).Select(item => item.Text).ToList();
        }

        public List<string> GetCheckedFilePathList()
        {
            return m_pnlListing.ItemList.OfType<ALBFilePathCheckBox>().Where(item => item.Checked).Select(item => item.Text).ToList();
        }

        public void SetSameCheckToAllTextCheckBox(bool check)
        {
            SetSameCheck(m_pnlListing.ItemList.OfType<ALBTextCheckBox>().Where(item => !(item is ALBFilePathCheckBox)), check);
        }

        public void SetSameCheckToAllFilePathCheckBox(bool check)
        {
            SetSameCheck(m_pnlListing.ItemList.OfType<ALBFilePathCheckBox>(), check);
        }

        private void SetSameCheck(IEnumerable<ALBTextCheckBox> items, bool check)
        {
            foreach (ALBTextCheckBox item in items.ToList())
            {
                item.Checked = check;
            }
            m_pnlListing.Invalidate();
        }

        #endregion

        #region Batch renamer

        public List<ALBRenameToolFilePathCheckBox> BRT_GetAllRenameToolFilePathCheckBoxItem()
        {
            return m_pnlListing.ItemList.OfType<ALBRenameToolFilePathCheckBox>().ToList();
        }

        public List<string> BRT_GetAllRenameToolFilePaths()
        {
            return BRT_GetAllRenameToolFilePathCheckBoxItem().Select(item => item.Text).ToList();
        }

        public List<string> BRT_GetCheckedRenameToolFilePathList()
        {
            return BRT_GetAllRenameToolFilePathCheckBoxItem().Where(item => item.Checked).Select(item => item.Text).ToList();
        }

        /// <summary>
        /// Adds the box without raising anything; BRT_FinishedAddRenameToolFilePathCheckBox ends
        /// a series of adds.
        /// </summary>
        public void BRT_AddRenameToolFilePathCheckBox(string filePath, bool check, ALBTextCheckBoxCheckedChangeEventHandler checkedChanged)
        {
            var item = new ALBRenameToolFilePathCheckBox(filePath, check, m_pnlListing.ItemsHeight, GetListingAreaWidth(), m_itemXOffset);
            item.CheckedChanged += checkedChanged;
            AddCheckBox(item);
        }

        /// <summary>
        /// Lays out the list and raises the last box's CheckedChanged once, so its handler
        /// refreshes what depends on the files.
        /// </summary>
        public void BRT_FinishedAddRenameToolFilePathCheckBox()
        {
            UpdateList(false);
            ALBRenameToolFilePathCheckBox last = BRT_GetAllRenameToolFilePathCheckBoxItem().LastOrDefault();
            if (last != null)
            {
                last.RaiseCheckedChanged();
            }
        }

        public void BRT_SetSameCheckToAllRenameToolFilePathCheckBox(bool check)
        {
            SetSameCheck(BRT_GetAllRenameToolFilePathCheckBoxItem(), check);
        }

        /// <summary>
        /// renamedFileNames maps file paths to their new file names; files missing from it get no
        /// preview.
        /// </summary>
        public void BRT_UpdateRenamedFileNames(Dictionary<string, string> renamedFileNames)
        {
            foreach (ALBRenameToolFilePathCheckBox item in BRT_GetAllRenameToolFilePathCheckBoxItem())
            {
                string renamed;
                item.RenamedFileName = renamedFileNames.TryGetValue(item.Text, out renamed) ? renamed : string.Empty;
            }
            m_pnlListing.Invalidate();
        }

        /// <summary>
        /// Paths the checked files get: in their own folders, or all in one folder when they are
        /// copied to a new one.
        /// </summary>
        private List<string> GetRenamedPaths(bool bCopyToNewFolder)
        {
            return BRT_GetAllRenameToolFilePathCheckBoxItem().Where(item => item.Checked)
                .Select(item => bCopyToNewFolder ? item.RenamedFileName : Path.Combine(Path.GetDirectoryName(item.Text), item.RenamedFileName))
                .ToList();
        }

        /// <summary>
        /// True when two checked files would end with the same name (file names compare without
        /// case, as on Windows).
        /// </summary>
        public bool BRT_CheckRenamedFileNameDuplicate(bool bCopyToNewFolder)
        {
            List<string> paths = GetRenamedPaths(bCopyToNewFolder);
            return paths.Distinct(StringComparer.OrdinalIgnoreCase).Count() != paths.Count;
        }

        /// <summary>
        /// True when every renamed path fits in MAX_PATH.
        /// </summary>
        public bool BRT_CheckRenamedFileNameLength()
        {
            return GetRenamedPaths(false).TrueForAll(path => path.Length < MAX_PATH);
        }

        /// <summary>
        /// True when no checked file lies in the destination folder.
        /// </summary>
        public bool BRT_CheckCopySourceAndDestinationFoldersCollision(string destinationFolder)
        {
            string destination = Path.GetFullPath(destinationFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return !BRT_GetCheckedRenameToolFilePathList().Exists(path =>
                string.Equals(Path.GetFullPath(Path.GetDirectoryName(path)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), destination, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The new name of the file under the mouse cursor and where to show it in InnerPanel.
        /// False when the cursor is on no previewed new name.
        /// </summary>
        public bool BRT_GetRenamedFileNameUnderCursor(out string renamedFileName, out Point toolTipPoint)
        {
            renamedFileName = string.Empty;
            toolTipPoint = m_pnlListing.PointToClient(Cursor.Position);
            var listPoint = new Point(toolTipPoint.X, toolTipPoint.Y - m_pnlListing.UserTopPosition);
            foreach (ALBRenameToolFilePathCheckBox item in m_pnlListing.DisplayingItemList.OfType<ALBRenameToolFilePathCheckBox>())
            {
                if (item.Checked && item.RenamedFileName != string.Empty && item.RenamedFileNameRectangle.Contains(listPoint))
                {
                    renamedFileName = item.RenamedFileName;
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Scrolling

        /// <summary>
        /// The scroll bar shows only while the items are taller than the panel.
        /// </summary>
        private void UpdateList(bool bScrollToBottom)
        {
            int itemsHeight = m_pnlListing.ItemsHeight;
            int viewHeight = ClientSize.Height;
            m_vScrollBar.Visible = itemsHeight > viewHeight;
            m_vScrollBar.Maximum = Math.Max(itemsHeight, viewHeight);
            m_vScrollBar.LargeChange = viewHeight;
            m_vScrollBar.SmallChange = ALBLabel.ITEM_HEIGHT;
            m_vScrollBar.Value = bScrollToBottom ? m_vScrollBar.Maximum : m_vScrollBar.Value;
            m_pnlListing.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateList(false);
        }

        private void m_vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            m_pnlListing.UserTopPosition = -m_vScrollBar.Value;
            if (DisplayingItemChanged != null)
            {
                DisplayingItemChanged(this);
            }
        }

        private void m_pnlListing_MouseWheel(object sender, MouseEventArgs e)
        {
            if (m_vScrollBar.Visible)
            {
                m_vScrollBar.Value = m_vScrollBar.Value - e.Delta / 120 * m_vScrollBar.SmallChange;
            }
        }

        private void item_CheckedChanged(string text, bool check)
        {
            if (TextCheckBoxCheckedChanged != null)
            {
                TextCheckBoxCheckedChanged(text, check);
            }
        }

        #endregion
    }
}
