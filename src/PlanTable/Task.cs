/*
 * Config row for a task: type, points, requirement, RequireCount as a long, description, icon and
 * a RewardItem list that Clone shares.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Task: ConfigBase
	{
		public int TaskType;
		public int Point;
		public int Sign;
		public int TaskRequire;
		public long RequireCount;
		public string TaskDes;
		public List<String> RewardItem;
		public String Icon;
		public Task Clone()
		{
			return this.MemberwiseClone() as Task;
		}
	}
}
