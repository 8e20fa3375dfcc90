/*
 * Stand-in for Managed DirectX, which is a Windows device API that no package registry here
 * serves. It is not the real library: it reports the devices named in three environment
 * variables, each a ';'-separated list of names read at every call (DIRECTX_ADAPTERS,
 * DIRECTX_SOUND_DEVICES, DIRECTX_GAME_CONTROLLERS). Unset or empty means no device.
 */
using System;

namespace Microsoft.DirectX
{
	/// <summary>
	/// Reads the device names that the stand-in reports.
	/// </summary>
	internal static class StandInDevices
	{
		/// <summary>
		/// Returns the names listed in the environment variable, in their order.
		/// </summary>
		internal static String[] Read(String variable)
		{
			String value = Environment.GetEnvironmentVariable(variable) ?? String.Empty;
			return value.Split(new Char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
