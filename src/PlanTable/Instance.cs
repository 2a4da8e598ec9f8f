/*
 * Config row with a name, kind, entry limits (EnterMinLv, EnterNeed, EnterClock, EnterTimeLimit),
 * monster counts and PK values. Clone is shallow, so both lists stay shared with the copy.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Instance: ConfigBase
	{
		public String Name;
		public int Kind;
		public bool DigMine;
		public int MapDmgDesc;
		public float Expshare;
		public String Tmap;
		public String Shows;
		public int MaxMon;
		public int MapMaxCnt;
		public List<String> EnterClock;
		public int Limit;
		public int EnterMinLv;
		public int PkPointPer;
		public int PkDrop;
		public List<String> EnterNeed;
		public int EnterTimeLimit;
		public int MonGroup;
		public Instance Clone()
		{
			return this.MemberwiseClone() as Instance;
		}
	}
}
