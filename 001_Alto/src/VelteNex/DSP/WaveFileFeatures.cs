/*
 * Holds a wave file with three cached analysis curves (amplitude, pitch and noisiness), a settings
 * object for each, and a selected curve type. The curves are filled from outside through their
 * setters. A shared one-element EMPTY_CURVE marks a curve as not yet computed, and NeedUpdate
 * tests for that marker by reference. Assigning WaveFile or calling Reset puts all three curves
 * back to the marker, so callers check NeedUpdate and recompute before reading. CurrentCurve and
 * the parameterless NeedUpdate follow the type chosen by SetType.
 */
using System;
using talmeTro;

namespace VelteNex.DSP
{
    public class WaveFileFeatures
    {
        public enum Type
        {
            WaveForm = 0,
            Amplitude,
            Pitch,
            Noisiness,
        };

        /// <summary>
        /// These casts succeed because each private settings field is assigned only at its
        /// declaration, and always with the matching concrete type.
        /// </summary>
        public AmplitudeAnalysisSetting AmplitudeAnalysisSetting
        {
            get
            {
                return (AmplitudeAnalysisSetting)m_amplitudeSetting;
            }
        }

        public PitchAnalysisSetting PitchAnalysisSetting
        {
            get
            {
                return (PitchAnalysisSetting)m_pitchSetting;
            }
        }

        public NoisinessAnalysisSetting NoisinessAnalysisSetting
        {
            get
            {
                return (NoisinessAnalysisSetting)m_noisinessSetting;
            }
        }

        /// <summary>
        /// This array is a sentinel compared by reference through array Equals. A computed curve
        /// that happens to hold a single 0 still counts as computed, and readers of an uncomputed
        /// curve get a length-1 array.
        /// </summary>
        private static readonly float[] EMPTY_CURVE = new float[1];

        private float[] m_amplitude = EMPTY_CURVE;
        private float[] m_pitch = EMPTY_CURVE;
        private float[] m_noisiness = EMPTY_CURVE;

        private WaveFile m_waveFile;
        private Type m_type;

        // settings
        private IAnalysisSetting m_amplitudeSetting = new AmplitudeAnalysisSetting();

        private IAnalysisSetting m_pitchSetting = new PitchAnalysisSetting();

        private IAnalysisSetting m_noisinessSetting = new NoisinessAnalysisSetting();

        public string AudioSourcePath { get; set; }

        // for offline mode
        public WaveFile WaveFile
        {
            get
            {
                return m_waveFile;
            }
            // Every cached curve is invalidated, even when the same file object is assigned again.
            set
            {
                m_waveFile = value;

                m_amplitude = EMPTY_CURVE;
                m_pitch = EMPTY_CURVE;
                m_noisiness = EMPTY_CURVE;
            }
        }

        // for plotting purpose
        private void ChangeSensitivity(Type t, float sensitivity)
        {
            // WaveForm and any unlisted value fall to default and change nothing.
            switch (t)
            {
                case Type.Amplitude:
                    m_amplitudeSetting.Sensitivity = sensitivity;

                    break;
                case Type.Pitch:
                    m_pitchSetting.Sensitivity = sensitivity;
                    break;
                case Type.Noisiness:

                    m_noisinessSetting.Sensitivity = sensitivity;
                    break;

                default:

                    break;
            }
        }

        // for plotting purpose
        private void ChangeNoiseThreshold(Type t, float noiseFloor)
        {
            switch (t)
            {
                case Type.Amplitude:
                    m_amplitudeSetting.NoiseFloor = noiseFloor;

                    break;
                case Type.Pitch:
                    m_pitchSetting.Sensitivity = noiseFloor;
                    break;
                case Type.Noisiness:

                    m_noisinessSetting.Sensitivity = noiseFloor;
                    break;

                default:

                    break;
            }
        }

