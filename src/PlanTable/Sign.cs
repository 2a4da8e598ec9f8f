/*
 * Config row with a single Reward string beside Id; Clone copies it.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Sign: ConfigBase
	{
		public String Reward;
		public Sign Clone()
		{
			return this.MemberwiseClone() as Sign;
		}
	}
}
