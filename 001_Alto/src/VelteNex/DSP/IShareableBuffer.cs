namespace VelteNex.DSP
{
    /// <summary>
    /// A sample buffer that several readers share, read at fractional positions that wrap around.
    /// </summary>
    public interface IShareableBuffer
    {
        float ReadSamples(float index);
        int Size { get; }
        void Clear();
        void Init(float[] data);
        void Release();
    }
}
