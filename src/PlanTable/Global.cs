/*
 * Config row of single global values. ConfigManager.GetGlobalData returns the first row of this
 * table, so only that row is read through it.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Global: ConfigBase
	{
		public int Decompose;
		public int MoveSpeed;
		public string RefineNeed;
		public int TouXiangId;
		public int ZhanDaoMapId;
		public int GongShaMId;
		public int EquipSlotMaterial;
		public String LotterGoodNeed;
		public String LotterNeed;
		public Global Clone()
		{
			return this.MemberwiseClone() as Global;
		}
	}
}
