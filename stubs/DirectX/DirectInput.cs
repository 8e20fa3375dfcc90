/*
 * Stand-in for Managed DirectX's DirectInput device list (not the real library): one attached
 * game controller for each name in DIRECTX_GAME_CONTROLLERS.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectInput
{
	/// <summary>
	/// The kind of device to list.
	/// </summary>
	public enum DeviceClass
	{
		GameControl,
	}

	/// <summary>
	/// Which devices of the kind to list.
	/// </summary>
	public enum EnumDevicesFlags
	{
		AttachedOnly,
	}

	/// <summary>
	/// One input device.
	/// </summary>
	public struct DeviceInstance
	{
		/// <summary>
		/// The device's name.
		/// </summary>
		public String InstanceName;
	}

	/// <summary>
	/// A list of input devices.
	/// </summary>
	public class DeviceList : IEnumerable
	{
		internal List<DeviceInstance> Devices = new List<DeviceInstance>();

		public IEnumerator GetEnumerator()
		{
			return Devices.GetEnumerator();
		}
	}

	/// <summary>
	/// Lists the input devices.
	/// </summary>
	public static class Manager
	{
		/// <summary>
		/// The game controllers named in DIRECTX_GAME_CONTROLLERS at the time of the call, all of
		/// them attached.
		/// </summary>
		public static DeviceList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
		{
			DeviceList list = new DeviceList();
			foreach (String name in StandInDevices.Read("DIRECTX_GAME_CONTROLLERS"))
			{
				DeviceInstance device = new DeviceInstance();
				device.InstanceName = name;
				list.Devices.Add(device);
			}
			return list;
		}
	}
}
