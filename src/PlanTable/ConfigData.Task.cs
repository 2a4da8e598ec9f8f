/*
 * Builds the "Task" configuration table as a dictionary of 32 Task rows keyed by Id, then
 * registers it in classDataMap under the name "Task". The rows form two blocks of sixteen, split
 * by TaskType. Each block holds four groups of four, split by TaskRequire, and inside each group
 * Sign runs 1 to 4 while RequireCount rises. Every row carries a single RewardItem string made of
 * two numbers joined by '#'. Task has to run before anything reads "Task" from classDataMap.
 */
using System;
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Static and parameterless, so its only output is the entry it adds to the shared
        /// classDataMap; each call builds a fresh map.
        /// </summary>
        public static void Task()
        {
            // The capacity of 32 equals the number of rows added below, so the dictionary fills
            // without resizing. Each key passed to Add matches its row's Id, and a repeated key
            // would make Dictionary.Add throw.
            Dictionary<int, ConfigBase> map = new Dictionary<int, ConfigBase>(32);
            // TaskType 1, TaskRequire 1: the descriptions count monsters killed, and RequireCount
            // climbs 1000, 2000, 5000, 10000 across Sign 1 to 4. Point goes 1, 1, 2, 2, and that
            // pattern repeats in every TaskType 1 group.
            map.Add(1, new Task{ Id = 1, TaskType = 1, Point = 1, Sign = 1, TaskRequire = 1, RequireCount = 1000, TaskDes = "杀几只小怪玩一玩（1000只）", RewardItem = new System.Collections.Generic.List<System.String>(){"1#5000"}, Icon = "" });
			map.Add(2, new Task{ Id = 2, TaskType = 1, Point = 1, Sign = 2, TaskRequire = 1, RequireCount = 2000, TaskDes = "怪物多了起来很好（2000只）", RewardItem = new System.Collections.Generic.List<System.String>(){"1#10000"}, Icon = "" });
			map.Add(3, new Task{ Id = 3, TaskType = 1, Point = 2, Sign = 3, TaskRequire = 1, RequireCount = 5000, TaskDes = "我已经杀红了眼（5000只）", RewardItem = new System.Collections.Generic.List<System.String>(){"1#20000"}, Icon = "" });
			map.Add(4, new Task{ Id = 4, TaskType = 1, Point = 2, Sign = 4, TaskRequire = 1, RequireCount = 10000, TaskDes = "神挡杀神佛挡杀佛（1万只）", RewardItem = new System.Collections.Generic.List<System.String>(){"1#30000"}, Icon = "" });
			// TaskRequire 2 rows describe minutes spent online, so RequireCount here is a minute
			// count running from 60 to 600. Ids 6 and 7 share the reward "430#2".
			map.Add(5, new Task{ Id = 5, TaskType = 1, Point = 1, Sign = 1, TaskRequire = 2, RequireCount = 60, TaskDes = "随便游玩游玩(在线60分钟）", RewardItem = new System.Collections.Generic.List<System.String>(){"430#1"}, Icon = "" });
			map.Add(6, new Task{ Id = 6, TaskType = 1, Point = 1, Sign = 2, TaskRequire = 2, RequireCount = 120, TaskDes = "是男人就得要持久(在线120分钟小时)", RewardItem = new System.Collections.Generic.List<System.String>(){"430#2"}, Icon = "" });
			map.Add(7, new Task{ Id = 7, TaskType = 1, Point = 2, Sign = 3, TaskRequire = 2, RequireCount = 300, TaskDes = "不知不觉已经玩了这么久了呢(在线300分钟)", RewardItem = new System.Collections.Generic.List<System.String>(){"430#2"}, Icon = "" });
			map.Add(8, new Task{ Id = 8, TaskType = 1, Point = 2, Sign = 4, TaskRequire = 2, RequireCount = 600, TaskDes = "哎呀又要充电了呢(在线600分钟)", RewardItem = new System.Collections.Generic.List<System.String>(){"430#3"}, Icon = "" });
			// TaskRequire 3 rows describe gold obtained, with RequireCount going 10000, 50000,
			// 100000, 500000. The reward's first number stays 75 while its second rises 2, 3, 5,
			// 7.
			map.Add(9, new Task{ Id = 9, TaskType = 1, Point = 1, Sign = 1, TaskRequire = 3, RequireCount = 10000, TaskDes = "赚点小钱很开心（金币获取1万）", RewardItem = new System.Collections.Generic.List<System.String>(){"75#2"}, Icon = "" });
			map.Add(10, new Task{ Id = 10, TaskType = 1, Point = 1, Sign = 2, TaskRequire = 3, RequireCount = 50000, TaskDes = "努力存钱吧打工人（金币获取5万）", RewardItem = new System.Collections.Generic.List<System.String>(){"75#3"}, Icon = "" });
			map.Add(11, new Task{ Id = 11, TaskType = 1, Point = 2, Sign = 3, TaskRequire = 3, RequireCount = 100000, TaskDes = "我好像看到了健林的脚踝（金币获取10万）", RewardItem = new System.Collections.Generic.List<System.String>(){"75#5"}, Icon = "" });
			map.Add(12, new Task{ Id = 12, TaskType = 1, Point = 2, Sign = 4, TaskRequire = 3, RequireCount = 500000, TaskDes = "人生目标就要达成（金币获取50万）", RewardItem = new System.Collections.Generic.List<System.String>(){"75#7"}, Icon = "" });
			// TaskRequire 4 rows describe experience gained. For example, Id 14 has TaskType 1,
			// Sign 2 and Point 1, and pairs a target of 5,000,000 experience with the reward
			// "429#2".
			map.Add(13, new Task{ Id = 13, TaskType = 1, Point = 1, Sign = 1, TaskRequire = 4, RequireCount = 1000000, TaskDes = "获得经验1百万", RewardItem = new System.Collections.Generic.List<System.String>(){"429#1"}, Icon = "" });
			map.Add(14, new Task{ Id = 14, TaskType = 1, Point = 1, Sign = 2, TaskRequire = 4, RequireCount = 5000000, TaskDes = "获得经验5百万", RewardItem = new System.Collections.Generic.List<System.String>(){"429#2"}, Icon = "" });
			map.Add(15, new Task{ Id = 15, TaskType = 1, Point = 2, Sign = 3, TaskRequire = 4, RequireCount = 10000000, TaskDes = "获得经验1千万", RewardItem = new System.Collections.Generic.List<System.String>(){"429#3"}, Icon = "" });
			map.Add(16, new Task{ Id = 16, TaskType = 1, Point = 2, Sign = 4, TaskRequire = 4, RequireCount = 20000000, TaskDes = "获得经验2千万", RewardItem = new System.Collections.Generic.List<System.String>(){"429#5"}, Icon = "" });
			// The TaskType 2 block repeats the same four TaskRequire groups with larger targets,
			// and here Point goes 2, 3, 4, 5 with Sign. Id 17 needs 10000 kills, the same count as
			// Id 4 in the first block.
			map.Add(17, new Task{ Id = 17, TaskType = 2, Point = 2, Sign = 1, TaskRequire = 1, RequireCount = 10000, TaskDes = "击杀怪物1万只", RewardItem = new System.Collections.Generic.List<System.String>(){"430#2"}, Icon = "" });
			map.Add(18, new Task{ Id = 18, TaskType = 2, Point = 3, Sign = 2, TaskRequire = 1, RequireCount = 20000, TaskDes = "击杀怪物2万只", RewardItem = new System.Collections.Generic.List<System.String>(){"430#3"}, Icon = "" });
			map.Add(19, new Task{ Id = 19, TaskType = 2, Point = 4, Sign = 3, TaskRequire = 1, RequireCount = 50000, TaskDes = "击杀怪物5万只", RewardItem = new System.Collections.Generic.List<System.String>(){"430#4"}, Icon = "" });
			map.Add(20, new Task{ Id = 20, TaskType = 2, Point = 5, Sign = 4, TaskRequire = 1, RequireCount = 100000, TaskDes = "击杀怪物10万只", RewardItem = new System.Collections.Generic.List<System.String>(){"430#5"}, Icon = "" });
			// Online-minute targets in this block run from 1500 to 7000, and the reward's second
			// number runs 3, 5, 7, 10 under the same first number, 431.
			map.Add(21, new Task{ Id = 21, TaskType = 2, Point = 2, Sign = 1, TaskRequire = 2, RequireCount = 1500, TaskDes = "持续在线1500分钟", RewardItem = new System.Collections.Generic.List<System.String>(){"431#3"}, Icon = "" });
			map.Add(22, new Task{ Id = 22, TaskType = 2, Point = 3, Sign = 2, TaskRequire = 2, RequireCount = 3000, TaskDes = "持续在线3000分钟", RewardItem = new System.Collections.Generic.List<System.String>(){"431#5"}, Icon = "" });
			map.Add(23, new Task{ Id = 23, TaskType = 2, Point = 4, Sign = 3, TaskRequire = 2, RequireCount = 4500, TaskDes = "持续在线4500分钟", RewardItem = new System.Collections.Generic.List<System.String>(){"431#7"}, Icon = "" });
			map.Add(24, new Task{ Id = 24, TaskType = 2, Point = 5, Sign = 4, TaskRequire = 2, RequireCount = 7000, TaskDes = "持续在线7000分钟", RewardItem = new System.Collections.Generic.List<System.String>(){"431#10"}, Icon = "" });
			// Gold targets run from 5 million to 50 million. Ids 28 and 29 both use RequireCount
			// 50000000, but under different TaskRequire values, so they measure different things.
			map.Add(25, new Task{ Id = 25, TaskType = 2, Point = 2, Sign = 1, TaskRequire = 3, RequireCount = 5000000, TaskDes = "赚点小钱：获取金币500万", RewardItem = new System.Collections.Generic.List<System.String>(){"434#1"}, Icon = "" });
			map.Add(26, new Task{ Id = 26, TaskType = 2, Point = 3, Sign = 2, TaskRequire = 3, RequireCount = 10000000, TaskDes = "迈向小康：获取金币1千万", RewardItem = new System.Collections.Generic.List<System.String>(){"434#2"}, Icon = "" });
			map.Add(27, new Task{ Id = 27, TaskType = 2, Point = 4, Sign = 3, TaskRequire = 3, RequireCount = 20000000, TaskDes = "小有富足：获取金币2千万", RewardItem = new System.Collections.Generic.List<System.String>(){"434#3"}, Icon = "" });
			map.Add(28, new Task{ Id = 28, TaskType = 2, Point = 5, Sign = 4, TaskRequire = 3, RequireCount = 50000000, TaskDes = "人生目标：获取金币5千万", RewardItem = new System.Collections.Generic.List<System.String>(){"434#5"}, Icon = "" });
			// Experience targets run from 50 million to 500 million, with rewards rising from
			// "2#50" to "2#300".
			map.Add(29, new Task{ Id = 29, TaskType = 2, Point = 2, Sign = 1, TaskRequire = 4, RequireCount = 50000000, TaskDes = "获得经验5千万", RewardItem = new System.Collections.Generic.List<System.String>(){"2#50"}, Icon = "" });
			map.Add(30, new Task{ Id = 30, TaskType = 2, Point = 3, Sign = 2, TaskRequire = 4, RequireCount = 100000000, TaskDes = "获得经验1亿", RewardItem = new System.Collections.Generic.List<System.String>(){"2#100"}, Icon = "" });
			map.Add(31, new Task{ Id = 31, TaskType = 2, Point = 4, Sign = 3, TaskRequire = 4, RequireCount = 200000000, TaskDes = "获得经验2亿", RewardItem = new System.Collections.Generic.List<System.String>(){"2#150"}, Icon = "" });
			// Id 32 is the last row, which brings the count to the capacity of 32. It also holds
			// the table's largest RequireCount, 500000000.
			map.Add(32, new Task{ Id = 32, TaskType = 2, Point = 5, Sign = 4, TaskRequire = 4, RequireCount = 500000000, TaskDes = "获得经验5亿", RewardItem = new System.Collections.Generic.List<System.String>(){"2#300"}, Icon = "" });
            // The table is registered only after all 32 rows are in. "Task" is the key that
            // lookups must use to reach it.
            classDataMap.Add("Task", map);
        }
    }
}
