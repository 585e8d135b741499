/*
 * Declares the contract for an equalizer made of a list of MultiTypesEQFilter stages. Tick
 * processes one sample, with an input gain and an output gain. Reset, UseCurvePreset and the
 * per-stage setters and getters are addressed by index. The contract fixes no index range, no gain
 * units and no rule for how the stages combine.
 */
using System.Collections.Generic;

namespace VelteNex.DSP
{
    abstract public class AbstractEQ
    {
        /// <summary>
        /// These are the named shapes accepted by UseCurvePreset. Flat is pinned to 0 and the rest
        /// follow in declaration order.
        /// </summary>
        public enum CurvePreset
        {
            Flat = 0,
            BassCut,
            BassBoost,
            TrebleCut,
            TrebleBoost
        }

        abstract public List<MultiTypesEQFilter> Filters
        {
            set;
            get;
        }

        abstract public float InputGain { get; set; }
        abstract public float OutputGain { get; set; }

        abstract public void Reset();
        abstract public float Tick(float input);
        abstract public void UseCurvePreset(CurvePreset preset);

        abstract public void UpdateFrequency(int index, float frequency);
        abstract public void UpdateGain(int index, float gain);

        abstract public void UpdateFilter(int index, float gain, float frequency);
        abstract public void UpdateFilter(int index, float gain, float frequency, float Q);

        abstract public void UpdateQ(int index, float Q);

        abstract public void UpdateType(int index, MultiTypesEQFilter.FilterType type);

        abstract public void EnableFilter(int index, bool isEnabled);

        abstract public float GetGain(int index);

        abstract public float GetFrequency(int index);

        abstract public float GetQ(int index);

        abstract public MultiTypesEQFilter.FilterType GetFilterType(int index);

        abstract public bool IsEnableFilter(int index);
    }
}
