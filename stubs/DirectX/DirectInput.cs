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
	/// The game controllers named in DIRECTX_GAME_CONTROLLERS when the list is made, all of them
	/// attached.
	/// </summary>
	public class DeviceList : IEnumerable
	{
		private List<DeviceInstance> _devices = new List<DeviceInstance>();

		internal DeviceList()
		{
			foreach (String name in StandInDevices.Read("DIRECTX_GAME_CONTROLLERS"))
			{
				DeviceInstance device = new DeviceInstance();
				device.InstanceName = name;
				_devices.Add(device);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _devices.GetEnumerator();
		}
	}

	/// <summary>
	/// Lists the input devices.
	/// </summary>
	public static class Manager
	{
		/// <summary>
		/// The game controllers attached at the time of the call.
		/// </summary>
		public static DeviceList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
		{
			return new DeviceList();
		}
	}
}
