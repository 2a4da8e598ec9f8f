/*
 * Config row with a monster name, image, level need, display strings and reward settings. Clone is
 * shallow, so Reward and RewardAttribute are shared.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class TujianShow: ConfigBase
	{
		public String MonName;
		public String Img;
		public int Needlevel;
		public String Top;
		public String ShowName;
		public int RewardNeed;
		public List<String> Reward;
		public List<String> RewardAttribute;
		public TujianShow Clone()
		{
			return this.MemberwiseClone() as TujianShow;
		}
	}
}
