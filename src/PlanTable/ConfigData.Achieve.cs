/*
 * Builds the achievement table in memory and hands it to classDataMap. The Achieve method fills a
 * local dictionary with 120 Achieve records, each keyed by its own Id, and registers that
 * dictionary under the string "Achieve" as its final step. Each record sorts itself into a ladder
 * with Group and Type, and sets a level gate (NeedLevel) and a target (Count). It also carries
 * display texts, two lists of "a#b" reward strings and an icon name. Every value is a literal and
 * nothing is read or parsed, so each call builds the same rows again.
 */
using System.Collections.Generic;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// Takes no input and returns nothing; its only lasting effect is the new entry in
        /// classDataMap. The local variable below has the same name as the Achieve type, and C#
        /// still compiles this. After `new`, the compiler is looking for a type, and that lookup
        /// skips local variables, so `new Achieve()` binds to the class. Every other use of the
        /// bare name here binds to the local dictionary. Renaming the local variable is safe;
        /// renaming the type means updating every `new Achieve()` below.
        /// </summary>
        public static void Achieve()
        {
			// The capacity of 120 equals the number of Add calls below (Ids 1 to 105 plus 109 to
			// 123), so the dictionary never has to resize while it is being filled. Adding rows
			// beyond 120 still works; the dictionary simply grows. Values are declared as
			// ConfigBase, so each Achieve row is stored under that base type.
			Dictionary<int, ConfigBase> Achieve = new Dictionary<int, ConfigBase>(120);
// Every Add passes the same number as the key and as Id, and the two must be kept equal by hand
// when rows are copied. Dictionary.Add throws ArgumentException on a repeated key. A copied row
// whose key was not changed therefore stops the method at that call, and the final registration
// never runs. This row is alone in Group 27 and is the only row with Type "7". Its RewardItem is
// an empty list rather than null, so code that loops over it sees zero items.
Achieve.Add(1, new Achieve(){
	Id = 1,
	Group = 27,
	Type = "7",
	NeedLevel = 5,
	Count = 1,
	AchieveName = "老大我同你混",
	AchieveDesc = "角色伤害提升5%",
	CompleteDesc = "加入一次行会",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"7#5",},
	AchieveIcon = "hz_shanghai",
	}
);
// Group 1 starts here: 16 rows, Ids 2 to 17, all with Type "1". Count climbs from 500 to 100000000
// and NeedLevel from 5 to 50, never falling from one row to the next. Both reward lists hold "a#b"
// strings. In this group the first RewardItem pair keeps "1" before the '#' while the number after
// it rises: 10000, 20000, 30000 and so on up to 2000000 at Id 17.
Achieve.Add(2, new Achieve(){
	Id = 2,
	Group = 1,
	Type = "1",
	NeedLevel = 5,
	Count = 500,
	AchieveName = "初露锋芒",
	AchieveDesc = "人物经验加成1%",
	CompleteDesc = "击杀任意怪物500只",
	RewardItem = new List<string>
{"1#10000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(3, new Achieve(){
	Id = 3,
	Group = 1,
	Type = "1",
	NeedLevel = 10,
	Count = 800,
	AchieveName = "小试牛刀",
	AchieveDesc = "人物经验加成1%",
	CompleteDesc = "击杀任意怪物800只",
	RewardItem = new List<string>
{"1#20000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(4, new Achieve(){
	Id = 4,
	Group = 1,
	Type = "1",
	NeedLevel = 15,
	Count = 1000,
	AchieveName = "无可匹敌",
	AchieveDesc = "人物经验加成1%",
	CompleteDesc = "击杀任意怪物1000只",
	RewardItem = new List<string>
{"1#30000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(5, new Achieve(){
	Id = 5,
	Group = 1,
	Type = "1",
	NeedLevel = 20,
	Count = 2000,
	AchieveName = "大杀四方",
	AchieveDesc = "人物经验加成1%",
	CompleteDesc = "击杀任意怪物2000只",
	RewardItem = new List<string>
{"1#40000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jingyan",
	}
);
// RewardItem may hold more than one pair. This row adds a second pair, and AchieveDesc names a
// second reward to match. The pairs are listed in the order written, and the text and the list are
// kept in step only by editing both.
Achieve.Add(6, new Achieve(){
	Id = 6,
	Group = 1,
	Type = "1",
	NeedLevel = 20,
	Count = 5000,
	AchieveName = "魔挡杀魔",
	AchieveDesc = "人物经验加成1%,致命称号卷",
	CompleteDesc = "击杀任意怪物5000只",
	RewardItem = new List<string>
{"1#50000","634#1",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(7, new Achieve(){
	Id = 7,
	Group = 1,
	Type = "1",
	NeedLevel = 20,
	Count = 10000,
	AchieveName = "神挡杀神",
	AchieveDesc = "人物经验加成1%",
	CompleteDesc = "击杀任意怪物10000只",
	RewardItem = new List<string>
{"1#80000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(8, new Achieve(){
	Id = 8,
	Group = 1,
	Type = "1",
	NeedLevel = 25,
	Count = 20000,
	AchieveName = "佛挡杀佛",
	AchieveDesc = "人物经验加成1%",
	CompleteDesc = "击杀任意怪物20000只",
	RewardItem = new List<string>
{"1#150000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jingyan",
	}
);
// The number after '#' in RewardAttribute steps from 1 to 2 in this row. The percentage in
// AchieveDesc moves from 1% to 2% in the same row. Nothing in code ties the two together, so
// changing a reward amount means editing the description as well.
Achieve.Add(9, new Achieve(){
	Id = 9,
	Group = 1,
	Type = "1",
	NeedLevel = 30,
	Count = 50000,
	AchieveName = "寸草不生",
	AchieveDesc = "人物经验加成2%",
	CompleteDesc = "击杀任意怪物50000只",
	RewardItem = new List<string>
{"1#200000",},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(10, new Achieve(){
	Id = 10,
	Group = 1,
	Type = "1",
	NeedLevel = 35,
	Count = 100000,
	AchieveName = "死神梦魇",
	AchieveDesc = "人物经验加成2%,杀戮称号券",
	CompleteDesc = "击杀任意怪物100000只",
	RewardItem = new List<string>
{"1#300000","635#1",},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(11, new Achieve(){
	Id = 11,
	Group = 1,
	Type = "1",
	NeedLevel = 40,
	Count = 200000,
	AchieveName = "尸魔灭尽",
	AchieveDesc = "人物经验加成2%",
	CompleteDesc = "击杀任意怪物200000只",
	RewardItem = new List<string>
{"1#400000",},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(12, new Achieve(){
	Id = 12,
	Group = 1,
	Type = "1",
	NeedLevel = 46,
	Count = 500000,
	AchieveName = "洗涤人间",
	AchieveDesc = "人物经验加成3%",
	CompleteDesc = "击杀任意怪物500000只",
	RewardItem = new List<string>
{"1#500000",},
	RewardAttribute = new List<string>
{"14#3",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(13, new Achieve(){
	Id = 13,
	Group = 1,
	Type = "1",
	NeedLevel = 47,
	Count = 1000000,
	AchieveName = "万物死寂",
	AchieveDesc = "人物经验加成3%",
	CompleteDesc = "击杀任意怪物1000000只",
	RewardItem = new List<string>
{"1#600000",},
	RewardAttribute = new List<string>
{"14#3",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(14, new Achieve(){
	Id = 14,
	Group = 1,
	Type = "1",
	NeedLevel = 48,
	Count = 5000000,
	AchieveName = "地狱空荡荡",
	AchieveDesc = "人物经验加成4%,嗜血称号卷",
	CompleteDesc = "击杀任意怪物5000000只",
	RewardItem = new List<string>
{"1#800000","636#1",},
	RewardAttribute = new List<string>
{"14#4",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(15, new Achieve(){
	Id = 15,
	Group = 1,
	Type = "1",
	NeedLevel = 49,
	Count = 10000000,
	AchieveName = "恶魔在人间",
	AchieveDesc = "人物经验加成4%",
	CompleteDesc = "击杀任意怪物10000000只",
	RewardItem = new List<string>
{"1#1000000",},
	RewardAttribute = new List<string>
{"14#4",},
	AchieveIcon = "hz_jingyan",
	}
);
Achieve.Add(16, new Achieve(){
	Id = 16,
	Group = 1,
	Type = "1",
	NeedLevel = 49,
	Count = 50000000,
	AchieveName = "尘归尘土归土",
	AchieveDesc = "人物经验加成5%",
	CompleteDesc = "击杀任意怪物50000000只",
	RewardItem = new List<string>
{"1#1500000",},
	RewardAttribute = new List<string>
{"14#5",},
	AchieveIcon = "hz_jingyan",
	}
);
// Last and largest row of Group 1. Count 100000000 is ten times the Count 10000 of Id 7 and twice
// the 50000000 of Id 16. RewardItem carries a second pair here, as at Ids 6, 10 and 14.
Achieve.Add(17, new Achieve(){
	Id = 17,
	Group = 1,
	Type = "1",
	NeedLevel = 50,
	Count = 100000000,
	AchieveName = "杀杀杀杀",
	AchieveDesc = "人物经验加成10%,狂暴气旋卷",
	CompleteDesc = "击杀任意怪物100000000只",
	RewardItem = new List<string>
{"1#2000000","619#1",},
	RewardAttribute = new List<string>
{"14#10",},
	AchieveIcon = "hz_jingyan",
	}
);
// Group 2 holds only this row and Id 109, both with Type "2#1". Type is kept as text, not a
// number, which lets one field carry a two-part key. Groups 3, 4, 5, 6 and 13 share the "2#"
// prefix and differ only in the part after '#'. Each of those suffixes is paired with a different
// target in CompleteDesc, so the suffix is what separates one kill ladder from another.
Achieve.Add(18, new Achieve(){
	Id = 18,
	Group = 2,
	Type = "2#1",
	NeedLevel = 5,
	Count = 10000,
	AchieveName = "日理万鸡",
	AchieveDesc = "经验增强20%",
	CompleteDesc = "击杀鸡10000个",
	RewardItem = new List<string>
{"108#1",},
	RewardAttribute = new List<string>
{"14#20",},
	AchieveIcon = "hz_shanghai",
	}
);
// Key 109 is added between Ids 18 and 19, out of numeric order, which keeps Group 2's two rows
// next to each other. Dictionary lookup by key does not depend on the order of Add calls, so this
// placement only affects how the source reads.
Achieve.Add(109, new Achieve(){
	Id = 109,
	Group = 2,
	Type = "2#1",
	NeedLevel = 10,
	Count = 20000,
	AchieveName = "鸡情四射",
	AchieveDesc = "获得“不朽王座之鸡儿夹蛋”边框",
	CompleteDesc = "击杀鸡20000个",
	RewardItem = new List<string>
{"560#1",},
	RewardAttribute = new List<string>
{"14#5",},
	AchieveIcon = "hz_shanghai",
	}
);
// Group 3 covers Ids 19 to 30 with Type "2#49", and each AchieveName ends with its step number
// from [1] to [12]. NeedLevel rises by 2 per step: step 12 gives 26 + 2×11 = 48, the value at Id
// 30. The RewardItem amount after '#' also rises by 2 per step from 3: step 12 gives 3 + 2×11 =
// 25. RewardAttribute holds two pairs whose amounts are always equal within a row, and that shared
// amount is the single number written in AchieveDesc.
Achieve.Add(19, new Achieve(){
	Id = 19,
	Group = 3,
	Type = "2#49",
	NeedLevel = 26,
	Count = 1,
	AchieveName = "遇见尸王[1]",
	AchieveDesc = "装备抽奖券3张,血蓝10点",
	CompleteDesc = "击杀尸王1只",
	RewardItem = new List<string>
{"429#3",},
	RewardAttribute = new List<string>
{"1#10","2#10",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(20, new Achieve(){
	Id = 20,
	Group = 3,
	Type = "2#49",
	NeedLevel = 28,
	Count = 10,
	AchieveName = "九尸一生[2]",
	AchieveDesc = "装备抽奖券5张,血蓝20点",
	CompleteDesc = "击杀尸王10只",
	RewardItem = new List<string>
{"429#5",},
	RewardAttribute = new List<string>
{"1#20","2#20",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(21, new Achieve(){
	Id = 21,
	Group = 3,
	Type = "2#49",
	NeedLevel = 30,
	Count = 50,
	AchieveName = "尸冢之间[3]",
	AchieveDesc = "装备抽奖券7张,血蓝40点",
	CompleteDesc = "击杀尸王50只",
	RewardItem = new List<string>
{"429#7",},
	RewardAttribute = new List<string>
{"1#40","2#40",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(22, new Achieve(){
	Id = 22,
	Group = 3,
	Type = "2#49",
	NeedLevel = 32,
	Count = 100,
	AchieveName = "血尸百斩[4]",
	AchieveDesc = "装备抽奖券9张,血蓝60点",
	CompleteDesc = "击杀尸王100只",
	RewardItem = new List<string>
{"429#9",},
	RewardAttribute = new List<string>
{"1#60","2#60",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(23, new Achieve(){
	Id = 23,
	Group = 3,
	Type = "2#49",
	NeedLevel = 34,
	Count = 500,
	AchieveName = "尸横遍野[5]",
	AchieveDesc = "装备抽奖券11张,血蓝80点",
	CompleteDesc = "击杀尸王500只",
	RewardItem = new List<string>
{"429#11",},
	RewardAttribute = new List<string>
{"1#80","2#80",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(24, new Achieve(){
	Id = 24,
	Group = 3,
	Type = "2#49",
	NeedLevel = 36,
	Count = 1000,
	AchieveName = "千刀万剐[6]",
	AchieveDesc = "装备抽奖券13张,血蓝100点",
	CompleteDesc = "击杀尸王1000只",
	RewardItem = new List<string>
{"429#13",},
	RewardAttribute = new List<string>
{"1#100","2#100",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(25, new Achieve(){
	Id = 25,
	Group = 3,
	Type = "2#49",
	NeedLevel = 38,
	Count = 5000,
	AchieveName = "行尸走肉[7]",
	AchieveDesc = "装备抽奖券15张,血蓝120点",
	CompleteDesc = "击杀尸王5000只",
	RewardItem = new List<string>
{"429#15",},
	RewardAttribute = new List<string>
{"1#120","2#120",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(26, new Achieve(){
	Id = 26,
	Group = 3,
	Type = "2#49",
	NeedLevel = 40,
	Count = 10000,
	AchieveName = "碎尸万段[8]",
	AchieveDesc = "装备抽奖券17张,血蓝140点",
	CompleteDesc = "击杀尸王10000只",
	RewardItem = new List<string>
{"429#17",},
	RewardAttribute = new List<string>
{"1#140","2#140",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(27, new Achieve(){
	Id = 27,
	Group = 3,
	Type = "2#49",
	NeedLevel = 42,
	Count = 50000,
	AchieveName = "血流漂杵[9]",
	AchieveDesc = "装备抽奖券19张,血蓝170点",
	CompleteDesc = "击杀尸王50000只",
	RewardItem = new List<string>
{"429#19",},
	RewardAttribute = new List<string>
{"1#170","2#170",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(28, new Achieve(){
	Id = 28,
	Group = 3,
	Type = "2#49",
	NeedLevel = 44,
	Count = 100000,
	AchieveName = "血海尸山[10]",
	AchieveDesc = "装备抽奖券21张,血蓝200点",
	CompleteDesc = "击杀尸王100000只",
	RewardItem = new List<string>
{"429#21",},
	RewardAttribute = new List<string>
{"1#200","2#200",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(29, new Achieve(){
	Id = 29,
	Group = 3,
	Type = "2#49",
	NeedLevel = 46,
	Count = 500000,
	AchieveName = "尸王终结[11]",
	AchieveDesc = "装备抽奖券23张,血蓝250点",
	CompleteDesc = "击杀尸王500000只",
	RewardItem = new List<string>
{"429#23",},
	RewardAttribute = new List<string>
{"1#250","2#250",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(30, new Achieve(){
	Id = 30,
	Group = 3,
	Type = "2#49",
	NeedLevel = 48,
	Count = 1000000,
	AchieveName = "伏尸百万[12]",
	AchieveDesc = "装备抽奖券25张,血蓝300点",
	CompleteDesc = "击杀尸王1000000只",
	RewardItem = new List<string>
{"429#25",},
	RewardAttribute = new List<string>
{"1#300","2#300",},
	AchieveIcon = "hz_shanghai",
	}
);
// Group 4 is a shorter five-row ladder, Ids 31 to 35, with Type "2#114". It uses the same
// RewardItem shape and steps as Group 3 (3, 5, 7, 9, 11). The shared attribute amount grows
// faster, though: 10, 20, 40, 100, 200. Count also runs 1, 50, 100, 500, 1000 rather than Group
// 3's 1, 10, 50, and so on.
Achieve.Add(31, new Achieve(){
	Id = 31,
	Group = 4,
	Type = "2#114",
	NeedLevel = 26,
	Count = 1,
	AchieveName = "初闯沃玛[1]",
	AchieveDesc = "装备抽奖券3张,血蓝10点",
	CompleteDesc = "击杀沃玛教主1只",
	RewardItem = new List<string>
{"429#3",},
	RewardAttribute = new List<string>
{"1#10","2#10",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(32, new Achieve(){
	Id = 32,
	Group = 4,
	Type = "2#114",
	NeedLevel = 28,
	Count = 50,
	AchieveName = "伏击沃玛[2]",
	AchieveDesc = "装备抽奖券5张,血蓝20点",
	CompleteDesc = "击杀沃玛教主50只",
	RewardItem = new List<string>
{"429#5",},
	RewardAttribute = new List<string>
{"1#20","2#20",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(33, new Achieve(){
	Id = 33,
	Group = 4,
	Type = "2#114",
	NeedLevel = 30,
	Count = 100,
	AchieveName = "碾压沃玛[3]",
	AchieveDesc = "装备抽奖券7张,血蓝40点",
	CompleteDesc = "击杀沃玛教主100只",
	RewardItem = new List<string>
{"429#7",},
	RewardAttribute = new List<string>
{"1#40","2#40",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(34, new Achieve(){
	Id = 34,
	Group = 4,
	Type = "2#114",
	NeedLevel = 32,
	Count = 500,
	AchieveName = "沃玛杀手[4]",
	AchieveDesc = "装备抽奖券9张,血蓝100点",
	CompleteDesc = "击杀沃玛教主500只",
	RewardItem = new List<string>
{"429#9",},
	RewardAttribute = new List<string>
{"1#100","2#100",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(35, new Achieve(){
	Id = 35,
	Group = 4,
	Type = "2#114",
	NeedLevel = 34,
	Count = 1000,
	AchieveName = "啥是沃玛[5]",
	AchieveDesc = "装备抽奖券11张,血蓝200点",
	CompleteDesc = "击杀沃玛教主1000只",
	RewardItem = new List<string>
{"429#11",},
	RewardAttribute = new List<string>
{"1#200","2#200",},
	AchieveIcon = "hz_shanghai",
	}
);
// Group 5 covers Ids 36 to 42 with Type "2#128". Here the RewardItem amount after '#' equals the
// bracketed step number: [1] gives "434#1" and [7] gives "434#7". NeedLevel rises 26, 28, 30, 32,
// 34, then by one to 35 and 36.
Achieve.Add(36, new Achieve(){
	Id = 36,
	Group = 5,
	Type = "2#128",
	NeedLevel = 26,
	Count = 1,
	AchieveName = "初遇教主[1]",
	AchieveDesc = "高级抽奖券1张,血蓝10点",
	CompleteDesc = "击杀祖玛教主1只",
	RewardItem = new List<string>
{"434#1",},
	RewardAttribute = new List<string>
{"1#10","2#10",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(37, new Achieve(){
	Id = 37,
	Group = 5,
	Type = "2#128",
	NeedLevel = 28,
	Count = 20,
	AchieveName = "教主信徒[2]",
	AchieveDesc = "高级抽奖券2张,血蓝20点",
	CompleteDesc = "击杀祖玛教主20只",
	RewardItem = new List<string>
{"434#2",},
	RewardAttribute = new List<string>
{"1#20","2#20",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(38, new Achieve(){
	Id = 38,
	Group = 5,
	Type = "2#128",
	NeedLevel = 30,
	Count = 50,
	AchieveName = "教主粉丝[3]",
	AchieveDesc = "高级抽奖券3张,血蓝40点",
	CompleteDesc = "击杀祖玛教主50只",
	RewardItem = new List<string>
{"434#3",},
	RewardAttribute = new List<string>
{"1#40","2#40",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(39, new Achieve(){
	Id = 39,
	Group = 5,
	Type = "2#128",
	NeedLevel = 32,
	Count = 100,
	AchieveName = "教主好友[4]",
	AchieveDesc = "高级抽奖券4张,血蓝60点",
	CompleteDesc = "击杀祖玛教主100只",
	RewardItem = new List<string>
{"434#4",},
	RewardAttribute = new List<string>
{"1#60","2#60",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(40, new Achieve(){
	Id = 40,
	Group = 5,
	Type = "2#128",
	NeedLevel = 34,
	Count = 200,
	AchieveName = "教主贵宾[5]",
	AchieveDesc = "高级抽奖券5张,血蓝100点",
	CompleteDesc = "击杀祖玛教主200只",
	RewardItem = new List<string>
{"434#5",},
	RewardAttribute = new List<string>
{"1#100","2#100",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(41, new Achieve(){
	Id = 41,
	Group = 5,
	Type = "2#128",
	NeedLevel = 35,
	Count = 500,
	AchieveName = "教主常客[6]",
	AchieveDesc = "高级抽奖券6张,血蓝200点",
	CompleteDesc = "击杀祖玛教主500只",
	RewardItem = new List<string>
{"434#6",},
	RewardAttribute = new List<string>
{"1#200","2#200",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(42, new Achieve(){
	Id = 42,
	Group = 5,
	Type = "2#128",
	NeedLevel = 36,
	Count = 1000,
	AchieveName = "教主白嫖王[7]",
	AchieveDesc = "高级抽奖券7张,血蓝300点",
	CompleteDesc = "击杀祖玛教主1000只",
	RewardItem = new List<string>
{"434#7",},
	RewardAttribute = new List<string>
{"1#300","2#300",},
	AchieveIcon = "hz_shanghai",
	}
);
// Group 13 covers Ids 110 to 123 and is written before Id 43, which again does not affect lookup.
// It holds two seven-step ladders, 110 to 116 and 117 to 123, with the same Type "2#96". Both use
// the same Count steps (1, 20, 50, 100, 200, 500, 1000) and the same RewardAttribute amounts.
// Count therefore does not single out a row inside this group; only Id does. From here through
// Group 6, AchieveIcon is left as an empty string.
Achieve.Add(110, new Achieve(){
	Id = 110,
	Group = 13,
	Type = "2#96",
	NeedLevel = 25,
	Count = 1,
	AchieveName = "初见龙神",
	AchieveDesc = "高级抽奖券1张,血蓝10点,绿龙气旋",
	CompleteDesc = "白野猪1只",
	RewardItem = new List<string>
{"434#1","622#1",},
	RewardAttribute = new List<string>
{"1#20","2#20",},
	AchieveIcon = "",
	}
);
Achieve.Add(111, new Achieve(){
	Id = 111,
	Group = 13,
	Type = "2#96",
	NeedLevel = 25,
	Count = 20,
	AchieveName = "杀戮龙神",
	AchieveDesc = "高级抽奖券2张,血蓝20点",
	CompleteDesc = "白野猪20只",
	RewardItem = new List<string>
{"434#2",},
	RewardAttribute = new List<string>
{"1#50","2#50",},
	AchieveIcon = "",
	}
);
Achieve.Add(112, new Achieve(){
	Id = 112,
	Group = 13,
	Type = "2#96",
	NeedLevel = 25,
	Count = 50,
	AchieveName = "践踏龙神",
	AchieveDesc = "高级抽奖券3张,血蓝40点",
	CompleteDesc = "白野猪50只",
	RewardItem = new List<string>
{"434#3",},
	RewardAttribute = new List<string>
{"1#80","2#80",},
	AchieveIcon = "",
	}
);
// This row and Ids 110 and 116 are the only rows of the first ladder that add a second RewardItem
// pair. The rows in between carry a single "434#n" pair, with n equal to the step number.
Achieve.Add(113, new Achieve(){
	Id = 113,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 100,
	AchieveName = "龙神杀手",
	AchieveDesc = "高级抽奖券4张,血蓝60点,紫龙气旋",
	CompleteDesc = "白野猪100只",
	RewardItem = new List<string>
{"434#4","623#1",},
	RewardAttribute = new List<string>
{"1#120","2#120",},
	AchieveIcon = "",
	}
);
Achieve.Add(114, new Achieve(){
	Id = 114,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 200,
	AchieveName = "龙神至尊",
	AchieveDesc = "高级抽奖券5张,血蓝100点",
	CompleteDesc = "白野猪200只",
	RewardItem = new List<string>
{"434#5",},
	RewardAttribute = new List<string>
{"1#150","2#150",},
	AchieveIcon = "",
	}
);
Achieve.Add(115, new Achieve(){
	Id = 115,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 500,
	AchieveName = "龙神湮没",
	AchieveDesc = "高级抽奖券6张,血蓝200点",
	CompleteDesc = "白野猪500只",
	RewardItem = new List<string>
{"434#6",},
	RewardAttribute = new List<string>
{"1#200","2#200",},
	AchieveIcon = "",
	}
);
// The top step of the first ladder drops the "434" pair its siblings carry. It lists two different
// pairs instead, and its AchieveDesc changes wording to match.
Achieve.Add(116, new Achieve(){
	Id = 116,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 1000,
	AchieveName = "龙神骑士",
	AchieveDesc = "骚猪王边框,血蓝300点,火龙气旋",
	CompleteDesc = "白野猪1000只",
	RewardItem = new List<string>
{"561#1","624#1",},
	RewardAttribute = new List<string>
{"1#300","2#300",},
	AchieveIcon = "",
	}
);
// The second ladder repeats Id 110's Type, NeedLevel 25, Count 1 and RewardAttribute. Its only
// differences are the name, the description and a single-pair RewardItem. Any code that picks a
// row by Group and Count alone would find two matches here.
Achieve.Add(117, new Achieve(){
	Id = 117,
	Group = 13,
	Type = "2#96",
	NeedLevel = 25,
	Count = 1,
	AchieveName = "激情骚猪",
	AchieveDesc = "高级抽奖券1张,血蓝10点",
	CompleteDesc = "白野猪1只",
	RewardItem = new List<string>
{"434#1",},
	RewardAttribute = new List<string>
{"1#20","2#20",},
	AchieveIcon = "",
	}
);
Achieve.Add(118, new Achieve(){
	Id = 118,
	Group = 13,
	Type = "2#96",
	NeedLevel = 25,
	Count = 20,
	AchieveName = "猪洞常客",
	AchieveDesc = "高级抽奖券2张,血蓝20点",
	CompleteDesc = "白野猪20只",
	RewardItem = new List<string>
{"434#2",},
	RewardAttribute = new List<string>
{"1#50","2#50",},
	AchieveIcon = "",
	}
);
Achieve.Add(119, new Achieve(){
	Id = 119,
	Group = 13,
	Type = "2#96",
	NeedLevel = 25,
	Count = 50,
	AchieveName = "石墓是我家",
	AchieveDesc = "高级抽奖券3张,血蓝40点",
	CompleteDesc = "白野猪50只",
	RewardItem = new List<string>
{"434#3",},
	RewardAttribute = new List<string>
{"1#80","2#80",},
	AchieveIcon = "",
	}
);
Achieve.Add(120, new Achieve(){
	Id = 120,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 100,
	AchieveName = "猪突杀手",
	AchieveDesc = "高级抽奖券4张,血蓝60点",
	CompleteDesc = "白野猪100只",
	RewardItem = new List<string>
{"434#4",},
	RewardAttribute = new List<string>
{"1#120","2#120",},
	AchieveIcon = "",
	}
);
Achieve.Add(121, new Achieve(){
	Id = 121,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 200,
	AchieveName = "一起骚猪",
	AchieveDesc = "高级抽奖券5张,血蓝100点",
	CompleteDesc = "白野猪200只",
	RewardItem = new List<string>
{"434#5",},
	RewardAttribute = new List<string>
{"1#150","2#150",},
	AchieveIcon = "",
	}
);
Achieve.Add(122, new Achieve(){
	Id = 122,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 500,
	AchieveName = "猪见愁",
	AchieveDesc = "高级抽奖券6张,血蓝200点",
	CompleteDesc = "白野猪500只",
	RewardItem = new List<string>
{"434#6",},
	RewardAttribute = new List<string>
{"1#200","2#200",},
	AchieveIcon = "",
	}
);
// The top step of the second ladder shares its first RewardItem pair, "561#1", with Id 116. It
// omits 116's second pair.
Achieve.Add(123, new Achieve(){
	Id = 123,
	Group = 13,
	Type = "2#96",
	NeedLevel = 26,
	Count = 1000,
	AchieveName = "骚猪王者",
	AchieveDesc = "骚猪王边框,血蓝300点",
	CompleteDesc = "白野猪1000只",
	RewardItem = new List<string>
{"561#1",},
	RewardAttribute = new List<string>
{"1#300","2#300",},
	AchieveIcon = "",
	}
);
// Group 6 covers Ids 43 to 52 with Type "2#144". Every AchieveName is the same text plus a
// bracketed step, so the name alone does not identify a row. NeedLevel is 34 + step, which gives
// 44 at step 10. The RewardItem amount is twice the step: step 10 gives "434#20".
Achieve.Add(43, new Achieve(){
	Id = 43,
	Group = 6,
	Type = "2#144",
	NeedLevel = 35,
	Count = 1,
	AchieveName = "赤月恶魔[1]",
	AchieveDesc = "高级抽奖券2张,血蓝10点",
	CompleteDesc = "击杀赤月恶魔1只",
	RewardItem = new List<string>
{"434#2",},
	RewardAttribute = new List<string>
{"1#10","2#10",},
	AchieveIcon = "",
	}
);
Achieve.Add(44, new Achieve(){
	Id = 44,
	Group = 6,
	Type = "2#144",
	NeedLevel = 36,
	Count = 10,
	AchieveName = "赤月恶魔[2]",
	AchieveDesc = "高级抽奖券4张,血蓝20点",
	CompleteDesc = "击杀赤月恶魔10只",
	RewardItem = new List<string>
{"434#4",},
	RewardAttribute = new List<string>
{"1#20","2#20",},
	AchieveIcon = "",
	}
);
Achieve.Add(45, new Achieve(){
	Id = 45,
	Group = 6,
	Type = "2#144",
	NeedLevel = 37,
	Count = 50,
	AchieveName = "赤月恶魔[3]",
	AchieveDesc = "高级抽奖券6张,血蓝40点",
	CompleteDesc = "击杀赤月恶魔50只",
	RewardItem = new List<string>
{"434#6",},
	RewardAttribute = new List<string>
{"1#40","2#40",},
	AchieveIcon = "",
	}
);
Achieve.Add(46, new Achieve(){
	Id = 46,
	Group = 6,
	Type = "2#144",
	NeedLevel = 38,
	Count = 100,
	AchieveName = "赤月恶魔[4]",
	AchieveDesc = "高级抽奖券8张,血蓝60点",
	CompleteDesc = "击杀赤月恶魔100只",
	RewardItem = new List<string>
{"434#8",},
	RewardAttribute = new List<string>
{"1#60","2#60",},
	AchieveIcon = "",
	}
);
Achieve.Add(47, new Achieve(){
	Id = 47,
	Group = 6,
	Type = "2#144",
	NeedLevel = 39,
	Count = 500,
	AchieveName = "赤月恶魔[5]",
	AchieveDesc = "高级抽奖券10张,血蓝80点",
	CompleteDesc = "击杀赤月恶魔500只",
	RewardItem = new List<string>
{"434#10",},
	RewardAttribute = new List<string>
{"1#80","2#80",},
	AchieveIcon = "",
	}
);
Achieve.Add(48, new Achieve(){
	Id = 48,
	Group = 6,
	Type = "2#144",
	NeedLevel = 40,
	Count = 1000,
	AchieveName = "赤月恶魔[6]",
	AchieveDesc = "高级抽奖券12张,血蓝100点",
	CompleteDesc = "击杀赤月恶魔1000只",
	RewardItem = new List<string>
{"434#12",},
	RewardAttribute = new List<string>
{"1#100","2#100",},
	AchieveIcon = "",
	}
);
Achieve.Add(49, new Achieve(){
	Id = 49,
	Group = 6,
	Type = "2#144",
	NeedLevel = 41,
	Count = 5000,
	AchieveName = "赤月恶魔[7]",
	AchieveDesc = "高级抽奖券14张,血蓝150点",
	CompleteDesc = "击杀赤月恶魔5000只",
	RewardItem = new List<string>
{"434#14",},
	RewardAttribute = new List<string>
{"1#150","2#150",},
	AchieveIcon = "",
	}
);
Achieve.Add(50, new Achieve(){
	Id = 50,
	Group = 6,
	Type = "2#144",
	NeedLevel = 42,
	Count = 10000,
	AchieveName = "赤月恶魔[8]",
	AchieveDesc = "高级抽奖券16张,血蓝200点",
	CompleteDesc = "击杀赤月恶魔10000只",
	RewardItem = new List<string>
{"434#16",},
	RewardAttribute = new List<string>
{"1#200","2#200",},
	AchieveIcon = "",
	}
);
Achieve.Add(51, new Achieve(){
	Id = 51,
	Group = 6,
	Type = "2#144",
	NeedLevel = 43,
	Count = 50000,
	AchieveName = "赤月恶魔[9]",
	AchieveDesc = "高级抽奖券18张,血蓝300点",
	CompleteDesc = "击杀赤月恶魔50000只",
	RewardItem = new List<string>
{"434#18",},
	RewardAttribute = new List<string>
{"1#300","2#300",},
	AchieveIcon = "",
	}
);
// This is the top of Group 6 and the only row in it with a second RewardItem pair. Its shared
// attribute amount jumps from 300 to 500, and AchieveDesc states that same 500.
Achieve.Add(52, new Achieve(){
	Id = 52,
	Group = 6,
	Type = "2#144",
	NeedLevel = 44,
	Count = 100000,
	AchieveName = "赤月恶魔[10]",
	AchieveDesc = "高级抽奖券20张,血蓝500点,死神边框券",
	CompleteDesc = "击杀赤月恶魔100000只",
	RewardItem = new List<string>
{"434#20","605#1",},
	RewardAttribute = new List<string>
{"1#500","2#500",},
	AchieveIcon = "",
	}
);
// Group 7 covers Ids 53 to 62 with Type "3". In every row Count equals NeedLevel (5, 10, up to
// 50), so the level gate and the target are the same number. RewardAttribute uses a single pair
// whose amount steps 1, 1, 1, 2, 2, 2, 3, 3, 3, 5. The percentages in AchieveDesc follow the same
// steps.
Achieve.Add(53, new Achieve(){
	Id = 53,
	Group = 7,
	Type = "3",
	NeedLevel = 5,
	Count = 5,
	AchieveName = "蛋蛋新手",
	AchieveDesc = "伤害提升1%,以及抽奖券2张",
	CompleteDesc = "等级达到5级",
	RewardItem = new List<string>
{"429#1",},
	RewardAttribute = new List<string>
{"7#1",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(54, new Achieve(){
	Id = 54,
	Group = 7,
	Type = "3",
	NeedLevel = 10,
	Count = 10,
	AchieveName = "小窥门径",
	AchieveDesc = "伤害提升1%,以及抽奖券4张",
	CompleteDesc = "等级达到10级",
	RewardItem = new List<string>
{"429#1",},
	RewardAttribute = new List<string>
{"7#1",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(55, new Achieve(){
	Id = 55,
	Group = 7,
	Type = "3",
	NeedLevel = 15,
	Count = 15,
	AchieveName = "略有小成",
	AchieveDesc = "伤害提升1%,以及抽奖券6张",
	CompleteDesc = "等级达到15级",
	RewardItem = new List<string>
{"429#1",},
	RewardAttribute = new List<string>
{"7#1",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(56, new Achieve(){
	Id = 56,
	Group = 7,
	Type = "3",
	NeedLevel = 20,
	Count = 20,
	AchieveName = "渐入佳境",
	AchieveDesc = "伤害提升2%,以及抽奖券8张",
	CompleteDesc = "等级达到20级",
	RewardItem = new List<string>
{"429#2",},
	RewardAttribute = new List<string>
{"7#2",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(57, new Achieve(){
	Id = 57,
	Group = 7,
	Type = "3",
	NeedLevel = 25,
	Count = 25,
	AchieveName = "有所成就",
	AchieveDesc = "伤害提升2%,以及抽奖券10张",
	CompleteDesc = "等级达到25级",
	RewardItem = new List<string>
{"429#3",},
	RewardAttribute = new List<string>
{"7#2",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(58, new Achieve(){
	Id = 58,
	Group = 7,
	Type = "3",
	NeedLevel = 30,
	Count = 30,
	AchieveName = "炉火纯青",
	AchieveDesc = "伤害提升2%,以及抽奖券12张",
	CompleteDesc = "等级达到30级",
	RewardItem = new List<string>
{"429#4",},
	RewardAttribute = new List<string>
{"7#2",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(59, new Achieve(){
	Id = 59,
	Group = 7,
	Type = "3",
	NeedLevel = 35,
	Count = 35,
	AchieveName = "如有神助",
	AchieveDesc = "伤害提升3%,以及抽奖券14张",
	CompleteDesc = "等级达到35级",
	RewardItem = new List<string>
{"429#5",},
	RewardAttribute = new List<string>
{"7#3",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(60, new Achieve(){
	Id = 60,
	Group = 7,
	Type = "3",
	NeedLevel = 40,
	Count = 40,
	AchieveName = "开宗立派",
	AchieveDesc = "伤害提升3%,以及抽奖券16张",
	CompleteDesc = "等级达到40级",
	RewardItem = new List<string>
{"429#6",},
	RewardAttribute = new List<string>
{"7#3",},
	AchieveIcon = "hz_huishou",
	}
);
Achieve.Add(61, new Achieve(){
	Id = 61,
	Group = 7,
	Type = "3",
	NeedLevel = 45,
	Count = 45,
	AchieveName = "立于不败",
	AchieveDesc = "伤害提升3%,以及抽奖券18张",
	CompleteDesc = "等级达到45级",
	RewardItem = new List<string>
{"429#7",},
	RewardAttribute = new List<string>
{"7#3",},
	AchieveIcon = "hz_huishou",
	}
);
// At the top of Group 7, Count and NeedLevel are both 50. This is the highest NeedLevel used
// anywhere in the table. RewardItem adds a second pair, as the top rows of several other groups
// do.
Achieve.Add(62, new Achieve(){
	Id = 62,
	Group = 7,
	Type = "3",
	NeedLevel = 50,
	Count = 50,
	AchieveName = "天下无敌",
	AchieveDesc = "伤害提升5%,以及抽奖券20张,致命称号",
	CompleteDesc = "等级达到50级",
	RewardItem = new List<string>
{"429#7","634#1",},
	RewardAttribute = new List<string>
{"7#5",},
	AchieveIcon = "hz_huishou",
	}
);
// Group 8 covers Ids 63 to 72 with Type "4". Count runs 2, 3, 4, 5, 6, 7, 10, 15, 20, 30, matching
// the day counts in CompleteDesc. NeedLevel climbs by 5 from 5 to 30, then jumps to 45 for the
// last four rows. The first number in the RewardItem pair stays "1" while the amount grows: 10000,
// 20000, 40000 and on to 300000.
Achieve.Add(63, new Achieve(){
	Id = 63,
	Group = 8,
	Type = "4",
	NeedLevel = 5,
	Count = 2,
	AchieveName = "登录奖励[壹]",
	AchieveDesc = "经验倍数提升1%",
	CompleteDesc = "连续登录2天",
	RewardItem = new List<string>
{"1#10000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(64, new Achieve(){
	Id = 64,
	Group = 8,
	Type = "4",
	NeedLevel = 10,
	Count = 3,
	AchieveName = "登录奖励[贰]",
	AchieveDesc = "经验倍数提升1%",
	CompleteDesc = "连续登录3天",
	RewardItem = new List<string>
{"1#20000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(65, new Achieve(){
	Id = 65,
	Group = 8,
	Type = "4",
	NeedLevel = 15,
	Count = 4,
	AchieveName = "登录奖励[叁]",
	AchieveDesc = "经验倍数提升1%",
	CompleteDesc = "连续登录4天",
	RewardItem = new List<string>
{"1#40000",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(66, new Achieve(){
	Id = 66,
	Group = 8,
	Type = "4",
	NeedLevel = 20,
	Count = 5,
	AchieveName = "登录奖励[肆]",
	AchieveDesc = "经验倍数提升2%",
	CompleteDesc = "连续登录5天",
	RewardItem = new List<string>
{"1#50000",},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(67, new Achieve(){
	Id = 67,
	Group = 8,
	Type = "4",
	NeedLevel = 25,
	Count = 6,
	AchieveName = "登录奖励[伍]",
	AchieveDesc = "经验倍数提升2%",
	CompleteDesc = "连续登录6天",
	RewardItem = new List<string>
{"1#60000",},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(68, new Achieve(){
	Id = 68,
	Group = 8,
	Type = "4",
	NeedLevel = 30,
	Count = 7,
	AchieveName = "登录奖励[陆]",
	AchieveDesc = "经验倍数提升2%,破败翅膀券",
	CompleteDesc = "连续登录7天",
	RewardItem = new List<string>
{"1#70000","640#1",},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_jianshang",
	}
);
// From here to Id 72 the four rows share NeedLevel 45 and the same AchieveName, and they differ
// only in Count, the amounts and the descriptions. Because names repeat, any display or lookup by
// name cannot tell these rows apart.
Achieve.Add(69, new Achieve(){
	Id = 69,
	Group = 8,
	Type = "4",
	NeedLevel = 45,
	Count = 10,
	AchieveName = "登录奖励[柒]",
	AchieveDesc = "经验倍数提升3%",
	CompleteDesc = "连续登录10天",
	RewardItem = new List<string>
{"1#100000",},
	RewardAttribute = new List<string>
{"14#3",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(70, new Achieve(){
	Id = 70,
	Group = 8,
	Type = "4",
	NeedLevel = 45,
	Count = 15,
	AchieveName = "登录奖励[柒]",
	AchieveDesc = "经验倍数提升3%",
	CompleteDesc = "连续登录15天",
	RewardItem = new List<string>
{"1#150000",},
	RewardAttribute = new List<string>
{"14#3",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(71, new Achieve(){
	Id = 71,
	Group = 8,
	Type = "4",
	NeedLevel = 45,
	Count = 20,
	AchieveName = "登录奖励[柒]",
	AchieveDesc = "经验倍数提升3%",
	CompleteDesc = "连续登录20天",
	RewardItem = new List<string>
{"1#200000",},
	RewardAttribute = new List<string>
{"14#3",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(72, new Achieve(){
	Id = 72,
	Group = 8,
	Type = "4",
	NeedLevel = 45,
	Count = 30,
	AchieveName = "登录奖励[柒]",
	AchieveDesc = "经验倍数提升5%,狂拽称号券",
	CompleteDesc = "连续登录30天",
	RewardItem = new List<string>
{"1#300000","638#1",},
	RewardAttribute = new List<string>
{"14#5",},
	AchieveIcon = "hz_jianshang",
	}
);
// Group 9 covers Ids 73 to 84 with Type "5". Its NeedLevel of 1 is the lowest in the table, so
// this first step is open from the start. RewardAttribute mixes pairs that begin with 5 and 6:
// this row has only a "5" pair and the next only a "6" pair, while every later row has both. The
// "x-y" in AchieveDesc lists the two amounts in that order; for example, Id 76 writes "1-2" for
// "5#1","6#2".
Achieve.Add(73, new Achieve(){
	Id = 73,
	Group = 9,
	Type = "5",
	NeedLevel = 1,
	Count = 1,
	AchieveName = "一点小伤",
	AchieveDesc = "防御增加1-0,青铜边框券",
	CompleteDesc = "死亡1次",
	RewardItem = new List<string>
{"429#1","600#1",},
	RewardAttribute = new List<string>
{"5#1",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(74, new Achieve(){
	Id = 74,
	Group = 9,
	Type = "5",
	NeedLevel = 10,
	Count = 20,
	AchieveName = "浴血奋战",
	AchieveDesc = "防御增加0-1",
	CompleteDesc = "死亡20次",
	RewardItem = new List<string>
{"429#2",},
	RewardAttribute = new List<string>
{"6#1",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(75, new Achieve(){
	Id = 75,
	Group = 9,
	Type = "5",
	NeedLevel = 20,
	Count = 100,
	AchieveName = "身经百战",
	AchieveDesc = "防御增加1-1,白银边框卷",
	CompleteDesc = "死亡100次",
	RewardItem = new List<string>
{"429#3","601#1",},
	RewardAttribute = new List<string>
{"5#1","6#1",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(76, new Achieve(){
	Id = 76,
	Group = 9,
	Type = "5",
	NeedLevel = 30,
	Count = 200,
	AchieveName = "越战越勇",
	AchieveDesc = "防御增加1-2",
	CompleteDesc = "死亡200次",
	RewardItem = new List<string>
{"429#4",},
	RewardAttribute = new List<string>
{"5#1","6#2",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(77, new Achieve(){
	Id = 77,
	Group = 9,
	Type = "5",
	NeedLevel = 35,
	Count = 500,
	AchieveName = "死得其所",
	AchieveDesc = "防御增加2-1求砍称号卷",
	CompleteDesc = "死亡500次",
	RewardItem = new List<string>
{"429#5","637#1",},
	RewardAttribute = new List<string>
{"5#2","6#1",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(78, new Achieve(){
	Id = 78,
	Group = 9,
	Type = "5",
	NeedLevel = 40,
	Count = 1000,
	AchieveName = "阎王不收我",
	AchieveDesc = "防御增加2-2,黄金边框卷",
	CompleteDesc = "死亡1000次",
	RewardItem = new List<string>
{"429#6","602#1",},
	RewardAttribute = new List<string>
{"5#2","6#2",},
	AchieveIcon = "hz_jianshang",
	}
);
// Counts in this part of Group 9 are 4444, 6666 and 8888 rather than a fixed ratio. Every
// threshold is an independent literal, so changing one row never shifts the others.
Achieve.Add(79, new Achieve(){
	Id = 79,
	Group = 9,
	Type = "5",
	NeedLevel = 45,
	Count = 4444,
	AchieveName = "不灭之握",
	AchieveDesc = "防御增加2-3",
	CompleteDesc = "死亡4444次",
	RewardItem = new List<string>
{"429#7",},
	RewardAttribute = new List<string>
{"5#2","6#3",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(80, new Achieve(){
	Id = 80,
	Group = 9,
	Type = "5",
	NeedLevel = 46,
	Count = 6666,
	AchieveName = "死既是生",
	AchieveDesc = "防御增加3-2",
	CompleteDesc = "死亡6666次",
	RewardItem = new List<string>
{"429#8",},
	RewardAttribute = new List<string>
{"5#3","6#2",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(81, new Achieve(){
	Id = 81,
	Group = 9,
	Type = "5",
	NeedLevel = 47,
	Count = 8888,
	AchieveName = "悟透生死",
	AchieveDesc = "防御增加3-3,至尊边框卷",
	CompleteDesc = "死亡8888次",
	RewardItem = new List<string>
{"429#9","603#1",},
	RewardAttribute = new List<string>
{"5#3","6#3",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(82, new Achieve(){
	Id = 82,
	Group = 9,
	Type = "5",
	NeedLevel = 48,
	Count = 20000,
	AchieveName = "人间不值",
	AchieveDesc = "防御增加3-4",
	CompleteDesc = "死亡20000次",
	RewardItem = new List<string>
{"429#10",},
	RewardAttribute = new List<string>
{"5#3","6#4",},
	AchieveIcon = "hz_jianshang",
	}
);
Achieve.Add(83, new Achieve(){
	Id = 83,
	Group = 9,
	Type = "5",
	NeedLevel = 49,
	Count = 30000,
	AchieveName = "伤痕累累",
	AchieveDesc = "防御增加4-3,不死称号卷",
	CompleteDesc = "死亡30000次",
	RewardItem = new List<string>
{"429#11","633#1",},
	RewardAttribute = new List<string>
{"5#4","6#3",},
	AchieveIcon = "hz_jianshang",
	}
);
// This is the top of Group 9, where both attribute pairs reach 5 ("5#5","6#5") and RewardItem
// gains a second pair. The first RewardItem pair rises by one per row across the group, from
// "429#1" at Id 73 to "429#12" here.
Achieve.Add(84, new Achieve(){
	Id = 84,
	Group = 9,
	Type = "5",
	NeedLevel = 50,
	Count = 50000,
	AchieveName = "死了都要爱",
	AchieveDesc = "防御增加5-5,膨胀边框券",
	CompleteDesc = "死亡50000次",
	RewardItem = new List<string>
{"429#12","607#1",},
	RewardAttribute = new List<string>
{"5#5","6#5",},
	AchieveIcon = "hz_jianshang",
	}
);
// Group 10 covers Ids 85 to 90 with Type "6" and holds the largest Counts in the table.
// CompleteDesc writes them in W and Y shorthand, where the numbers show W as 10000 and Y as
// 100000000. For example, 100W is 100 × 10000 = 1000000, this row's Count. The top value, 20Y =
// 2000000000 at Id 90, is still below int.MaxValue (2147483647), so that literal is an int. Rows
// 85 to 89 give no items at all, only an empty RewardItem list.
Achieve.Add(85, new Achieve(){
	Id = 85,
	Group = 10,
	Type = "6",
	NeedLevel = 5,
	Count = 1000000,
	AchieveName = "盆满钵满",
	AchieveDesc = "经验倍数提升1%",
	CompleteDesc = "获得100W金币",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(86, new Achieve(){
	Id = 86,
	Group = 10,
	Type = "6",
	NeedLevel = 10,
	Count = 5000000,
	AchieveName = "财大气粗",
	AchieveDesc = "经验倍数提升1%",
	CompleteDesc = "获得500W金币",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(87, new Achieve(){
	Id = 87,
	Group = 10,
	Type = "6",
	NeedLevel = 20,
	Count = 10000000,
	AchieveName = "富可敌国",
	AchieveDesc = "角色经验提升1%",
	CompleteDesc = "获得1000W金币",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(88, new Achieve(){
	Id = 88,
	Group = 10,
	Type = "6",
	NeedLevel = 30,
	Count = 100000000,
	AchieveName = "小目标",
	AchieveDesc = "角色经验提升1%",
	CompleteDesc = "获得1Y金币",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(89, new Achieve(){
	Id = 89,
	Group = 10,
	Type = "6",
	NeedLevel = 40,
	Count = 1000000000,
	AchieveName = "华尔街之狼",
	AchieveDesc = "角色经验提升1%",
	CompleteDesc = "获得10Y金币",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_shanghai",
	}
);
// This is the only row of Group 10 with a RewardItem entry. Its RewardAttribute amount stays at 1,
// like the rest of the group, even though Count is twice that of Id 89.
Achieve.Add(90, new Achieve(){
	Id = 90,
	Group = 10,
	Type = "6",
	NeedLevel = 45,
	Count = 2000000000,
	AchieveName = "迪拜王子",
	AchieveDesc = "角色经验提升1%,土豪边框券",
	CompleteDesc = "获得20Y金币",
	RewardItem = new List<string>
{"606#1",},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_shanghai",
	}
);
// Group 11 covers Ids 91 to 97 with Type "10". All seven rows carry the same AchieveName, so only
// Id and Count separate them. Count runs 100, 200, 500, 1000, 2000, 3000, 4000. Only Ids 94 and 97
// give an item; the others have an empty RewardItem list.
Achieve.Add(91, new Achieve(){
	Id = 91,
	Group = 11,
	Type = "10",
	NeedLevel = 10,
	Count = 100,
	AchieveName = "任务达人",
	AchieveDesc = "经验倍数提升1%",
	CompleteDesc = "任务积分达到100",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#1",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(92, new Achieve(){
	Id = 92,
	Group = 11,
	Type = "10",
	NeedLevel = 15,
	Count = 200,
	AchieveName = "任务达人",
	AchieveDesc = "经验倍数提升2%",
	CompleteDesc = "任务积分达到200",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(93, new Achieve(){
	Id = 93,
	Group = 11,
	Type = "10",
	NeedLevel = 20,
	Count = 500,
	AchieveName = "任务达人",
	AchieveDesc = "经验倍数提升2%",
	CompleteDesc = "任务积分达到500",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#2",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(94, new Achieve(){
	Id = 94,
	Group = 11,
	Type = "10",
	NeedLevel = 30,
	Count = 1000,
	AchieveName = "任务达人",
	AchieveDesc = "经验倍数提升3%,剑雨边框券",
	CompleteDesc = "任务积分达到1000",
	RewardItem = new List<string>
{"604#1",},
	RewardAttribute = new List<string>
{"14#3",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(95, new Achieve(){
	Id = 95,
	Group = 11,
	Type = "10",
	NeedLevel = 40,
	Count = 2000,
	AchieveName = "任务达人",
	AchieveDesc = "经验倍数提升3%",
	CompleteDesc = "任务积分达到2000",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#3",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(96, new Achieve(){
	Id = 96,
	Group = 11,
	Type = "10",
	NeedLevel = 45,
	Count = 3000,
	AchieveName = "任务达人",
	AchieveDesc = "经验倍数提升4%",
	CompleteDesc = "任务积分达到3000",
	RewardItem = new List<string>
{},
	RewardAttribute = new List<string>
{"14#4",},
	AchieveIcon = "hz_shanghai",
	}
);
Achieve.Add(97, new Achieve(){
	Id = 97,
	Group = 11,
	Type = "10",
	NeedLevel = 50,
	Count = 4000,
	AchieveName = "任务达人",
	AchieveDesc = "经验倍数提升5%,神武翅膀券",
	CompleteDesc = "任务积分达到4000",
	RewardItem = new List<string>
{"643#1",},
	RewardAttribute = new List<string>
{"14#5",},
	AchieveIcon = "hz_shanghai",
	}
);
// Group 12 covers Ids 98 to 105 with Type "11", and AchieveIcon is empty again. Every row gives
// exactly one item pair and one attribute pair. The attribute amount equals the step: step 1 gives
// "7#1" and step 8 gives "7#8". Count runs 5, 50, 100, 200, 500, 1000, 5000, 10000, while
// NeedLevel rises from 5 to 50.
Achieve.Add(98, new Achieve(){
	Id = 98,
	Group = 12,
	Type = "11",
	NeedLevel = 5,
	Count = 5,
	AchieveName = "让我瞜一眼",
	AchieveDesc = "伤害增强1%,爱心称号券",
	CompleteDesc = "观看广告达到5",
	RewardItem = new List<string>
{"629#1",},
	RewardAttribute = new List<string>
{"7#1",},
	AchieveIcon = "",
	}
);
Achieve.Add(99, new Achieve(){
	Id = 99,
	Group = 12,
	Type = "11",
	NeedLevel = 10,
	Count = 50,
	AchieveName = "广告真香",
	AchieveDesc = "伤害增强2%,蓝凌气旋卷",
	CompleteDesc = "观看广告达到50",
	RewardItem = new List<string>
{"620#1",},
	RewardAttribute = new List<string>
{"7#2",},
	AchieveIcon = "",
	}
);
Achieve.Add(100, new Achieve(){
	Id = 100,
	Group = 12,
	Type = "11",
	NeedLevel = 15,
	Count = 100,
	AchieveName = "看广告不长针眼",
	AchieveDesc = "伤害增强3%,圣魂翅膀券",
	CompleteDesc = "观看广告达到100",
	RewardItem = new List<string>
{"641#1",},
	RewardAttribute = new List<string>
{"7#3",},
	AchieveIcon = "",
	}
);
Achieve.Add(101, new Achieve(){
	Id = 101,
	Group = 12,
	Type = "11",
	NeedLevel = 20,
	Count = 200,
	AchieveName = "看哭了，已经",
	AchieveDesc = "伤害增强4%,绿蛙边框",
	CompleteDesc = "观看广告达到200",
	RewardItem = new List<string>
{"609#1",},
	RewardAttribute = new List<string>
{"7#4",},
	AchieveIcon = "",
	}
);
Achieve.Add(102, new Achieve(){
	Id = 102,
	Group = 12,
	Type = "11",
	NeedLevel = 30,
	Count = 500,
	AchieveName = "根本停不下来",
	AchieveDesc = "伤害增强5%,用爱发电框",
	CompleteDesc = "观看广告达到500",
	RewardItem = new List<string>
{"614#1",},
	RewardAttribute = new List<string>
{"7#5",},
	AchieveIcon = "",
	}
);
Achieve.Add(103, new Achieve(){
	Id = 103,
	Group = 12,
	Type = "11",
	NeedLevel = 40,
	Count = 1000,
	AchieveName = "从小看到大",
	AchieveDesc = "伤害增强6%,狂暴气旋卷",
	CompleteDesc = "观看广告达到1000",
	RewardItem = new List<string>
{"619#1",},
	RewardAttribute = new List<string>
{"7#6",},
	AchieveIcon = "",
	}
);
Achieve.Add(104, new Achieve(){
	Id = 104,
	Group = 12,
	Type = "11",
	NeedLevel = 45,
	Count = 5000,
	AchieveName = "策划给你跪了",
	AchieveDesc = "伤害增强7%,紫月翅膀券",
	CompleteDesc = "观看广告达到5000",
	RewardItem = new List<string>
{"642#1",},
	RewardAttribute = new List<string>
{"7#7",},
	AchieveIcon = "",
	}
);
// This is the last Add. After it the dictionary holds exactly 120 entries, the capacity set at
// construction. None of the calls above repeat a key, so none of them throw.
Achieve.Add(105, new Achieve(){
	Id = 105,
	Group = 12,
	Type = "11",
	NeedLevel = 50,
	Count = 10000,
	AchieveName = "衣食父母",
	AchieveDesc = "伤害增强8%,狂拽称号卷",
	CompleteDesc = "观看广告达到10000",
	RewardItem = new List<string>
{"638#1",},
	RewardAttribute = new List<string>
{"7#8",},
	AchieveIcon = "",
	}
);
			// This is the only point where the table becomes visible outside the method, and it
			// runs only after every Add above has succeeded. If any Add throws, nothing is
			// registered under "Achieve". Code that reads the table must use the exact key text
			// "Achieve" to find it.
			classDataMap.Add("Achieve", Achieve);
        }
    }
}
