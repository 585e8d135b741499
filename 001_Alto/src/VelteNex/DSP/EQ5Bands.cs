/*
 * Runs audio samples through a chain of five configurable EQ filters held in one list, which every
 * member of the class works on. The default constructor builds the five filters from the Flat
 * preset, and the copy constructor builds new filters from another instance's list and copies its
 * gains. Tick scales the input, passes it through each enabled filter in list order and scales the
 * result. The indexed setters change one filter and then call Refresh, or ChangeType for a type
 * change. Band frequencies are read from VelteNex.SampleRate when a preset list is built, so a
 * later change of sample rate only reaches filters built after it.
 */
using System;
using System.Collections.Generic;

namespace VelteNex.DSP
{
	/// <summary>
	/// In every indexed method below, index 0 to 4 follows the list order; for the built-in presets
	/// this runs from the lowest to the highest centre frequency.
	/// </summary>
	public class EQ5Bands : AbstractEQ
	{
		#region Constants
		
		/// <summary>
		/// Centre frequencies per sample-rate family; the band-frequency getters pick a set from
		/// VelteNex.SampleRate.
		/// </summary>
		private const float BAND1_20K	= 100;
		private const float BAND2_20K	= 500;
		private const float BAND3_20K	= 1000;
		private const float BAND4_20K	= 5000;
		private const float BAND5_20K	= 10000;
		
		/// <summary>
		/// This set is used only when VelteNex.SampleRate is exactly 32000.
		/// </summary>
		private const float BAND1_16K	= 110;
		private const float BAND2_16K	= 515;
		private const float BAND3_16K	= 980;
		private const float BAND4_16K	= 4400;
		private const float BAND5_16K	= 8450;
		
		/// <summary>
		/// This set is used only when VelteNex.SampleRate is exactly 22050.
		/// </summary>
		private const float BAND1_11K	= 125;
		private const float BAND2_11K	= 535;
		private const float BAND3_11K	= 950;
		private const float BAND4_11K	= 3600;
		private const float BAND5_11K	= 6325;
		
		/// <summary>
		/// This is the fallback set for any rate below 44100 other than 32000 and 22050, for
		/// example 8000, 16000 or 24000.
		/// </summary>
		private const float BAND1_8K	= 140;
		private const float BAND2_8K	= 550;
		private const float BAND3_8K	= 920;
		private const float BAND4_8K	= 3000;
		private const float BAND5_8K	= 4920;
		
		#endregion
		
		#region AbstractEQ implementation
		
		/// <summary>
		/// The list order is the processing order in Tick and also the index used by the Update,
		/// Get and Enable methods.
		/// </summary>
		private List<MultiTypesEQFilter> m_filters;
		/// <summary>
		/// Linear multipliers applied after and before the filter chain in Tick; 1.0 leaves the
		/// level unchanged.
		/// </summary>
		private float m_outputGain;
		private float m_inputGain;
				
		/// <summary>
		/// The setter keeps the caller's list object itself, so later changes the caller makes to
		/// that list are seen by Tick.
		/// </summary>
		override public List<MultiTypesEQFilter> Filters
		{
			get{return m_filters;}
			set{m_filters = value;}
		}

		override public float InputGain
		{
			get{return m_inputGain;}
			set{m_inputGain = value;}
		}
		
		override public float OutputGain
		{
			get{return m_outputGain;}
			set{m_outputGain = value;}
		}
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// The new list holds new MultiTypesEQFilter objects built from each of the other
		/// instance's filters, so the two instances do not share filter objects.
		/// </summary>
		public EQ5Bands(EQ5Bands other)
		{
			if (other.Equals(this)){return;}
			
			m_inputGain = other.InputGain;
			m_outputGain = other.OutputGain;
			
			// Capacity 5 is only an initial size hint; the count follows however many filters the
			// source holds.
			m_filters = new List<MultiTypesEQFilter>(5);
			
			var filters = other.Filters;
			foreach(MultiTypesEQFilter current in filters)
			{
				m_filters.Add(new MultiTypesEQFilter(current));
			}
		}
		
