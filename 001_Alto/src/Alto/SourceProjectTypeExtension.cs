/*
 * Maps each source project type to the display text used on the project information dialog. Only
 * the nine listed values are handled. Any other value, such as an undefined integer cast to the
 * enum, throws an ArgumentException with no message.
 */
using System;
using Alto.Data;

namespace Alto
{
    public static class SourceProjectTypeExtension
    {
        /// <summary>
        /// Most names are returned as declared, but Adx2 becomes "ADX2", FMODStudio gains a space
        /// and Plugin becomes "Plug-In".
        /// </summary>
        public static string ToFriendlyString(this SourceProject.SourceProjectType me)
        {
            switch (me)
            {
                case SourceProject.SourceProjectType.Adx2:
                    return "ADX2";

                case SourceProject.SourceProjectType.Excel:
                    return "Excel";

                case SourceProject.SourceProjectType.Fabric:
                    return "Fabric";

                case SourceProject.SourceProjectType.FMOD:
                    return "FMOD";

                case SourceProject.SourceProjectType.FMODStudio:
                    return "FMOD Studio";

                case SourceProject.SourceProjectType.Folder:
                    return "Folder";

                case SourceProject.SourceProjectType.Plugin:
                    return "Plug-In";

                case SourceProject.SourceProjectType.Wwise:
                    return "Wwise";

                case SourceProject.SourceProjectType.Sofdec2:
                    return "Sofdec2";

                default:
                    throw new ArgumentException();
            }
        }
    }
}