        private void ChangeSensitivity(float sensitivity)
        {
            // Routing is the same as the Type-taking overload, but it is keyed on the type chosen
            // through SetType.
            switch (m_type)
            {
                case Type.Amplitude:
                    m_amplitudeSetting.Sensitivity = sensitivity;

                    break;
                case Type.Pitch:
                    m_pitchSetting.Sensitivity = sensitivity;
                    break;
                case Type.Noisiness:

                    m_noisinessSetting.Sensitivity = sensitivity;
                    break;

                default:

                    break;
            }
        }

        private void ChangeNoiseFloor(float noiseFloor)
        {
            switch (m_type)
            {
                case Type.Amplitude:
                    m_amplitudeSetting.NoiseFloor = noiseFloor;

                    break;
                case Type.Pitch:
                    m_pitchSetting.Sensitivity = noiseFloor;
                    break;
                case Type.Noisiness:

                    m_noisinessSetting.Sensitivity = noiseFloor;
                    break;

                default:

                    break;
            }
        }

        public Type CurrentType()
        {
            return m_type;
        }

        /// <summary>
        /// Selecting a type neither computes nor invalidates anything. It only changes which curve
        /// the parameterless members consult.
        /// </summary>
        public void SetType(Type t)
        {
            m_type = t;
        }

        /// <summary>
        /// For WaveForm this returns the raw samples, whereas GetCurve returns EMPTY_CURVE for
        /// WaveForm.
        /// </summary>
        public float[] CurrentCurve
        {
            get
            {
                switch (m_type)
                {
                    case Type.Amplitude:
                        return m_amplitude;

                    case Type.Pitch:

                        return m_pitch;

                    case Type.Noisiness:
                        return m_noisiness;

                    default:
                        return RawWaveForm;
                }
            }
        }

        public float[] AmplitudeCurve
        {
            get
            {
                return m_amplitude;
            }
            set
            {
                m_amplitude = value;
            }
        }

        public float[] PitchCurve
        {
            get
            {
                return m_pitch;
            }

            set
            {
                m_pitch = value;
            }
        }

        public float[] NoiseCurve
        {
            get
            {
                return m_noisiness;
            }
            set
            {
                m_noisiness = value;
            }
        }

        public float[] RawWaveForm
        {
            get
            {
                // With no file loaded, this returns the sentinel array instead of null.
                if (m_waveFile == null)
                {
                    return EMPTY_CURVE;
                }

                return m_waveFile.Data;
            }
        }

        public float[] GetCurve(Type t)
        {
            switch (t)
            {
                case Type.Amplitude:
                    return m_amplitude;
                case Type.Pitch:
                    return m_pitch;
                case Type.Noisiness:
                    return m_noisiness;
                default:
                    return EMPTY_CURVE;
            }
        }

        /// <summary>
        /// WaveForm needs no computation, so it needs an update only while no file is loaded.
        /// </summary>
        public bool NeedUpdate(Type t)
        {
            switch (t)
            {
                case Type.Amplitude:

                    return m_amplitude.Equals(EMPTY_CURVE);
                case Type.Pitch:
                    return m_pitch.Equals(EMPTY_CURVE);

                case Type.Noisiness:

                    return m_noisiness.Equals(EMPTY_CURVE);
                default:

                    return m_waveFile == null;
            }
        }

        public bool NeedUpdate()
        {
            switch (m_type)
            {
                case Type.Amplitude:

                    return m_amplitude.Equals(EMPTY_CURVE);
                case Type.Pitch:
                    return m_pitch.Equals(EMPTY_CURVE);

                case Type.Noisiness:

                    return m_noisiness.Equals(EMPTY_CURVE);
                default:

                    return m_waveFile == null;
            }
        }

        /// <summary>
        /// The end state matches assigning null to WaveFile. m_type and the settings objects are
        /// kept.
        /// </summary>
        public void Reset()
        {
            m_waveFile = null;

            m_amplitude = EMPTY_CURVE;
            m_pitch = EMPTY_CURVE;
            m_noisiness = EMPTY_CURVE;
        }
    }
}
