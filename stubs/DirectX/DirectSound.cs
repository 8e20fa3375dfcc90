/*
 * Stand-in for Managed DirectX's DirectSound device list (not the real library): one device for
 * each name in DIRECTX_SOUND_DEVICES.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectSound
{
	/// <summary>
	/// One sound device.
	/// </summary>
	public struct DeviceInformation
	{
		/// <summary>
		/// The device's description.
		/// </summary>
		public String Description;
	}

	/// <summary>
	/// The sound devices named in DIRECTX_SOUND_DEVICES when the collection is made.
	/// </summary>
	public class DevicesCollection : IEnumerable
	{
		private List<DeviceInformation> _devices = new List<DeviceInformation>();

		public DevicesCollection()
		{
			foreach (String name in StandInDevices.Read("DIRECTX_SOUND_DEVICES"))
			{
				DeviceInformation device = new DeviceInformation();
				device.Description = name;
				_devices.Add(device);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _devices.GetEnumerator();
		}
	}
}
