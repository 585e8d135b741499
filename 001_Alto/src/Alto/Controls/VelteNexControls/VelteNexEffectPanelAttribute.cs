using System;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Ties an effect panel class to the rack type it edits; the tool window looks the panel up
    /// by this type, and the panel takes its title from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class VelteNexEffectPanelAttribute : Attribute
    {
        public VelteNexEffectPanelAttribute(Type effectType)
        {
            EffectType = effectType;
        }

        public Type EffectType { get; private set; }
    }
}
