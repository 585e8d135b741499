/*
 * Filters each sample through three bandpass stages whose centre frequencies are interpolated
 * between two selected vowels and sums the weighted outputs in place. The two vowel indices are
 * fixed at Initialize by CheckParameter. The morph amount is a per-sample modulation stream built
 * in Prepare. Process retunes all three bands every sample from the formant tables, using the
 * current morph value. Preview results are cached, and Prepare reuses them only when the vowels
 * were unchanged and the morph stream matches the previous block's.
 */
namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    public class FormantFilter : Rack
    {
        /// <summary>
        /// Thirty labels whose positions are the column indices into each formant table, so their
        /// order and count must match those tables.
        /// </summary>
        public static readonly string[] vowelTypes = { "Male /iy/", "Male /i/", "Male /e/", "Male /ae/", "Male /a/", "Male /ow/", "Male /u/", "Male /oo/", "Male /uh/", "Male /er/",
                                                         "Female /iy/", "Female /i/", "Female /e/", "Female /ae/", "Female /a/", "Female /ow/", "Female /u/", "Female /oo/", "Female /uh/", "Female /er/",
                                                         "Child /iy/", "Child /i/", "Child /e/", "Child /ae/", "Child /a/", "Child /ow/", "Child /u/", "Child /oo/", "Child /uh/", "Child /er/"
                                                         };

        /// <summary>
        /// One bandpass per formant table, which is why m_formants has three rows.
        /// </summary>
        private const uint NUM_BP = 3;

        private uint m_inputLength;

        /// <summary>
        /// -1 is not a position in vowelTypes, so the first non-batch CheckParameter always reports
        /// a change.
        /// </summary>
        private short m_vowel1 = -1;
        private short m_vowel2 = -1;

        private NumberParameter m_morph;
        private DSP.ModulationValues m_morphMod;

        /// <summary>
        /// Filled in Initialize and cleared in Terminate; Reset and Process need them filled.
        /// </summary>
        private DSP.Bandpass[] m_bandpass = new DSP.Bandpass[] { null, null, null };

        private float[] m_previousOutput;
        private bool m_isModified;

        /// Formant frequencies for each vowel type
        private static readonly float[] m_f1 = new float[] {   270, 400, 530, 660, 730, 570, 440, 300, 640, 490,
                                                               300, 430, 600, 860, 850, 590, 470, 370, 760, 500,
                                                               370, 530, 700, 1000, 1030, 680, 560, 430, 850, 560   };

        /// <summary>
        /// Laid out like m_f1, with 30 values in vowelTypes order.
        /// </summary>
        private static readonly float[] m_f2 = new float[] {   2300, 2000, 1850, 1700, 1100, 850, 1000, 850, 1200, 1350,
                                                                2800, 2500, 2350, 2050, 1200, 900, 1150, 950, 1400, 1650,
                                                                3200, 2750, 2600, 2300, 1350, 1050, 1400, 1150, 1600, 1650   };

        private static readonly float[] m_f3 = new float[] {   3000, 2550, 2500, 2400, 2450, 2400, 2250, 2250, 2400, 1700,
                                                                3300, 3100, 3000, 2850, 2800, 2700, 2700, 2650, 2800, 1950,
                                                                3700, 3600, 3550, 3300, 3200, 3200, 3300, 3250, 3350, 2150   };

        /// <summary>
        /// m_formants[j][v] gives formant j of vowel v.
        /// </summary>
        private static readonly float[][] m_formants = new float[][] { m_f1, m_f2, m_f3 };

        public FormantFilter()
            : base()
        {
            m_name = "Formant Filter";

            m_parameters.Add("Vowel 1", new EnumParameter("Vowel 1", "Formants for first vowel", "", 0, vowelTypes, Parameter.NoFlags));
            m_parameters.Add("Vowel 2", new EnumParameter("Vowel 2", "Formants for second vowel", "", 1, vowelTypes, Parameter.NoFlags));
            m_parameters.Add("Morphing", new NumberParameter("Morphing", "Morphing between the two sets of formants", "", 0, 0, 1, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
        }

        public override System.Drawing.Image Icon
        {
            get
            {
                return Alto.Properties.Resources.VelteNex_LB_Icon_FormantFilter;
            }
        }

        public override float[] Cache
        {
            get { return m_previousOutput; }
        }

        public override bool Initialize()
        {
            for (uint i = 0; i < NUM_BP; i++)
            {
                m_bandpass[i] = new DSP.Bandpass();
            }

            // The bandpasses are created first and m_morph is resolved after; Prepare needs
            // m_morph, and Process needs both.
            m_isModified = CheckParameter();
            
            m_morph = (NumberParameter)m_parameters["Morphing"];

            return true;
        }

        public override void Reset() 
        {
            for (uint i = 0; i < NUM_BP; i++)
            {
                m_bandpass[i].Reset();
            }
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;

            // One morph value per input sample.
            DSP.ModulationValues morphMod = VelteNex.GetModulationValues(m_morph, m_inputLength);

            bool isDirty = true;
            // Only the vowel change flag and the morph stream decide reuse, since Morphing is the
            // sole modulable parameter.
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) && useCache && !m_isModified && m_previousOutput != null
                && morphMod.EqualsTo(m_morphMod))
            {
                isDirty = false;
            }

            m_morphMod = morphMod;

            return isDirty;
        }

        public override float[] Process(float[] input)
        {
            for (uint i = 0; i < m_inputLength; i++)
            {
                float sample = 0;
                float inputSample = input[i];

                // One morph tick per sample, shared by all three bands.
                float morphValue = m_morphMod.Tick();

                for (uint j = 0; j < NUM_BP; j++)
                {
                    // Linear interpolation: morph 0 gives vowel 1 and morph 1 gives vowel 2. With
                    // vowels 0 and 1 and morph 0.25, the first formant is 270 + 0.25 × (400 − 270)
                    // = 302.5.
                    float freq = m_formants[j][m_vowel1] + morphValue * (m_formants[j][m_vowel2] - m_formants[j][m_vowel1]);
                    // The frequency is set every sample because the morph value can change every
                    // sample.
                    m_bandpass[j].SetFrequency(freq);
                    // The weights fall by 0.23 per band: 1, 0.77 and 0.54 for bands 0, 1 and 2.
                    float amount = (1f - j * 0.23f);
                    sample += amount * m_bandpass[j].Tick(inputSample);
                }


                // The dry input is not mixed back; the sample becomes only the weighted sum of the
                // bands, written over the caller's array.
                input[i] = sample;
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Cloned because the returned array is the caller's buffer.
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }
        
        public override bool Terminate()
        {
            for (uint i = 0; i < NUM_BP; i++)
            {
                m_bandpass[i] = null;
            }

            m_morph = null;

            return true;
        }

        public override void ClearCache()
        {
            m_previousOutput = null;

            // With m_previousOutput null, the next Prepare reports dirty.
            m_morphMod = null;
        }

        private bool CheckParameter()
        {
            // Special case management for batch processing: always process.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                // In Batch mode the indices are taken without comparison and a change is always
                // reported.
                m_vowel1 = ((EnumParameter)m_parameters["Vowel 1"]).GetIndex();
                m_vowel2 = ((EnumParameter)m_parameters["Vowel 2"]).GetIndex();

                return true;
            }


            short tempVowel1 = ((EnumParameter)m_parameters["Vowel 1"]).GetIndex();
            short tempVowel2 = ((EnumParameter)m_parameters["Vowel 2"]).GetIndex();

            // True if either vowel differs from the previous call, including the -1 start values.
            bool paramModified = (tempVowel1 != m_vowel1) || (m_vowel2 != tempVowel2);

            m_vowel1 = tempVowel1;
            m_vowel2 = tempVowel2;

            return paramModified;
        }
    }
}
