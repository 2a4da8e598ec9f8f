/*
 * A serializable ConfigBase row for an achievement, with its group, level gate, count, texts,
 * reward lists and icon.
 */
using System;
using System.Collections.Generic;

namespace PlanTable
{
    [Serializable]
	public class Achieve: ConfigBase
	{
		public int Group;
		public String Type;
		public int NeedLevel;
		public int Count;
		public String AchieveName;
		public String AchieveDesc;
		public String CompleteDesc;
		public List<String> RewardItem;
		public List<String> RewardAttribute;
		public String AchieveIcon;
	}
}
