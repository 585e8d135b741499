using System;

namespace Alto.DSP
{
	class SpectralCentroid
	{
		public static float Calculate(float[] input, uint fftSize, uint hopSize, Window.WindowType windowType, float sampleRate, float dbSilenceThreshold, float dbNoiseThreshold)
		{
			float acc = 0;
			uint count = 0;
			// One frame per hop, rounded up, so the tail is covered by a zero-padded frame.
			uint numFrames = (uint)Math.Ceiling((float)input.Length / (float)hopSize);
			uint offset = 0;
			float max = float.MinValue;
			for (int j = 0; j < input.Length; j++)
			{
				if (Math.Abs(input[j]) > max)
				{
					max = Math.Abs(input[j]);
				}
			}
			// Scales the caller's array in place to peak 1 so the dB thresholds are relative to
			// the signal peak; an all-zero input is left as is.
			if (max != 0)
			{
				for (int j = 0; j < input.Length; j++)
				{
					input[j] /= max;
				}
			}
			for (uint i = 0; i < numFrames; i++)
			{
				offset = hopSize * i;
				float[] data = new float[fftSize];
				for (uint j = 0; j < fftSize; j++)
				{
					if (offset + j < input.Length)
						data[j] = input[j + offset];
					else
						data[j] = 0;
				}
				var magSpectrum = Fourier.MagnitudeSpectrum(data);
        float db = 0;
				for (uint j = 0; j < fftSize / 2; j++)
				{
					// Mean bin magnitude scaled by 2/fftSize before conversion to dB.
					db += magSpectrum.Magnitudes[j] / fftSize / 2;
				}
				db /= (fftSize / 2);
				db = Converter.LinearToDB(db);
        // Frames outside the silence and noise thresholds are excluded from the average.
        if (db < dbSilenceThreshold || db > dbNoiseThreshold)
        {
					continue;
        }

        magSpectrum.ToPowerSpectrum();
				float[] specAmp = magSpectrum.Magnitudes;
				float sum = 0;
				float numerator = 0;
				for (uint j = 0; j < specAmp.Length; j++)
				{
					numerator += j * specAmp[j];
					sum += specAmp[j];
				}
				float centroid = 0;
				if (sum != 0)
				{
					centroid = numerator / sum;
				}
				// Converts the bin index to Hz, e.g. bin 10 of 512 at 44100 Hz gives about 430.7
				// Hz.
				centroid *= sampleRate / 2 / specAmp.Length;
				acc += centroid;
				count++;
			}
			// If every frame was skipped, count is 0 and the result is NaN.
			return acc / count;
		}
	}
}
