/*
 * Fixed-length circular float buffer used as a delay: calling Write then Read each sample returns
 * the value written length−1 calls earlier, because the read cursor starts one slot ahead of the
 * write cursor.
 */
namespace VelteNex.DSP
{
    class RingBuffer
    {
        uint _readCursor;
        uint _writeCursor;
        uint _length;
        float[] _data;

        public uint Length
        {
            get
            {
                return _length;
            }
        }

        public RingBuffer(uint length)
        {
            _data = new float[length];
            _length = length;
            _readCursor = 1;
            _writeCursor = 0;
        }

        /// <summary>
        /// Zeroes the samples but keeps both cursors, so their one-slot spacing stays.
        /// </summary>
        public void Clear()
        {
            for (uint i = 0; i < _length; ++i)
            {
                _data[i] = 0.0f;
            }
        }

        public void Write(float data)
        {
            _data[_writeCursor] = data;

            // Wraps at length; with length 4, cursor 3 advances to 0.
            _writeCursor = ++_writeCursor >= _length ? 0 : _writeCursor;
        }

        public float Read()
        {
            float sample = _data[_readCursor];

            _readCursor = ++_readCursor >= _length ? 0 : _readCursor;

            return sample;
        }
    }
}
