namespace Alto.Workers
{
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;

	using VelteNex.DSP;

    /// <summary>
    /// Feature extraction worker class.
    /// </summary>
    public class FeatureExtractionWorker : Worker
	{
		/// <summary>
		/// Gets or sets wave file features.
		/// </summary>
		public WaveFileFeatures WaveFileFeatures
		{
			get
			{
				return m_WaveFileFeatures;
			}

			set
			{

				m_WaveFileFeatures = value;
			}
		}

        /// <summary>
        /// Wave file features.
        /// </summary>
        private WaveFileFeatures m_WaveFileFeatures;

        /// <summary>
        /// Progress form.
        /// </summary>
        private ProgressForm m_progressForm;

        /// <summary>
        /// Feature types.
        /// </summary>
        private List<WaveFileFeatures.Type> m_types;

        /// <summary>
        /// Base progress.
        /// </summary>
        private ushort m_baseProgress;

        /// <summary>
        /// Ranges progress.
        /// </summary>
        private ushort m_progressRange;
		/// <summary>
		/// Initializes a new instance of the <see cref="FeatureExtractionWorker"/> class.
		/// </summary>
		/// <param name="waveFileFeatures">
		/// The wave file features.
		/// </param>
		/// <param name="types">
		/// The types.
		/// </param>
		public FeatureExtractionWorker(ref WaveFileFeatures waveFileFeatures, List<WaveFileFeatures.Type> types)
		{
			// Curves are written into this same instance, which the property exposes to the caller
			// afterwards.
			m_WaveFileFeatures = waveFileFeatures;
			m_types = types;
			// Each feature type gets an equal share of 0 to 100, e.g. three types get 33 each; an
			// empty list throws division by zero.
			m_progressRange = (ushort)(100 / types.Count);
			m_baseProgress = 0;
		}

        /// <summary>
        /// Updates progress.
        /// </summary>
        /// <param name="p">
        /// The progress.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool UpdateProgress(float p)
		{
			// Returning true asks the extraction to stop; with no form it always continues.
			if (m_progressForm != null)
			{
				if (m_progressForm.Failed || m_progressForm.Aborted)
				{
					return true; 
				}
				string[] reports = { WaveFileFeatures.AudioSourcePath };
				// p is the fraction done within the current type, added onto the share of the
				// types already finished.
				m_progressForm.Update(reports, (ushort)(m_baseProgress + ((float)m_progressRange * p)));
			}
			return false;
		}

        /// <summary>
        /// Calculates curves.
        /// </summary>
        /// <param name="progressForm">
        /// The progress form.
        /// </param>
        private void CalculateCurves(ProgressForm progressForm)
		{
			foreach (var item in m_types)
			{
				m_WaveFileFeatures.SetType(item);
				FeatureExtraction.CalculateCurve(
					ref m_WaveFileFeatures,
					new talmeTro.ProgressCallback(UpdateProgress),
					progressForm);
                // Advances the base so the next type's progress starts after this one's share.
                m_baseProgress += (ushort)m_progressRange;
                if (progressForm.Failed)
				{
					break;     
				}
                if (progressForm.Aborted)
				{
					
					return;
				}
			}
		}

        /// <summary>
        /// Processes progress form.
        /// </summary>
        /// <param name="progressForm">
        /// The progress Form.
        /// </param>
        public override void Process(ProgressForm progressForm)
		{
			m_progressForm = progressForm;
			// Extraction runs on a worker task while this call blocks until every type is done or
			// stopped.
			Task t = new Task(() =>
			{
				CalculateCurves(progressForm);
			});
			t.Start();
			t.Wait();
			// The form is released so late callbacks cannot report to it after Process returns.
			m_progressForm = null;
			// Pause so the last progress value stays visible before the caller moves on.
			Thread.Sleep(500);
		}
	}
}
