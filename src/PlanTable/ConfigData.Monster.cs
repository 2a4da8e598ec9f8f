/*
 * Registers the Monster table under "Monster". It has sixty rows, each keyed by its own Id, and
 * the Ids run from 1 to 181 with gaps, so an Id is not a position. Each row sets only Name,
 * MonLevel and Image.
 */
using System.Collections.Generic;

namespace PlanTable
{
	internal partial class ConfigData
	{
		public static void Monster()
		{
			// Capacity 60 equals the number of rows added below.
			Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(60);
			// Ids 1 and 2 share a name, as do 49 and 51, 96 and 97, 128 and 129, and 144 and 145.
			// A name therefore does not identify one row; rows must be looked up by Id.
			data.Add(1, new Monster(){Id=1,Name="鸡",MonLevel=1,Image=""});
			data.Add(2, new Monster(){Id=2,Name="鸡",MonLevel=1,Image=""});
			data.Add(4, new Monster(){Id=4,Name="鹿",MonLevel=1,Image=""});
			data.Add(6, new Monster(){Id=6,Name="稻草人",MonLevel=2,Image=""});
			data.Add(10, new Monster(){Id=10,Name="钉耙猫",MonLevel=1,Image=""});
			data.Add(16, new Monster(){Id=16,Name="蝎子",MonLevel=2,Image=""});
			data.Add(20, new Monster(){Id=20,Name="森林雪人",MonLevel=3,Image=""});
			data.Add(26, new Monster(){Id=26,Name="半兽战士",MonLevel=1,Image=""});
			data.Add(28, new Monster(){Id=28,Name="半兽勇士",MonLevel=2,Image=""});
			data.Add(30, new Monster(){Id=30,Name="半兽统领",MonLevel=3,Image=""});
			data.Add(34, new Monster(){Id=34,Name="掷斧骷髅",MonLevel=1,Image=""});
			data.Add(38, new Monster(){Id=38,Name="骷髅战将",MonLevel=2,Image=""});
			data.Add(40, new Monster(){Id=40,Name="骷髅精灵",MonLevel=3,Image=""});
			data.Add(46, new Monster(){Id=46,Name="僵尸",MonLevel=1,Image=""});
			data.Add(48, new Monster(){Id=48,Name="光头僵尸",MonLevel=2,Image=""});
			// MonLevel 4 appears only on Ids 49, 51, 117 and 181; every other row uses 1, 2 or 3.
			data.Add(49, new Monster(){Id=49,Name="尸王",MonLevel=4,Image=""});
			data.Add(51, new Monster(){Id=51,Name="尸王",MonLevel=4,Image=""});
			data.Add(61, new Monster(){Id=61,Name="巨型蠕虫",MonLevel=1,Image=""});
			data.Add(65, new Monster(){Id=65,Name="邪恶钳虫",MonLevel=2,Image=""});
			data.Add(67, new Monster(){Id=67,Name="触龙神",MonLevel=3,Image=""});
			data.Add(77, new Monster(){Id=77,Name="牛魔侍卫",MonLevel=1,Image=""});
			data.Add(81, new Monster(){Id=81,Name="牛魔祭司",MonLevel=2,Image=""});
			data.Add(85, new Monster(){Id=85,Name="暗之牛魔王",MonLevel=3,Image=""});
			data.Add(95, new Monster(){Id=95,Name="黑野猪",MonLevel=1,Image=""});
			data.Add(96, new Monster(){Id=96,Name="白野猪",MonLevel=2,Image=""});
			data.Add(97, new Monster(){Id=97,Name="白野猪",MonLevel=2,Image=""});
			data.Add(101, new Monster(){Id=101,Name="石墓尸王",MonLevel=3,Image=""});
			data.Add(109, new Monster(){Id=109,Name="火焰沃玛",MonLevel=1,Image=""});
			data.Add(113, new Monster(){Id=113,Name="沃玛卫士",MonLevel=2,Image=""});
			data.Add(114, new Monster(){Id=114,Name="沃玛教主",MonLevel=3,Image=""});
			data.Add(117, new Monster(){Id=117,Name="暗之沃玛教主",MonLevel=4,Image=""});
			data.Add(125, new Monster(){Id=125,Name="祖玛弓箭手",MonLevel=1,Image=""});
			data.Add(127, new Monster(){Id=127,Name="祖玛卫士",MonLevel=2,Image=""});
			data.Add(128, new Monster(){Id=128,Name="祖玛教主",MonLevel=3,Image=""});
			data.Add(129, new Monster(){Id=129,Name="祖玛教主",MonLevel=3,Image=""});
			data.Add(133, new Monster(){Id=133,Name="月魔蜘蛛",MonLevel=1,Image=""});
			data.Add(137, new Monster(){Id=137,Name="钢牙蜘蛛",MonLevel=1,Image=""});
			data.Add(139, new Monster(){Id=139,Name="花吻蜘蛛",MonLevel=1,Image=""});
			data.Add(141, new Monster(){Id=141,Name="双头金刚",MonLevel=2,Image=""});
			data.Add(143, new Monster(){Id=143,Name="双头血魔",MonLevel=2,Image=""});
			data.Add(144, new Monster(){Id=144,Name="赤月恶魔",MonLevel=3,Image=""});
			data.Add(145, new Monster(){Id=145,Name="赤月恶魔",MonLevel=3,Image=""});
			// Rows 147 to 157 carry the （幻） suffix and set their own MonLevel, which can differ
			// from the row named without it. For example, Id 147 has level 1, while the same name
			// without the suffix at Id 127 has level 2.
			data.Add(147, new Monster(){Id=147,Name="祖玛卫士（幻）",MonLevel=1,Image=""});
			data.Add(149, new Monster(){Id=149,Name="祖玛雕像（幻）",MonLevel=1,Image=""});
			data.Add(151, new Monster(){Id=151,Name="祖玛弓手（幻）",MonLevel=1,Image=""});
			data.Add(153, new Monster(){Id=153,Name="双头金刚（幻）",MonLevel=2,Image=""});
			data.Add(155, new Monster(){Id=155,Name="双头血魔（幻）",MonLevel=2,Image=""});
			data.Add(157, new Monster(){Id=157,Name="赤月恶魔（幻）",MonLevel=3,Image=""});
			// From Id 159 up to the last row, 181, the Ids step by exactly 2.
			data.Add(159, new Monster(){Id=159,Name="魔龙血蛙",MonLevel=1,Image=""});
			data.Add(161, new Monster(){Id=161,Name="魔龙邪眼",MonLevel=1,Image=""});
			data.Add(163, new Monster(){Id=163,Name="魔龙刺蛙",MonLevel=1,Image=""});
			data.Add(165, new Monster(){Id=165,Name="魔龙破甲兵",MonLevel=2,Image=""});
			data.Add(167, new Monster(){Id=167,Name="魔龙战将",MonLevel=2,Image=""});
			data.Add(169, new Monster(){Id=169,Name="魔龙教主",MonLevel=3,Image=""});
			data.Add(171, new Monster(){Id=171,Name="魔龙射手",MonLevel=1,Image=""});
			data.Add(173, new Monster(){Id=173,Name="魔龙刀兵",MonLevel=1,Image=""});
			data.Add(175, new Monster(){Id=175,Name="魔龙守卫",MonLevel=1,Image=""});
			data.Add(177, new Monster(){Id=177,Name="魔龙力士",MonLevel=2,Image=""});
			data.Add(179, new Monster(){Id=179,Name="魔龙飞蛾",MonLevel=2,Image=""});
			data.Add(181, new Monster(){Id=181,Name="暗之魔龙教主",MonLevel=4,Image=""});
			classDataMap.Add("Monster", data);
		}
	}
}
