/*
 * Asks the Core Audio device enumerator for the default endpoint of a data flow and role, and
 * returns that device's ID string. It returns an empty string if no endpoint comes back, and turns
 * failing HRESULTs into exceptions.
 */
using System;
using System.Runtime.InteropServices;
using CoreAudio;

namespace Alto {

	class MMDeviceEnumerator
	{
		/// <summary>
		/// This initializer runs before the constructor's version check, so the COM object is
		/// created first.
		/// </summary>
		private PInvoke.IMMDeviceEnumerator _realEnumerator = new _MMDeviceEnumerator() as PInvoke.IMMDeviceEnumerator;

		public MMDeviceEnumerator()
		{
			if (Environment.OSVersion.Version.Major < 6)
			{
				throw new NotSupportedException("This functionality is only supported on Windows Vista or newer.");
			}
		}

		public string GetDefaultAudioEndpointName(PInvoke.EDataFlow dataFlow, PInvoke.ERole role)
		{
			PInvoke.IMMDevice endpoint = null;
			Marshal.ThrowExceptionForHR(_realEnumerator.GetDefaultAudioEndpoint(dataFlow, role, out endpoint));
			string devString = "";
			if (endpoint != null) {
				Marshal.ThrowExceptionForHR(endpoint.GetId(out devString));
			}
			return devString;
		}
	}
}
