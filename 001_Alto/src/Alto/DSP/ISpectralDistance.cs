using Alto.DSP;

namespace Alto.Metrics
{
    /// <summary>
    /// A distance between two spectra, used by Spectrum.Compare.
    /// </summary>
    public interface ISpectralDistance
    {
        float Calculate(Spectrum spectrum, Spectrum otherSpectrum);
    }
}
