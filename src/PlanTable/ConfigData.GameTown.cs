/*
 * Registers the GameTown table under "GameTown" with eight towns keyed by their Id. Every row sets
 * Storage to true. CanStrength is set only on towns 3 and 8, and HasEquipRefine only on town 6, so
 * every other town keeps both flags at their default.
 */
using System.Collections.Generic;

namespace PlanTable
{
	internal partial class ConfigData
	{
		public static void GameTown()
		{
			Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(8);
			data.Add(1, new GameTown(){Id=1,Name="城镇1",level=1,Storage=true});
			data.Add(2, new GameTown(){Id=2,Name="城镇2",level=5,Storage=true});
			data.Add(3, new GameTown(){Id=3,Name="盟重土城",level=10,Storage=true,CanStrength=true});
			data.Add(4, new GameTown(){Id=4,Name="城镇4",level=10,Storage=true});
			data.Add(5, new GameTown(){Id=5,Name="城镇5",level=10,Storage=true});
			data.Add(6, new GameTown(){Id=6,Name="苍月岛",level=40,Storage=true,HasEquipRefine=true});
			data.Add(7, new GameTown(){Id=7,Name="城镇7",level=40,Storage=true});
			data.Add(8, new GameTown(){Id=8,Name="魔龙城",level=45,Storage=true,CanStrength=true});
			classDataMap.Add("GameTown", data);
		}
	}
}
