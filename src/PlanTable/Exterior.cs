/*
 * Config row with a type, name, attribute list and effects string. Clone shares the Attribute1
 * list with its source.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Exterior: ConfigBase
	{
		public int Type1;
		public String Name;
		public List<String> Attribute1;
		public String Effects;
		public Exterior Clone()
		{
			return this.MemberwiseClone() as Exterior;
		}
	}
}
