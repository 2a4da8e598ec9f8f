/*
 * Registers an empty Buff table under the key "Buff" in classDataMap.
 */
using System.Collections.Generic;

namespace PlanTable
{
	internal partial class ConfigData
	{
		public static void Buff()
		{
			Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(0);
			classDataMap.Add("Buff", data);
		}
	}
}
