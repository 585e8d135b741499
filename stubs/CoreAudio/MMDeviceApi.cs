// Replaces the Windows Core Audio device API (the MMDeviceEnumerator COM class and its
// IMMDeviceEnumerator/IMMDevice interfaces): the default endpoint is taken from the ALSA sound
// cards the system lists under /proc/asound (the card named by ALSA_CARD, else the first one
// that has a device for the asked direction).
using System;
using System.IO;
using System.Linq;

namespace CoreAudio
{
    /// <summary>The Core Audio types, nested so that a class deriving from this one exposes them.</summary>
    public class MMDeviceApi
    {
        public enum EDataFlow { eRender, eCapture, eAll }

        public enum ERole { eConsole, eMultimedia, eCommunications }

        public interface IMMDeviceEnumerator
        {
            int GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role, out IMMDevice endpoint);
        }

        public interface IMMDevice
        {
            int GetId(out string id);
        }
    }

    public class _MMDeviceEnumerator : MMDeviceApi.IMMDeviceEnumerator
    {
        private const int E_NOTFOUND = unchecked((int)0x80070490);
        private const string CardsFolder = "/proc/asound";

        private sealed class Device : MMDeviceApi.IMMDevice
        {
            private readonly string m_id;

            public Device(string id)
            {
                m_id = id;
            }

            public int GetId(out string id)
            {
                id = m_id;
                return 0;
            }
        }

        public int GetDefaultAudioEndpoint(MMDeviceApi.EDataFlow dataFlow, MMDeviceApi.ERole role, out MMDeviceApi.IMMDevice endpoint)
        {
            endpoint = null;
            if (!Directory.Exists(CardsFolder))
                return E_NOTFOUND;

            // Card folders are card0, card1, ...; each has an "id" file and pcmNp/pcmNc folders
            // for its playback and capture devices.
            string wanted = Environment.GetEnvironmentVariable("ALSA_CARD");
            string suffix = dataFlow == MMDeviceApi.EDataFlow.eRender ? "p" : dataFlow == MMDeviceApi.EDataFlow.eCapture ? "c" : "";
            foreach (string card in Directory.GetDirectories(CardsFolder, "card*").OrderBy(c => c.Length).ThenBy(c => c, StringComparer.Ordinal))
            {
                string idFile = Path.Combine(card, "id");
                if (!File.Exists(idFile))
                    continue;
                string id = File.ReadAllText(idFile).Trim();
                if (!string.IsNullOrEmpty(wanted) && wanted != id && "card" + wanted != Path.GetFileName(card))
                    continue;
                if (!Directory.GetDirectories(card, "pcm*" + suffix).Any())
                    continue;
                endpoint = new Device("hw:CARD=" + id);
                return 0;
            }
            return E_NOTFOUND;
        }
    }
}
