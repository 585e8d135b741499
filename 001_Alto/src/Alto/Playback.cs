using System;
using System.Collections.Generic;
using System.Linq;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// The program's player (Globals.Playback): plays one signal at a time, either a file's
    /// samples (PlayBack) or an interactive dialogue built from several files, and calls back with
    /// the progress and at the end. The sound goes to the output device.
    /// </summary>
    public class Playback
    {
        public enum Mode
        {
            None,
            PlayBack,
            InteractiveDialogue,
        }

        /// <summary>
        /// What an interactive dialogue's offsets mark: where a file starts and ends, or where a
        /// missing file would.
        /// </summary>
        public enum OffsetType
        {
            SampleStart,
            SampleEnd,
            MissingStart,
            MissingEnd,
        }

        public delegate void PlaybackProgressCallback(float time, float duration);
        public delegate void PlaybackFinishedCallback();
        public delegate void OffsetReachedCallback(uint offset, OffsetType type);

        private readonly SoundDevice.OutputDevice m_device = new SoundDevice.OutputDevice();
        private readonly object m_lock = new object();
        private Mode m_mode = Mode.None;
        private PlaybackFinishedCallback m_finishedCallback;

        public Mode EngineMode
        {
            get { return m_mode; }
        }

        /// <summary>
        /// Whatever the caller of PlaySignal handed in to mark the playback as its own.
        /// </summary>
        public object UserData { get; private set; }

        public PlaybackProgressCallback ProgressCallback { get; set; }

        public bool PlaySignal(AudioFile audioFile, PlaybackProgressCallback progressCallback, PlaybackFinishedCallback finishedCallback, object userData)
        {
            if (audioFile == null || audioFile.Data == null || audioFile.Channels == 0 || audioFile.SampleRate == 0)
            {
                return false;
            }
            Stop();
            long frames = audioFile.Data.Length / audioFile.Channels;
            float sampleRate = audioFile.SampleRate;
            float duration = frames / sampleRate;
            lock (m_lock)
            {
                m_mode = Mode.PlayBack;
                UserData = userData;
                ProgressCallback = progressCallback;
                m_finishedCallback = finishedCallback;
            }
            m_device.Play(frames, sampleRate, position =>
            {
                PlaybackProgressCallback progress = ProgressCallback;
                if (progress != null)
                {
                    progress(position / sampleRate, duration);
                }
            }, InvokePlaybackFinishedCallback);
            return true;
        }

        /// <summary>
        /// Plays the dialogue's files one after the other, as AudioUtils builds it, calling
        /// offsetReached as each start and end is passed, then finishedCallback.
        /// </summary>
        public bool PlayInteractiveDialogue(PlaybackData data, OffsetReachedCallback offsetReached, PlaybackFinishedCallback finishedCallback)
        {
            float sampleRate;
            Dictionary<uint, OffsetType> offsets;
            float[] signal = AudioUtils.BuildInteractiveDialogue(data, out sampleRate, out offsets);
            if (signal == null || sampleRate <= 0)
            {
                return false;
            }
            Stop();
            lock (m_lock)
            {
                m_mode = Mode.InteractiveDialogue;
                UserData = data;
                ProgressCallback = null;
                m_finishedCallback = finishedCallback;
            }
            List<KeyValuePair<uint, OffsetType>> pending = offsets.OrderBy(o => o.Key).ToList();
            int next = 0;
            m_device.Play(signal.Length, sampleRate, position =>
            {
                while (next < pending.Count && pending[next].Key <= position)
                {
                    if (offsetReached != null)
                    {
                        offsetReached(pending[next].Key, pending[next].Value);
                    }
                    next++;
                }
            }, () =>
            {
                for (; next < pending.Count; next++)
                {
                    if (offsetReached != null)
                    {
                        offsetReached(pending[next].Key, pending[next].Value);
                    }
                }
                InvokePlaybackFinishedCallback();
            });
            return true;
        }

        /// <summary>
        /// Stops the current playback and calls its finished callback.
        /// </summary>
        public void StopSignal()
        {
            bool wasPlaying = m_mode != Mode.None;
            m_device.Stop();
            if (wasPlaying)
            {
                InvokePlaybackFinishedCallback();
            }
        }

        public void StopInteractiveDialogue()
        {
            StopSignal();
        }

        /// <summary>
        /// Ends the playback state and calls the finished callback once.
        /// </summary>
        public void InvokePlaybackFinishedCallback()
        {
            PlaybackFinishedCallback callback;
            lock (m_lock)
            {
                callback = m_finishedCallback;
                m_finishedCallback = null;
                m_mode = Mode.None;
                UserData = null;
                ProgressCallback = null;
            }
            if (callback != null)
            {
                callback();
            }
        }

        private void Stop()
        {
            m_device.Stop();
            lock (m_lock)
            {
                m_finishedCallback = null;
                m_mode = Mode.None;
            }
        }
    }
}
