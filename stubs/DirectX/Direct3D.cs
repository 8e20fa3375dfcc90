/*
 * Stand-in for Managed DirectX's Direct3D adapter list (not the real library): one adapter for
 * each name in DIRECTX_ADAPTERS, numbered from 0 in that order.
 */
using System;
using System.Collections.Generic;

namespace Microsoft.DirectX.Direct3D
{
	/// <summary>
	/// Details of one adapter.
	/// </summary>
	public struct AdapterDetails
	{
		/// <summary>
		/// The adapter's description.
		/// </summary>
		public String Description;
	}

	/// <summary>
	/// One adapter and its ordinal.
	/// </summary>
	public struct AdapterInformation
	{
		/// <summary>
		/// The adapter's ordinal.
		/// </summary>
		public Int32 Adapter;

		/// <summary>
		/// The adapter's details.
		/// </summary>
		public AdapterDetails Information;
	}

	/// <summary>
	/// Lists the adapters.
	/// </summary>
	public static class Manager
	{
		/// <summary>
		/// The adapters named in DIRECTX_ADAPTERS at the time of the call.
		/// </summary>
		public static List<AdapterInformation> Adapters
		{
			get
			{
				List<AdapterInformation> adapters = new List<AdapterInformation>();
				foreach (String name in StandInDevices.Read("DIRECTX_ADAPTERS"))
				{
					AdapterInformation adapter = new AdapterInformation();
					adapter.Adapter = adapters.Count;
					adapter.Information.Description = name;
					adapters.Add(adapter);
				}
				return adapters;
			}
		}
	}
}
