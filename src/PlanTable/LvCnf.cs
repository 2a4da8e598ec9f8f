/*
 * Config row of per-level values: upNeed as a long, Hp, Mp, min/max pairs for Atk, Mtk, Dtk, Def
 * and Mdef, Hit and Monkill. Clone copies all fields.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class LvCnf: ConfigBase
	{
		public long upNeed;
		public int Hp;
		public int Mp;
		public int MinAtk;
		public int MaxAtk;
		public int MinMtk;
		public int MaxMtk;
		public int MinDtk;
		public int MaxDtk;
		public int MinDef;
		public int MaxDef;
		public int MinMdef;
		public int MaxMdef;
		public int Hit;
		public String Monkill;
		public LvCnf Clone()
		{
			return this.MemberwiseClone() as LvCnf;
		}
	}
}
