/*
 * Config row pairing a City value with goods info and a Max count. Clone copies all fields.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class GroceryStore: ConfigBase
	{
		public int City;
		public String GoodsInfo;
		public int Max;
		public GroceryStore Clone()
		{
			return this.MemberwiseClone() as GroceryStore;
		}
	}
}
