/*
 * Declares a callback signature that takes an int index and a float value.
 */
namespace Alto.Controls
{
    public delegate void OnBandValueChangEventHandler(int index, float value);
}
