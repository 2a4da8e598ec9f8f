/*
 * Config row pairing a Spend value with mail text, a description and a reward list that Clone
 * shares.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Kejin: ConfigBase
	{
		public int Spend;
		public String Mail;
		public String Describe;
		public List<String> Reward;
		public Kejin Clone()
		{
			return this.MemberwiseClone() as Kejin;
		}
	}
}
