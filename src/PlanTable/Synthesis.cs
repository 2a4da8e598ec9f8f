/*
 * Config row read by ConfigManager.Init. Init keys combineMap by Deduct, so GetCombineCnf finds
 * rows by their Deduct.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Synthesis: ConfigBase
	{
		public int Deduct;
		public int Reward;
		public int Money;
		public Synthesis Clone()
		{
			return this.MemberwiseClone() as Synthesis;
		}
	}
}
