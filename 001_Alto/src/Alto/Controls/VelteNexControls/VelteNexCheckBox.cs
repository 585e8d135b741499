/*
 * Check box that adds a settable ParameterName string to AltoCheckBox.
 */
namespace Alto.Controls.VelteNexControls
{
    using VelteNex.Data;
    using static VelteNex.Data.Parameter;

    public class VelteNexCheckBox : AltoCheckBox
    {
        public string ParameterName { get; set; }
    }
}
