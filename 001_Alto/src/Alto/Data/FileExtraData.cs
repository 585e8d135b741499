/*
 * A plain holder for per-file details: a character, an actor, a script line and a list of tags,
 * with no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alto.Data
{
    public class FileExtraData
    {
        private String m_character;
        private String m_actor;
        private String m_scriptLine;
        /// <summary>
        /// This field has no initializer, so MetaTags is null until a list is assigned.
        /// </summary>
        private List<string> m_metaTags;
        public String Character
        {
            get { return m_character; }
            set { m_character = value; }
        }

        public String Actor
        {
            get { return m_actor; }
            set { m_actor = value; }
        }

        public String ScriptLine
        {
            get { return m_scriptLine; }
            set { m_scriptLine = value; }
        }
        public List<String> MetaTags
        {
            get { return m_metaTags; ; }
            set { m_metaTags = value; }
        }
    }
}
