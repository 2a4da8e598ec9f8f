/*
 * Config row with reward lists, a level need and equipment needs. Clone is shallow, so clones
 * share those lists.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class EquipShow: ConfigBase
	{
		public List<String> Reward;
		public List<String> Reward0;
		public int LevelNeed;
		public List<String> EquipNeeds;
		public EquipShow Clone()
		{
			return this.MemberwiseClone() as EquipShow;
		}
	}
}
