/*
 * Config row placing an Item string in a numbered Group; Clone copies both.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Lottery: ConfigBase
	{
		public int Group;
		public String Item;
		public Lottery Clone()
		{
			return this.MemberwiseClone() as Lottery;
		}
	}
}
