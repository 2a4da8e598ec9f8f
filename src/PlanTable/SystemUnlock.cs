/*
 * Config row with a name, content, OpenCross value and unlock description. Clone copies all four
 * fields.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class SystemUnlock: ConfigBase
	{
		public String name;
		public String Content;
		public int OpenCross;
		public String UnlockDesc;
		public SystemUnlock Clone()
		{
			return this.MemberwiseClone() as SystemUnlock;
		}
	}
}
