/*
 * Adds an extension method that copies a Windows Forms control collection into a new, separate
 * List of controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alto.Forms.CriwareTools
{
    public static class ControlCollectionExt
    {
        public static List<Control> ToList(this Control.ControlCollection me)
        {
            List<Control> rt = new List<Control>();

            // Keeps the collection's enumeration order; an empty collection gives an empty list.
            foreach (Control c in me)
            {
                rt.Add(c);
            }

            return rt;
        }
    }
}
