/*
 * Config row for an item: name, looks, stats, level need, price and shop flag. In the Windows
 * editor, ConfigManager checks for sprites under item/ plus Looks for every row. Clone shares
 * Attribute.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Item: ConfigBase
	{
		public String Name;
		public String Appearance;
		public int StdMode;
		public int Magic;
		public int Shape;
		public String BuffInfo;
		public String Desc;
		public List<String> Attribute;
		public String Looks;
		public int DurMax;
		public int Ac;
		public int Ac2;
		public int Dc;
		public int Dc2;
		public int NeedLevel;
		public int Price;
		public int Hp;
		public int Mp;
		public bool Shop;
		public Item Clone()
		{
			return this.MemberwiseClone() as Item;
		}
	}
}
