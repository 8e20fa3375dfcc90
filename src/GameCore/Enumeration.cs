/*
 * Turns the Direct3D adapter list into descriptions that tell apart adapters sharing one name.
 * Enumerate replaces AdapterInformationList on each call, so readers see only the latest listing.
 */
using System;
using System.Collections.Generic;
using Microsoft.DirectX.Direct3D;

namespace NortaLix.GameCore
{
	/// <summary>
	/// 圖形顯示設備的資訊。
	/// </summary>
	public class EnumAdapterInformation
	{
		/// <summary>
		/// 設備的說明，與其他設備的說明相同時加上設備編號。
		/// </summary>
		public String UniqueDescription;
	}

	/// <summary>
	/// 列舉圖形顯示設備。
	/// </summary>
	public static class Enumeration
	{
		/// <summary>
		/// 最近一次列舉到的圖形顯示設備。
		/// </summary>
		public static List<EnumAdapterInformation> AdapterInformationList = new List<EnumAdapterInformation>();

		/// <summary>
		/// 重新列舉 Direct3D 的圖形顯示設備。
		/// </summary>
		public static void Enumerate()
		{
			List<AdapterInformation> adapters = Manager.Adapters;
			// A new list rather than additions, so calling Enumerate twice still gives one entry
			// per adapter.
			AdapterInformationList = new List<EnumAdapterInformation>();
			foreach (AdapterInformation adapter in adapters)
			{
				EnumAdapterInformation information = new EnumAdapterInformation();
				information.UniqueDescription = adapter.Information.Description;
				foreach (AdapterInformation other in adapters)
				{
					// Comparing ordinals keeps an adapter from matching itself; for names
					// "Display;Display" the entries become "Display (#0)" and "Display (#1)",
					// while a unique name stays as it is.
					if (other.Adapter != adapter.Adapter && other.Information.Description == adapter.Information.Description)
					{
						information.UniqueDescription += " (#" + adapter.Adapter + ")";
						break;
					}
				}
				AdapterInformationList.Add(information);
			}
		}
	}
}
