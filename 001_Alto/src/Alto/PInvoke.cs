namespace Alto
{
    /// <summary>
    /// The system's audio device types (Core Audio), as the device watcher names them.
    /// </summary>
    public class PInvoke : CoreAudio.MMDeviceApi
    {
    }
}
