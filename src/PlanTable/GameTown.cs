/*
 * Config row with a town name, a level and four bool flags. It holds no lists, so Clone gives an
 * independent copy.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class GameTown: ConfigBase
	{
		public String Name;
		public int level;
		public bool Storage;
		public bool CanStrength;
		public bool HasEquipRefine;
		public bool HasBook;
		public GameTown Clone()
		{
			return this.MemberwiseClone() as GameTown;
		}
	}
}
