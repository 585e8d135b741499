/*
 * Chooses the forward or the inverse transform when PitchShifter calls Fourier.FFT.
 */
namespace VelteNex.DSP
{
    public enum TransformDirection
    {
        Forward,
        Backwards
    }
}
