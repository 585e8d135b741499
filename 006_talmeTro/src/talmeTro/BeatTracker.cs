/*
 * Wraps a native beat-tracker object held through a raw pointer. Tick passes each input value to
 * the native tick routine and returns its result, and disposal destructs and frees the native
 * block.
 */
using System;
using System.Runtime.InteropServices;
using cylerelFeatureExtraction;

namespace talmeTro
{
    public class BeatTracker : IDisposable
    {
        private unsafe cylerelFeatureExtraction.BeatTracker* m_impl;

        public int WinSize;
        public int HopSize;
        public int SampleRate;
        public double MinBPM;
        public double MaxBPM;
        public double Sensitivity;
        public double NoiseFloor;

        public unsafe double Tick(double input)
        {
            return Module1.BeatTrackerTick(m_impl, input);
        }

        private unsafe void ReleaseNative()
        {
            cylerelFeatureExtraction.BeatTracker* impl = this.m_impl;
            if (impl != null)
            {
                // BeatTrackerDestruct runs before delete, while the 72-byte block is still valid.
                Module1.BeatTrackerDestruct(impl);
                Module1.delete((void*)impl, 72UL);
                // Nulling the pointer makes a repeated Dispose skip the release, so the block is
                // never destructed or freed twice.
                this.m_impl = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, nothing is released here.
            if (disposing)
            {
                this.ReleaseNative();
                return;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
