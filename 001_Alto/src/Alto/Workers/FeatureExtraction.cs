namespace Alto.Workers
{
	using VelteNex.DSP;

	/// <summary>
	/// Computes the curve of the features' current type from its wave file with talmeTro.
	/// </summary>
	internal static class FeatureExtraction
	{
		/// <summary>
		/// The curve is stored only when the analysis was not aborted, so an aborted curve is
		/// still reported as needing an update.
		/// </summary>
		public static void CalculateCurve(ref WaveFileFeatures features, talmeTro.ProgressCallback progress, ProgressForm progressForm)
		{
			float[] audio = features.RawWaveForm;
			uint sampleRate = (uint)global::VelteNex.VelteNex.SampleRate;
			float[] curve;
			switch (features.CurrentType())
			{
				case WaveFileFeatures.Type.Amplitude:
					curve = talmeTro.FeatureExtraction.GetAmplitudeCurve(audio, sampleRate, features.AmplitudeAnalysisSetting, progress, null);
					break;
				case WaveFileFeatures.Type.Pitch:
					curve = talmeTro.FeatureExtraction.GetPitchCurve(audio, sampleRate, features.PitchAnalysisSetting, progress, null);
					break;
				case WaveFileFeatures.Type.Noisiness:
					curve = talmeTro.FeatureExtraction.GetNoisinessCurve(audio, sampleRate, features.NoisinessAnalysisSetting, progress, null);
					break;
				default:
					return;
			}
			if (progressForm != null && progressForm.Aborted)
			{
				return;
			}
			switch (features.CurrentType())
			{
				case WaveFileFeatures.Type.Amplitude:
					features.AmplitudeCurve = curve;
					break;
				case WaveFileFeatures.Type.Pitch:
					features.PitchCurve = curve;
					break;
				default:
					features.NoiseCurve = curve;
					break;
			}
		}
	}
}
