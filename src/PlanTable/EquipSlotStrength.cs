/*
 * Config row with a gold cost, item, attribute and attribute reward list. Clone's shallow copy
 * shares RewardAttribute with the original.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class EquipSlotStrength: ConfigBase
	{
		public long NeedGold;
		public String Item;
		public int Attribute;
		public List<String> RewardAttribute;
		public EquipSlotStrength Clone()
		{
			return this.MemberwiseClone() as EquipSlotStrength;
		}
	}
}
