using System;

namespace Alto.DSP
{
    /// <summary>
    /// A set of perceptual (ERB-spaced) frequency bands.
    /// </summary>
    public class Band
    {
        public const uint NumBands = 31;

        public class BandInfo
        {
            public float CenterFreq;
            public float BandWidth;
            public uint NumFFTBins;
        }

        public BandInfo[] Bands = new BandInfo[0];

        /// <summary>
        /// Spreads numBands centre frequencies evenly on the ERB-rate scale, the first at
        /// minFreq and the last at maxFreq; each width is the ERB at its centre.
        /// </summary>
        public void InitializeERBBands(float minFreq, float maxFreq, uint numBands)
        {
            Bands = new BandInfo[numBands];
            double minErb = HzToErbRate(minFreq);
            double maxErb = HzToErbRate(maxFreq);
            for (uint i = 0; i < numBands; i++)
            {
                double erb = numBands > 1 ? minErb + (maxErb - minErb) * i / (numBands - 1) : minErb;
                float center = (float)ErbRateToHz(erb);
                Bands[i] = new BandInfo();
                Bands[i].CenterFreq = center;
                Bands[i].BandWidth = (float)(24.7 * (4.37 * center / 1000.0 + 1.0));
            }
            // The top centre is set exactly so the Nyquist bin always finds a band.
            if (numBands > 0)
                Bands[numBands - 1].CenterFreq = maxFreq;
        }

        private static double HzToErbRate(double hz)
        {
            return 21.4 * Math.Log10(4.37 * hz / 1000.0 + 1.0);
        }

        private static double ErbRateToHz(double erb)
        {
            return (Math.Pow(10.0, erb / 21.4) - 1.0) * 1000.0 / 4.37;
        }
    }
}
