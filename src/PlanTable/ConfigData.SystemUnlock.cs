/*
 * Builds the lookup table of system unlock records and registers it with the shared classDataMap
 * under the name "SystemUnlock". Each record pairs a system's display name and description with
 * OpenCross, the unlock level that its UnlockDesc text also quotes, so entries are ordered by Id
 * rather than by level.
 */
using PlanTable;
using System.Collections.Generic;
using UnityEngine;

namespace PlanTable
{
	internal partial class ConfigData
	{
        public static void SystemUnlock()
        {
            // The initial capacity of 17 matches the number of entries added below, so the
            // dictionary never has to grow while it is filled.
            var keyValuePairs = new Dictionary<int, ConfigBase>(17);
            // Each key repeats the record's Id so lookups by key and by Id agree; Dictionary.Add
            // throws on a repeated key, so adding a new row needs a new, unused Id.
            keyValuePairs.Add(1, new SystemUnlock() { Id = 1,name= "邮件系统",Content= "邮箱内有惊喜",OpenCross=6,UnlockDesc="等级达到6级后解锁" });
            keyValuePairs.Add(2, new SystemUnlock() { Id = 2,name= "多人副本",Content= "激情在燃烧，多人副本已经开启（前期地图为安全区域）",OpenCross=10,UnlockDesc="等级到达10级后解锁" });
            keyValuePairs.Add(3, new SystemUnlock() { Id = 3,name= "装备图鉴",Content= "该功能在玩法内，可以收集一些装备获得属性。",OpenCross=2,UnlockDesc="等级到达2级后解锁" });
            keyValuePairs.Add(4, new SystemUnlock() { Id = 4,name= "游戏成就",Content= "你已经渐入佳境，开启了解锁成就之旅（玩法内）",OpenCross=5,UnlockDesc="等级达到5级后解锁" });
            keyValuePairs.Add(5, new SystemUnlock() { Id = 5,name= "任务功能",Content= "每日任务可以获得金币和材料，每周任务获得稀有材料（玩法内）",OpenCross=7,UnlockDesc="等级达到7级后解锁" });
            keyValuePairs.Add(6, new SystemUnlock() { Id = 6,name= "金币抽奖",Content= "你可以把获取到的金币用于抽奖，这个完全看人品，请量力而行。",OpenCross=32,UnlockDesc="等级达到32级后解锁" });
            keyValuePairs.Add(7, new SystemUnlock() { Id = 7,name= "元宝抽奖",Content= "元宝抽奖可以获得更好的装备和材料，助力你快人一步。",OpenCross=40,UnlockDesc="等级达到40级后解锁" });
            keyValuePairs.Add(8, new SystemUnlock() { Id = 8,name= "装备栏强化",Content= "盟重土城的铁匠铺可以强化装备栏属性（换装不消失）快去看看吧",OpenCross=30,UnlockDesc="等级达到30级后解锁" });
            // This is the only record with an empty Content string.
            keyValuePairs.Add(9, new SystemUnlock() { Id = 9,name= "聊天",Content= "",OpenCross=15,UnlockDesc="等级达到15级后解锁" });
            keyValuePairs.Add(10, new SystemUnlock() { Id = 10,name= "装备拆解",Content= "将装备拆解为金矿（用于在苍月岛洗装备成色）",OpenCross=6,UnlockDesc="等级达到6级后解锁" });
            keyValuePairs.Add(11, new SystemUnlock() { Id = 11,name= "一键合成",Content= "装备可以一键合成（确保低级图鉴已经完成再使用）",OpenCross=35,UnlockDesc="等级达到35级后解锁" });
            keyValuePairs.Add(12, new SystemUnlock() { Id = 12,name= "沙巴行会",Content= "解锁工会",OpenCross=35,UnlockDesc="等级达到35级后解锁" });
            keyValuePairs.Add(13, new SystemUnlock() { Id = 13,name= "装备合成",Content= "装备可以通过合成炉进行合成",OpenCross=15,UnlockDesc="等级达到15级后解锁" });
            keyValuePairs.Add(14, new SystemUnlock() { Id = 14,name= "交易市场",Content= "玩家可以通过交易市场进行物品交易",OpenCross=30,UnlockDesc="等级达到30级后解锁" });
            keyValuePairs.Add(15, new SystemUnlock() { Id = 15,name= "角色外观",Content= "玩家通过设置进行角色的外观改变",OpenCross=10,UnlockDesc="等级达到10级后解锁" });
            keyValuePairs.Add(16, new SystemUnlock() { Id = 16,name= "排行榜",Content= "玩家的战力等级PK排行",OpenCross=15,UnlockDesc="等级达到15级后解锁" });
            keyValuePairs.Add(17, new SystemUnlock() { Id = 17,name= "传音喊话",Content= "通过世界喊话与公告给全服玩家",OpenCross=25,UnlockDesc="等级达到25级后解锁" });
            // The table becomes visible to other code only once this final registration runs.
            classDataMap.Add("SystemUnlock", keyValuePairs);
        }
	}
}