		public EQ5Bands()
		{			
			// Flat gives five enabled bell filters with gain 0 and Q 1, at the band frequencies
			// for the current sample rate.
			var builders = GetPresetsBuilder(CurvePreset.Flat);
			m_filters = new List<MultiTypesEQFilter>(5);
			foreach(MutiTypesEQFilterBuilder current in builders)
			{
				m_filters.Add(new MultiTypesEQFilter(current));
			}
			
			// Unity gain before and after the chain.
			m_inputGain = 1.0f;
			m_outputGain = 1.0f;
		}
		
		#endregion
		
		#region Methods
		
		override public float Tick(float input)
		{
			// Input gain is applied first, so every filter sees the scaled signal; for example,
			// input 0.5 with InputGain 2 enters the chain as 1.0.
			float output = input * m_inputGain;
			
			foreach(MultiTypesEQFilter current in m_filters)
			{
				// Process is not called on a disabled filter, so it receives no samples while it
				// is off.
				if(current.Enable)
				{
					output = current.Process(output);
				}
			}
			
			return(output * m_outputGain);
		}
		
		/// <summary>
		/// Each filter's own Reset is called; the gains and the filter list held by this class are
		/// left as they are.
		/// </summary>
		override public void Reset()
		{
			foreach(MultiTypesEQFilter current in m_filters)
			{
				current.Reset();
			}
		}
		
		/// <summary>
		/// Each filter is replaced with a new one built from the preset, so any frequency, gain, Q,
		/// type or enable flag set earlier is dropped. The preset list has five entries, so the
		/// filter list must hold no more than five filters.
		/// </summary>
		override public void UseCurvePreset(CurvePreset preset)
		{
			List<MutiTypesEQFilterBuilder> builders = GetPresetsBuilder(preset);
			
			for(int i = 0; i < m_filters.Count; i++)
			{
				m_filters[i] = new MultiTypesEQFilter(builders[i]);
			}
		}
		
		#region Bypass methods
		
		/// <summary>
		/// None of the index methods checks bounds itself; the List indexer throws
		/// ArgumentOutOfRangeException for an index outside 0 to Count - 1.
		/// </summary>
		override public void UpdateFrequency(int index, float frequency)
		{					
			m_filters[index].Frequency = frequency;
			m_filters[index].Refresh();
		}
		
		override public void UpdateGain(int index, float gain)
		{
			m_filters[index].Gain = gain;
			m_filters[index].Refresh();
		}
		
		/// <summary>
		/// All values are assigned before the single Refresh call, so changing gain and frequency
		/// together costs one Refresh.
		/// </summary>
		override public void UpdateFilter(int index, float gain, float frequency)
		{
			m_filters[index].Gain = gain;
			m_filters[index].Frequency = frequency;
			m_filters[index].Refresh();
		}
		
		override public void UpdateFilter(int index, float gain, float frequency, float Q)
		{
			m_filters[index].Gain = gain;
			m_filters[index].Frequency = frequency;
			m_filters[index].Q = Q;
			m_filters[index].Refresh();
		}
		
		override public void UpdateQ(int index, float Q)
		{
			m_filters[index].Q = Q;
			m_filters[index].Refresh();
		}
		
		override public void UpdateType(int index, MultiTypesEQFilter.FilterType type)
		{
			m_filters[index].Type = type;
			// A type change is followed by ChangeType instead of Refresh.
			m_filters[index].ChangeType();
		}
		
		/// <summary>
		/// Only the flag changes and there is no Refresh call; Tick checks the flag on its next
		/// call.
		/// </summary>
		override public void EnableFilter(int index, bool isEnabled)
		{
			m_filters[index].Enable = isEnabled;
		}
		
		override public float GetGain(int index)
		{
			return(m_filters[index].Gain);
		}
		
		override public float GetFrequency(int index)
		{
			return(m_filters[index].Frequency);
		}
		
		override public float GetQ(int index)
		{
			return(m_filters[index].Q);
		}
		
		override public MultiTypesEQFilter.FilterType GetFilterType(int index)
		{
			return(m_filters[index].Type);
		}
		
		override public bool IsEnableFilter(int index)
		{
			return(m_filters[index].Enable);
		}
		
		#endregion
		
		#region Private methods
		
