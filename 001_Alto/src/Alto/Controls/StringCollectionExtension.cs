/*
 * Extension methods that change a StringCollection and then call SetJumpListDictionary on the
 * given AltoComboBox, so that call follows every add, range add, remove or clear.
 */
using System.Collections.Generic;

using System.Collections.Specialized;

namespace Alto.Controls
{
    public static class StringCollectionExtension
    {
        public static int AddForAltoComboBox(this StringCollection me, string text, AltoComboBox acb)
        {
            // Keeps the index from Add so callers still get the new item's position after the
            // call.
            int a = me.Add(text);
            acb.SetJumpListDictionary();
            return a;
        }

        public static void AddRangeForAltoComboBox(this StringCollection me, string[] texts, AltoComboBox acb)
        {
            me.AddRange(texts);
            acb.SetJumpListDictionary();
        }

        public static void RemoveForAltoComboBox(this StringCollection me, string text, AltoComboBox acb)
        {
            // Removing an absent string changes nothing, yet SetJumpListDictionary still runs.
            me.Remove(text);
            acb.SetJumpListDictionary();
        }

        public static void ClearForAltoComboBox(this StringCollection me, AltoComboBox acb)
        {
            me.Clear();
            acb.SetJumpListDictionary();
        }
    }

}
