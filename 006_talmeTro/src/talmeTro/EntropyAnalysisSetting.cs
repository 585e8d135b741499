/*
 * Exposes a native 16-byte settings block through a pointer, reading and writing its window size
 * directly in native memory, and frees the block on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace talmeTro
{
    public class EntropyAnalysisSetting : IDisposable
    {
        public unsafe cylerelFeatureExtraction.EntropyAnalysisSetting* m_impl;

        public unsafe uint WinSize
        {
            get
            {
                // Reads the block's first four bytes as an int and reinterprets them as uint, so a
                // stored -1 reads as 4294967295.
                return (uint)(*(int*)m_impl);
            }
            set
            {
                *(int*)m_impl = (int)value;
            }
        }

        private unsafe void ReleaseNative()
        {
            cylerelFeatureExtraction.EntropyAnalysisSetting* ptr = m_impl;
            if (ptr != null)
            {
                Module1.delete((void*)ptr, 16UL);
                m_impl = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
