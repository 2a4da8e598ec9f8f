/*
 * Config row holding one Reward string per Id; Clone copies it.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Sevenday: ConfigBase
	{
		public String Reward;
		public Sevenday Clone()
		{
			return this.MemberwiseClone() as Sevenday;
		}
	}
}
