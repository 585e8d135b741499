using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Alto.Controls
{
    /// <summary>
    /// Most recently used files in a menu, newest first, kept under a registry key of the current
    /// user as values File1, File2... Menu items carry their file path in Tag; a click hands the
    /// item's number (0 for the newest) and path to the ClickedHandler.
    /// </summary>
    public abstract class MruStripMenu
    {
        public delegate void ClickedHandler(int number, string filename);

        private readonly ClickedHandler m_clickedHandler;
        private readonly string m_registryKeyName;
        private readonly int m_maxEntries;
        protected readonly List<string> m_files = new List<string>();

        protected MruStripMenu(ClickedHandler clickedHandler, string registryKeyName, int maxEntries)
        {
            m_clickedHandler = clickedHandler;
            m_registryKeyName = registryKeyName;
            m_maxEntries = maxEntries;
        }

        /// <summary>
        /// Puts the files into the menu again after the list changed.
        /// </summary>
        protected abstract void UpdateMenu();

        protected ToolStripMenuItem CreateMenuItem(int number)
        {
            var item = new ToolStripMenuItem("&" + (number + 1) + " " + m_files[number]);
            item.Tag = m_files[number];
            item.Click += (sender, e) => m_clickedHandler(number, m_files[number]);
            return item;
        }

        /// <summary>
        /// Puts fileName first; a path already listed moves up, and the oldest beyond the maximum
        /// drops out.
        /// </summary>
        public void AddFile(string fileName)
        {
            int index = m_files.FindIndex(file => string.Equals(file, fileName, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                m_files.RemoveAt(index);
            }
            m_files.Insert(0, fileName);
            if (m_files.Count > m_maxEntries)
            {
                m_files.RemoveRange(m_maxEntries, m_files.Count - m_maxEntries);
            }
            UpdateMenu();
        }

        public void SetFirstFile(int number)
        {
            AddFile(m_files[number]);
        }

        public void RemoveFile(int number)
        {
            m_files.RemoveAt(number);
            UpdateMenu();
        }

        public void LoadFromRegistry()
        {
            m_files.Clear();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_registryKeyName))
            {
                if (key != null)
                {
                    for (int i = 0; i < m_maxEntries; i++)
                    {
                        string file = key.GetValue("File" + (i + 1)) as string;
                        if (file == null)
                        {
                            break;
                        }
                        m_files.Add(file);
                    }
                }
            }
            UpdateMenu();
        }

        public void SaveToRegistry()
        {
            Registry.CurrentUser.DeleteSubKeyTree(m_registryKeyName, false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_registryKeyName))
            {
                for (int i = 0; i < m_files.Count; i++)
                {
                    key.SetValue("File" + (i + 1), m_files[i]);
                }
            }
        }
    }

    /// <summary>
    /// Lists the files directly in the owning menu, where the placeholder item stands; the
    /// placeholder shows only while the list is empty.
    /// </summary>
    public class MruStripMenuInline : MruStripMenu
    {
        private readonly ToolStripMenuItem m_owningMenu;
        private readonly ToolStripMenuItem m_placeholder;
        private readonly List<ToolStripMenuItem> m_items = new List<ToolStripMenuItem>();

        public MruStripMenuInline(ToolStripMenuItem owningMenu, ToolStripMenuItem placeholderItem, ClickedHandler clickedHandler, string registryKeyName, int maxEntries)
            : base(clickedHandler, registryKeyName, maxEntries)
        {
            m_owningMenu = owningMenu;
            m_placeholder = placeholderItem;
            m_placeholder.Enabled = false;
        }

        public ToolStripItemCollection MenuItems
        {
            get { return m_owningMenu.DropDownItems; }
        }

        protected override void UpdateMenu()
        {
            foreach (ToolStripMenuItem item in m_items)
            {
                m_owningMenu.DropDownItems.Remove(item);
                item.Dispose();
            }
            m_items.Clear();

            int position = m_owningMenu.DropDownItems.IndexOf(m_placeholder);
            for (int i = 0; i < m_files.Count; i++)
            {
                m_items.Add(CreateMenuItem(i));
                m_owningMenu.DropDownItems.Insert(position + 1 + i, m_items[i]);
            }
            m_placeholder.Visible = (m_files.Count == 0);
        }
    }
}
