namespace Alto.DSP
{
    /// <summary>
    /// One complex value for the in-place transforms; a struct so array elements are set directly.
    /// </summary>
    public struct Complex
    {
        public float Re;
        public float Im;
    }
}