		/// <summary>
		/// Every band getter uses the same test order: 44100 and above, then exactly 32000, then
		/// exactly 22050, else the 8K set. For example, 48000 gives 100 for band 1, and 16000 gives
		/// 140.
		/// </summary>
		private float GetBand1Frequency()
		{
			if(VelteNex.SampleRate >= 44100){return BAND1_20K;}
			else if(VelteNex.SampleRate == 32000){return BAND1_16K;}
			else if(VelteNex.SampleRate == 22050){return BAND1_11K;}
			else{return BAND1_8K;}
		}
		
		private float GetBand2Frequency()
		{
			if(VelteNex.SampleRate >= 44100){return BAND2_20K;}
			else if(VelteNex.SampleRate == 32000){return BAND2_16K;}
			else if(VelteNex.SampleRate == 22050){return BAND2_11K;}
			else{return BAND2_8K;}
		}
		
		private float GetBand3Frequency()
		{
			if(VelteNex.SampleRate >= 44100){return BAND3_20K;}
			else if(VelteNex.SampleRate == 32000){return BAND3_16K;}
			else if(VelteNex.SampleRate == 22050){return BAND3_11K;}
			else{return BAND3_8K;}
		}
		
		private float GetBand4Frequency()
		{
			if(VelteNex.SampleRate >= 44100){return BAND4_20K;}
			else if(VelteNex.SampleRate == 32000){return BAND4_16K;}
			else if(VelteNex.SampleRate == 22050){return BAND4_11K;}
			else{return BAND4_8K;}
		}
		
		private float GetBand5Frequency()
		{
			if(VelteNex.SampleRate >= 44100){return BAND5_20K;}
			else if(VelteNex.SampleRate == 32000){return BAND5_16K;}
			else if(VelteNex.SampleRate == 22050){return BAND5_11K;}
			else{return BAND5_8K;}
		}
		
		/// <summary>
		/// Builds a new list of five builders on each call, with frequencies taken from the band
		/// getters at that moment.
		/// </summary>
		private List<MutiTypesEQFilterBuilder> GetPresetsBuilder(CurvePreset preset)
		{
			switch(preset)
			{
				// A preset value with no case of its own falls through to Flat instead of failing.
				default:
				case CurvePreset.Flat:
					return new List<MutiTypesEQFilterBuilder>()
					{
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand1Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand2Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand3Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand4Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand5Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell}
					};
				
				// BassCut turns band 1 into a low shelf with gain -10 and Q 0.707; bands 2 to 5
				// stay as flat bells.
				case CurvePreset.BassCut:
					return new List<MutiTypesEQFilterBuilder>()
					{
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand1Frequency(), Gain=-10, Q=0.707f, Type = MultiTypesEQFilter.FilterType.LowShelf},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand2Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand3Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand4Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand5Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell}
					};
				
				// BassBoost uses the same layout as BassCut, with gain +10 on the band 1 low
				// shelf.
				case CurvePreset.BassBoost:
					return new List<MutiTypesEQFilterBuilder>()
					{
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand1Frequency(), Gain= 10, Q=0.707f, Type = MultiTypesEQFilter.FilterType.LowShelf},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand2Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand3Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand4Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand5Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell}
					};
				
				// TrebleCut turns band 5 into a high shelf with gain -10 and Q 0.707; band 1 stays
				// a gain-0 bell but with Q 0.707.
				case CurvePreset.TrebleCut:
					return new List<MutiTypesEQFilterBuilder>()
					{
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand1Frequency(), Gain= 0, Q=0.707f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand2Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand3Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand4Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand5Frequency(), Gain=-10, Q=0.707f, Type = MultiTypesEQFilter.FilterType.HighShelf}
					};
				
				// TrebleBoost mirrors TrebleCut, with gain +10 on the band 5 high shelf.
				case CurvePreset.TrebleBoost:
					return new List<MutiTypesEQFilterBuilder>()
					{
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand1Frequency(), Gain= 0, Q=0.707f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand2Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand3Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand4Frequency(), Gain= 0, Q=1.0f, Type = MultiTypesEQFilter.FilterType.Bell},
						new MutiTypesEQFilterBuilder(){Enable=true, Frequency=GetBand5Frequency(), Gain= 10, Q=0.707f, Type = MultiTypesEQFilter.FilterType.HighShelf}
					};
			}
		}

		#endregion
	
		#endregion
	}
}
