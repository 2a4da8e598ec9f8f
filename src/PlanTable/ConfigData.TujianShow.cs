/*
 * Builds the TujianShow configuration table in code. It creates 168 TujianShow records with object
 * initializers, stores each in a local dictionary keyed by its Id, and then registers that
 * dictionary in classDataMap under the name "TujianShow". Records come in groups that share
 * MonName, Needlevel and Top. Within a group the bracketed number in ShowName counts the tiers and
 * RewardNeed rises with it. Reward and RewardAttribute hold strings made of two numbers joined by
 * '#', and nothing here parses them. The method reads no input and touches shared state only
 * through classDataMap, so it must run before anything looks this table up there.
 */
namespace PlanTable
{
    using System.Collections.Generic;
    using UnityEngine;
    using LitJson;

    partial class ConfigData
    {

        /// <summary>
        /// Fills and registers the whole table in one pass. Every record is built and added to the
        /// local dataList first, and only the last statement hands the finished dictionary to
        /// classDataMap. If any Add throws partway, for example on a key that is already present,
        /// nothing is registered and the records built so far are dropped with the local variable.
        /// A second call builds all 168 records again and then adds the same "TujianShow" key to
        /// classDataMap again.
        /// </summary>
        public static void TujianShow()
        {
            // The capacity equals the number of Add calls below, so the dictionary is sized once
            // and never has to grow while it is filled. If records are added or removed, this
            // number should follow the count. A wrong value only changes allocation, not which
            // records end up in the table.
            Dictionary<int, ConfigBase> dataList = new Dictionary<int, ConfigBase>(168); // 总数量168
            // Each record is made with an object initializer: the parameterless constructor runs
            // first, then the listed properties are assigned in order. The dictionary key is
            // written a second time as Id, and the two are equal in every entry here.
            // Dictionary.Add throws ArgumentException for a key that is already present, so a
            // copied block whose key was not changed stops the whole load. Because the record goes
            // into a Dictionary<int, ConfigBase>, TujianShow must be assignable to ConfigBase.
            dataList.Add(1, new TujianShow()
             {
                Id = 1,
                MonName = "2",
                Img = "",
                Needlevel = 1,
                Top = "<color=#00a0e9>鸡</color>",
                ShowName = "[1]极品鸡",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#5", "2#5", }, // @@
             }
            );
            // Inside a method that is also named TujianShow, the expression new TujianShow() still
            // names the type, because new accepts only a type name. The bracket [2] here follows
            // on from id 1 even though MonName changes from "2" to "4". For ids 1 to 3 the
            // brackets number three different MonName values, not tiers of one group. The Reward
            // amount doubles from 1000 to 2000.
            dataList.Add(2, new TujianShow()
             {
                Id = 2,
                MonName = "4",
                Img = "",
                Needlevel = 1,
                Top = "<color=#00a0e9>鹿</color>",
                ShowName = "[2]极品鹿",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"5#1", }, // @@
             }
            );
            // Id 3 ends the three Needlevel 1 records, each with RewardNeed 1, and the amount
            // doubles again to 4000. Every block constructs its own List<string> instances, so no
            // two records share a list. Changing one record's Reward or RewardAttribute at run
            // time leaves all the others untouched. RewardAttribute here and in id 2 has a single
            // element while most later records carry two, so readers of the list cannot assume a
            // fixed length.
            dataList.Add(3, new TujianShow()
             {
                Id = 3,
                MonName = "6",
                Img = "",
                Needlevel = 1,
                Top = "<color=#ffffff>稻草人</color>",
                ShowName = "[3]极品稻草人",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", }, // @@
             }
            );
            // From here on, records are grouped by a shared MonName. Ids 4 and 5 both use "10" at
            // Needlevel 3, and the ShowName bracket restarts at [1]. Needlevel never drops as Id
            // rises anywhere in the table: it runs 1, 3, 7, 11, 14, 17, 23, 28, 32, 35, 38, 40,
            // 42, 45.
            dataList.Add(4, new TujianShow()
             {
                Id = 4,
                MonName = "10",
                Img = "",
                Needlevel = 3,
                Top = "<color=#00a0e9>钉耙猫</color>",
                ShowName = "[1]极品钉耙猫",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#5", "2#5", }, // @@
             }
            );
            // In tier [2] of the "10" group, RewardNeed goes from 1 to 3 and the amount after '#'
            // in Reward from 1000 to 2000, while RewardAttribute keeps the same two strings as
            // tier [1]. Within each set of records sharing a MonName, RewardNeed strictly rises
            // with the bracket number throughout the table.
            dataList.Add(5, new TujianShow()
             {
                Id = 5,
                MonName = "10",
                Img = "",
                Needlevel = 3,
                Top = "<color=#00a0e9>钉耙猫</color>",
                ShowName = "[2]极品钉耙猫",
                RewardNeed = 3,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#5", "2#5", }, // @@
             }
            );
            // Ids 6 and 7 form the MonName "16" pair. Compared with the "10" pair, its Reward
            // amounts start one doubling higher (2000 then 4000), and its RewardAttribute holds a
            // single string that is the same in both tiers.
            dataList.Add(6, new TujianShow()
             {
                Id = 6,
                MonName = "16",
                Img = "",
                Needlevel = 3,
                Top = "<color=#ffffff>蝎子</color>",
                ShowName = "[1]极品蝎子",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"3#1", }, // @@
             }
            );
            // Tier [2] of "16" uses the same RewardNeed value, 3, as tier [2] of "10", and its
            // amount doubles from 2000 to 4000. Amounts are kept as text, so any comparison or sum
            // must parse the part after '#'. Compared as strings, "4000" would sort before "800".
            dataList.Add(7, new TujianShow()
             {
                Id = 7,
                MonName = "16",
                Img = "",
                Needlevel = 3,
                Top = "<color=#ffffff>蝎子</color>",
                ShowName = "[2]极品蝎子",
                RewardNeed = 3,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", }, // @@
             }
            );
            // Ids 8 and 9 close the Needlevel 3 set with MonName "20". Its Top uses a third
            // colour, #e2db65, where the two earlier pairs used #00a0e9 and #ffffff. Top is Unity
            // rich-text markup, so the colour tag is applied only by a text component with rich
            // text enabled; anywhere else the tag is shown literally.
            dataList.Add(8, new TujianShow()
             {
                Id = 8,
                MonName = "20",
                Img = "",
                Needlevel = 3,
                Top = "<color=#e2db65>森林雪人</color>",
                ShowName = "[1]极品森林雪人",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"4#1", }, // @@
             }
            );
            // Tier [2] of "20" doubles the amount from 4000 to 8000, the highest in the Needlevel
            // 3 set, and leaves its single attribute string unchanged. Across the three pairs, the
            // tier [1] amounts go 1000, 2000, 4000, a doubling from group to group.
            dataList.Add(9, new TujianShow()
             {
                Id = 9,
                MonName = "20",
                Img = "",
                Needlevel = 3,
                Top = "<color=#e2db65>森林雪人</color>",
                ShowName = "[2]极品森林雪人",
                RewardNeed = 3,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"4#1", }, // @@
             }
            );
            // The Needlevel 7 set begins with MonName "26". Its tier [1] repeats the Reward and
            // RewardAttribute strings of id 4 exactly, so only the names, MonName and Needlevel
            // tell the two first tiers apart.
            dataList.Add(10, new TujianShow()
             {
                Id = 10,
                MonName = "26",
                Img = "",
                Needlevel = 7,
                Top = "<color=#00a0e9>半兽战士</color>",
                ShowName = "[1]极品半兽战士",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#5", "2#5", }, // @@
             }
            );
            // Tier [2] of "26" is the first place where the attribute numbers grow between tiers.
            // Both strings go from 5 to 8 after the '#', while RewardNeed rises from 1 to 3 and
            // the amount from 1000 to 2000.
            dataList.Add(11, new TujianShow()
             {
                Id = 11,
                MonName = "26",
                Img = "",
                Needlevel = 7,
                Top = "<color=#00a0e9>半兽战士</color>",
                ShowName = "[2]极品半兽战士",
                RewardNeed = 3,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#8", "2#8", }, // @@
             }
            );
            // The MonName "28" pair at Needlevel 7 carries the attribute strings "5#1" and "6#1"
            // in both tiers. Only RewardNeed and the amount (2000, then 4000) change between ids
            // 12 and 13.
            dataList.Add(12, new TujianShow()
             {
                Id = 12,
                MonName = "28",
                Img = "",
                Needlevel = 7,
                Top = "<color=#ffffff>半兽勇士</color>",
                ShowName = "[1]极品半兽勇士",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // RewardNeed 3 for tier [2] holds for every pair at Needlevel 3 and 7. From Needlevel
            // 11 through 35, tier [2] needs 5 instead.
            dataList.Add(13, new TujianShow()
             {
                Id = 13,
                MonName = "28",
                Img = "",
                Needlevel = 7,
                Top = "<color=#ffffff>半兽勇士</color>",
                ShowName = "[2]极品半兽勇士",
                RewardNeed = 3,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // MonName "30" closes the Needlevel 7 set. Like "20" at level 3, it carries the
            // #e2db65 colour and the largest tier [1] amount of its set, 4000.
            dataList.Add(14, new TujianShow()
             {
                Id = 14,
                MonName = "30",
                Img = "",
                Needlevel = 7,
                Top = "<color=#e2db65>半兽统领</color>",
                ShowName = "[1]极品半兽统领",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "30" doubles the amount to 8000 and keeps the "3#1"/"4#1" pair from tier
            // [1]. This mirrors how "20" closed the Needlevel 3 set.
            dataList.Add(15, new TujianShow()
             {
                Id = 15,
                MonName = "30",
                Img = "",
                Needlevel = 7,
                Top = "<color=#e2db65>半兽统领</color>",
                ShowName = "[2]极品半兽统领",
                RewardNeed = 3,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // The Needlevel 11 set begins with MonName "34". Its first tier again uses an amount
            // of 1000 and the 5/5 attribute pair, the same opening values as the first groups of
            // levels 3 and 7.
            dataList.Add(16, new TujianShow()
             {
                Id = 16,
                MonName = "34",
                Img = "",
                Needlevel = 11,
                Top = "<color=#00a0e9>掷斧骷髅</color>",
                ShowName = "[1]极品掷斧骷髅",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#5", "2#5", }, // @@
             }
            );
            // Tier [2] of "34" needs 5 instead of 3 and doubles both attribute numbers from 5 to
            // 10. The amount doubles to 2000.
            dataList.Add(17, new TujianShow()
             {
                Id = 17,
                MonName = "34",
                Img = "",
                Needlevel = 11,
                Top = "<color=#00a0e9>掷斧骷髅</color>",
                ShowName = "[2]极品掷斧骷髅",
                RewardNeed = 5,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [1] of MonName "38" starts its attribute numbers at 10/10, the values "34"
            // reached only at tier [2], with an amount of 2000.
            dataList.Add(18, new TujianShow()
             {
                Id = 18,
                MonName = "38",
                Img = "",
                Needlevel = 11,
                Top = "<color=#ffffff>骷髅战将</color>",
                ShowName = "[1]极品骷髅战将",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "38" uses RewardNeed 5 and an amount of 4000, and its attribute numbers
            // reach 15/15, a step of 5 over tier [1].
            dataList.Add(19, new TujianShow()
             {
                Id = 19,
                MonName = "38",
                Img = "",
                Needlevel = 11,
                Top = "<color=#ffffff>骷髅战将</color>",
                ShowName = "[2]极品骷髅战将",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // MonName "40" completes Needlevel 11 in colour #e2db65. Its "3#1"/"4#1" attributes
            // stay fixed across tiers instead of growing like those of "34" and "38".
            dataList.Add(20, new TujianShow()
             {
                Id = 20,
                MonName = "40",
                Img = "",
                Needlevel = 11,
                Top = "<color=#e2db65>骷髅精灵</color>",
                ShowName = "[1]极品骷髅精灵",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "40" keeps the attributes at 1 and doubles the amount from 4000 to 8000.
            // The last pairs of levels 3 and 7 take the same 4000-to-8000 step.
            dataList.Add(21, new TujianShow()
             {
                Id = 21,
                MonName = "40",
                Img = "",
                Needlevel = 11,
                Top = "<color=#e2db65>骷髅精灵</color>",
                ShowName = "[2]极品骷髅精灵",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Needlevel 14 holds three ten-tier groups: ids 22–31, 32–41 and 42–51. In each,
            // RewardNeed runs 1, 5, 10, 50, 100, 200, 500, 1000, 2000, 5000 by tier. Every tier is
            // a separate record under its own key, not an entry in a list inside one record.
            dataList.Add(22, new TujianShow()
             {
                Id = 22,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[1]极品僵尸",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#5", "2#5", }, // @@
             }
            );
            // Tier [2] of "46" uses RewardNeed 5, an amount of 2000 and attribute numbers of
            // 10/10. In this group the attribute numbers rise by exactly 5 per tier, from 5 at
            // tier [1] to 50 at tier [10].
            dataList.Add(23, new TujianShow()
             {
                Id = 23,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[2]极品僵尸",
                RewardNeed = 5,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [3]: RewardNeed 10, amount 4000, attributes 15. Up to tier [4] each tier
            // doubles the amount (1000, 2000, 4000, 8000). From tier [5] the amounts run 12000,
            // 24000, 36000, 48000, 72000, 100000, no longer a doubling.
            dataList.Add(24, new TujianShow()
             {
                Id = 24,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[3]极品僵尸",
                RewardNeed = 10,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [4] jumps RewardNeed from 10 to 50, while the amount only doubles to 8000 and
            // the attributes add 5 to reach 20.
            dataList.Add(25, new TujianShow()
             {
                Id = 25,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[4]极品僵尸",
                RewardNeed = 50,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // Tier [5] needs 100 and its amount of 12000 is 1.5 times that of tier [4]. The
            // attribute numbers reach 25.
            dataList.Add(26, new TujianShow()
             {
                Id = 26,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[5]极品僵尸",
                RewardNeed = 100,
                Reward = new List<string>(){"1#12000", }, // @@
                RewardAttribute = new List<string>(){"1#25", "2#25", }, // @@
             }
            );
            // Tier [6] needs 200, with an amount of 24000 and attributes of 30. Amounts of this
            // size fit in an int once parsed. The largest amount anywhere in the table is 400000,
            // at id 51.
            dataList.Add(27, new TujianShow()
             {
                Id = 27,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[6]极品僵尸",
                RewardNeed = 200,
                Reward = new List<string>(){"1#24000", }, // @@
                RewardAttribute = new List<string>(){"1#30", "2#30", }, // @@
             }
            );
            // Tier [7] needs 500, with an amount of 36000 and attributes of 35. The amount grows
            // by 12000 over tier [6] instead of doubling.
            dataList.Add(28, new TujianShow()
             {
                Id = 28,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[7]极品僵尸",
                RewardNeed = 500,
                Reward = new List<string>(){"1#36000", }, // @@
                RewardAttribute = new List<string>(){"1#35", "2#35", }, // @@
             }
            );
            // Tier [8] needs 1000 and its amount of 48000 is again 12000 above the previous tier.
            // The attributes reach 40.
            dataList.Add(29, new TujianShow()
             {
                Id = 29,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[8]极品僵尸",
                RewardNeed = 1000,
                Reward = new List<string>(){"1#48000", }, // @@
                RewardAttribute = new List<string>(){"1#40", "2#40", }, // @@
             }
            );
            // Tier [9] needs 2000, with an amount of 72000 (1.5 times tier [8]) and attributes of
            // 45.
            dataList.Add(30, new TujianShow()
             {
                Id = 30,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[9]极品僵尸",
                RewardNeed = 2000,
                Reward = new List<string>(){"1#72000", }, // @@
                RewardAttribute = new List<string>(){"1#45", "2#45", }, // @@
             }
            );
            // ShowName here begins with "[10]", one character longer than the prefixes of tiers
            // [1] to [9]. RewardNeed 5000, an amount of 100000 and attributes of 50 are the
            // largest values of the "46" group.
            dataList.Add(31, new TujianShow()
             {
                Id = 31,
                MonName = "46",
                Img = "",
                Needlevel = 14,
                Top = "<color=#00a0e9>僵尸</color>",
                ShowName = "[10]极品僵尸",
                RewardNeed = 5000,
                Reward = new List<string>(){"1#100000", }, // @@
                RewardAttribute = new List<string>(){"1#50", "2#50", }, // @@
             }
            );
            // MonName "48" is the second ten-tier group, with a #ffffff Top. It starts at an
            // amount of 2000 and attributes of "3#1"/"4#1". Its RewardNeed sequence matches "46"
            // tier by tier.
            dataList.Add(32, new TujianShow()
             {
                Id = 32,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[1]极品光头僵尸",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] needs 5 and doubles the amount to 4000. Its attributes stay at 1/1, unlike
            // "46", where they grow by 5 every tier.
            dataList.Add(33, new TujianShow()
             {
                Id = 33,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[2]极品光头僵尸",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [3] needs 10 and its amount is 8000. The amount has doubled at each step so
            // far: 2000, 4000, 8000.
            dataList.Add(34, new TujianShow()
             {
                Id = 34,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[3]极品光头僵尸",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [4] needs 50 and its amount reaches 16000. The attributes are still 1/1, the
            // same as tier [1].
            dataList.Add(35, new TujianShow()
             {
                Id = 35,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[4]极品光头僵尸",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [5] needs 100. The amount no longer doubles: 16000 becomes 24000, 1.5 times the
            // previous tier.
            dataList.Add(36, new TujianShow()
             {
                Id = 36,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[5]极品光头僵尸",
                RewardNeed = 100,
                Reward = new List<string>(){"1#24000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [6] needs 200 and its amount is 48000, a doubling again. The attributes remain
            // 1/1 for the sixth tier in a row.
            dataList.Add(37, new TujianShow()
             {
                Id = 37,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[6]极品光头僵尸",
                RewardNeed = 200,
                Reward = new List<string>(){"1#48000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [7] is the first tier of "48" whose two attribute numbers differ: the second
            // string moves to "4#2" while the first stays "3#1". RewardNeed is 500 and the amount
            // is 72000.
            dataList.Add(38, new TujianShow()
             {
                Id = 38,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[7]极品光头僵尸",
                RewardNeed = 500,
                Reward = new List<string>(){"1#72000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#2", }, // @@
             }
            );
            // In tier [8] both attribute strings end in 2. RewardNeed is 1000 and the amount is
            // 96000, 24000 above tier [7].
            dataList.Add(39, new TujianShow()
             {
                Id = 39,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[8]极品光头僵尸",
                RewardNeed = 1000,
                Reward = new List<string>(){"1#96000", }, // @@
                RewardAttribute = new List<string>(){"3#2", "4#2", }, // @@
             }
            );
            // Tier [9] needs 2000 and its amount of 144000 is 1.5 times tier [8]. The attributes
            // stay at 2/2.
            dataList.Add(40, new TujianShow()
             {
                Id = 40,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[9]极品光头僵尸",
                RewardNeed = 2000,
                Reward = new List<string>(){"1#144000", }, // @@
                RewardAttribute = new List<string>(){"3#2", "4#2", }, // @@
             }
            );
            // Tier [10] needs 5000 and its amount is 200000, and the second attribute reaches 3.
            // Across this group the first attribute number goes from 1 to 2 and the second from 1
            // to 3.
            dataList.Add(41, new TujianShow()
             {
                Id = 41,
                MonName = "48",
                Img = "",
                Needlevel = 14,
                Top = "<color=#ffffff>光头僵尸</color>",
                ShowName = "[10]极品光头僵尸",
                RewardNeed = 5000,
                Reward = new List<string>(){"1#200000", }, // @@
                RewardAttribute = new List<string>(){"3#2", "4#3", }, // @@
             }
            );
            // MonName "51" is the third ten-tier group, with its own Top colour, #e4ff00. It
            // starts where "46" stood at tier [2]: an amount of 4000 and attributes of 10/10.
            dataList.Add(42, new TujianShow()
             {
                Id = 42,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[1]极品尸王",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] needs 5, with an amount of 8000 and attributes of 15/15. Attributes rise by
            // 5 per tier here as in "46", and are 5 above the same tier of "46" at every step.
            dataList.Add(43, new TujianShow()
             {
                Id = 43,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[2]极品尸王",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] needs 10, with an amount of 16000 and attributes of 20. The amount doubles
            // at each step up to this point.
            dataList.Add(44, new TujianShow()
             {
                Id = 44,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[3]极品尸王",
                RewardNeed = 10,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // Tier [4] needs 50, with an amount of 32000 and attributes of 25. This is the last
            // tier of "51" where the amount doubles.
            dataList.Add(45, new TujianShow()
             {
                Id = 45,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[4]极品尸王",
                RewardNeed = 50,
                Reward = new List<string>(){"1#32000", }, // @@
                RewardAttribute = new List<string>(){"1#25", "2#25", }, // @@
             }
            );
            // Tier [5] needs 100 and its amount of 48000 is 1.5 times tier [4]. The attributes
            // reach 30.
            dataList.Add(46, new TujianShow()
             {
                Id = 46,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[5]极品尸王",
                RewardNeed = 100,
                Reward = new List<string>(){"1#48000", }, // @@
                RewardAttribute = new List<string>(){"1#30", "2#30", }, // @@
             }
            );
            // Tier [6] needs 200, with an amount of 96000, double tier [5], and attributes of 35.
            dataList.Add(47, new TujianShow()
             {
                Id = 47,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[6]极品尸王",
                RewardNeed = 200,
                Reward = new List<string>(){"1#96000", }, // @@
                RewardAttribute = new List<string>(){"1#35", "2#35", }, // @@
             }
            );
            // Tier [7] needs 500, with an amount of 144000 and attributes of 40, the value "46"
            // reached only at tier [8].
            dataList.Add(48, new TujianShow()
             {
                Id = 48,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[7]极品尸王",
                RewardNeed = 500,
                Reward = new List<string>(){"1#144000", }, // @@
                RewardAttribute = new List<string>(){"1#40", "2#40", }, // @@
             }
            );
            // Tier [8] needs 1000, with an amount of 192000 (48000 above tier [7]) and attributes
            // of 45.
            dataList.Add(49, new TujianShow()
             {
                Id = 49,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[8]极品尸王",
                RewardNeed = 1000,
                Reward = new List<string>(){"1#192000", }, // @@
                RewardAttribute = new List<string>(){"1#45", "2#45", }, // @@
             }
            );
            // Tier [9] needs 2000, with an amount of 288000 (1.5 times tier [8]) and attributes of
            // 50.
            dataList.Add(50, new TujianShow()
             {
                Id = 50,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[9]极品尸王",
                RewardNeed = 2000,
                Reward = new List<string>(){"1#288000", }, // @@
                RewardAttribute = new List<string>(){"1#50", "2#50", }, // @@
             }
            );
            // Tier [10] holds the largest amount in the table, 400000, and its largest attribute
            // numbers, 55/55. It is the last record at Needlevel 14.
            dataList.Add(51, new TujianShow()
             {
                Id = 51,
                MonName = "51",
                Img = "",
                Needlevel = 14,
                Top = "<color=#e4ff00>尸王</color>",
                ShowName = "[10]极品尸王",
                RewardNeed = 5000,
                Reward = new List<string>(){"1#400000", }, // @@
                RewardAttribute = new List<string>(){"1#55", "2#55", }, // @@
             }
            );
            // Needlevel 17 returns to two tiers per MonName, with RewardNeed 1 then 5. Group "61"
            // starts at an amount of 4000, higher than the first groups of Needlevel 3, 7 and 11,
            // which each begin at 1000.
            dataList.Add(52, new TujianShow()
             {
                Id = 52,
                MonName = "61",
                Img = "",
                Needlevel = 17,
                Top = "<color=#00a0e9>巨型蠕虫</color>",
                ShowName = "[1]极品巨型蠕虫",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#5", "2#5", }, // @@
             }
            );
            // Tier [2] of "61" doubles the amount to 8000 and the attribute numbers from 5 to 10.
            dataList.Add(53, new TujianShow()
             {
                Id = 53,
                MonName = "61",
                Img = "",
                Needlevel = 17,
                Top = "<color=#00a0e9>巨型蠕虫</color>",
                ShowName = "[2]极品巨型蠕虫",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // The MonName "65" pair keeps "5#1"/"6#1" in both tiers, with amounts of 4000 then
            // 8000.
            dataList.Add(54, new TujianShow()
             {
                Id = 54,
                MonName = "65",
                Img = "",
                Needlevel = 17,
                Top = "<color=#ffffff>邪恶钳虫</color>",
                ShowName = "[1]极品邪恶钳虫",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Only RewardNeed (5 instead of 1) and the doubled amount separate this record from id
            // 54.
            dataList.Add(55, new TujianShow()
             {
                Id = 55,
                MonName = "65",
                Img = "",
                Needlevel = 17,
                Top = "<color=#ffffff>邪恶钳虫</color>",
                ShowName = "[2]极品邪恶钳虫",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // MonName "67" closes Needlevel 17. All three groups at this level use 4000 then 8000,
            // so here the amounts no longer differ from group to group; only the attributes do.
            dataList.Add(56, new TujianShow()
             {
                Id = 56,
                MonName = "67",
                Img = "",
                Needlevel = 17,
                Top = "<color=#e2db65>触龙神</color>",
                ShowName = "[1]极品触龙神",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "67" keeps "3#1"/"4#1", the fixed pair also used by the last groups of
            // levels 7 and 11.
            dataList.Add(57, new TujianShow()
             {
                Id = 57,
                MonName = "67",
                Img = "",
                Needlevel = 17,
                Top = "<color=#e2db65>触龙神</color>",
                ShowName = "[2]极品触龙神",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // The Needlevel 23 groups repeat the shape of level 17: two tiers, RewardNeed 1 and 5,
            // amounts 4000 and 8000. Group "77" starts its attributes at 10/10 rather than 5/5.
            dataList.Add(58, new TujianShow()
             {
                Id = 58,
                MonName = "77",
                Img = "",
                Needlevel = 23,
                Top = "<color=#00a0e9>牛魔侍卫</color>",
                ShowName = "[1]极品牛魔侍卫",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "77" raises the attributes to 15/15, 5 more than tier [1].
            dataList.Add(59, new TujianShow()
             {
                Id = 59,
                MonName = "77",
                Img = "",
                Needlevel = 23,
                Top = "<color=#00a0e9>牛魔侍卫</color>",
                ShowName = "[2]极品牛魔侍卫",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // MonName "81" carries "5#1"/"6#1" unchanged across its two tiers, like "65" at level
            // 17.
            dataList.Add(60, new TujianShow()
             {
                Id = 60,
                MonName = "81",
                Img = "",
                Needlevel = 23,
                Top = "<color=#ffffff>牛魔祭司</color>",
                ShowName = "[1]极品牛魔祭司",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [2] of "81" differs from id 60 only in RewardNeed and the doubled amount of
            // 8000.
            dataList.Add(61, new TujianShow()
             {
                Id = 61,
                MonName = "81",
                Img = "",
                Needlevel = 23,
                Top = "<color=#ffffff>牛魔祭司</color>",
                ShowName = "[2]极品牛魔祭司",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // MonName "85" is the last Needlevel 23 group, in colour #e2db65, with fixed
            // "3#1"/"4#1" attributes.
            dataList.Add(62, new TujianShow()
             {
                Id = 62,
                MonName = "85",
                Img = "",
                Needlevel = 23,
                Top = "<color=#e2db65>暗之牛魔王</color>",
                ShowName = "[1]极品暗之牛魔王",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // This is the last two-tier record. The next groups, at Needlevel 28, have five tiers
            // each.
            dataList.Add(63, new TujianShow()
             {
                Id = 63,
                MonName = "85",
                Img = "",
                Needlevel = 23,
                Top = "<color=#e2db65>暗之牛魔王</color>",
                ShowName = "[2]极品暗之牛魔王",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Needlevel 28 holds three five-tier groups: ids 64–68, 69–73 and 74–78. Their
            // RewardNeed values are 1, 5, 10, 25, 50, and this is the only level that uses a step
            // of 25.
            dataList.Add(64, new TujianShow()
             {
                Id = 64,
                MonName = "95",
                Img = "",
                Needlevel = 28,
                Top = "<color=#00a0e9>黑野猪</color>",
                ShowName = "[1]极品黑野猪",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "95" has an amount of 2000 and attributes of 15/15. In this group the
            // attributes rise by 5 per tier, from 10 to 30.
            dataList.Add(65, new TujianShow()
             {
                Id = 65,
                MonName = "95",
                Img = "",
                Needlevel = 28,
                Top = "<color=#00a0e9>黑野猪</color>",
                ShowName = "[2]极品黑野猪",
                RewardNeed = 5,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] needs 10, with an amount of 4000 and attributes of 20.
            dataList.Add(66, new TujianShow()
             {
                Id = 66,
                MonName = "95",
                Img = "",
                Needlevel = 28,
                Top = "<color=#00a0e9>黑野猪</color>",
                ShowName = "[3]极品黑野猪",
                RewardNeed = 10,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // Tier [4] needs 25, with an amount of 8000 (still doubling) and attributes of 25.
            dataList.Add(67, new TujianShow()
             {
                Id = 67,
                MonName = "95",
                Img = "",
                Needlevel = 28,
                Top = "<color=#00a0e9>黑野猪</color>",
                ShowName = "[4]极品黑野猪",
                RewardNeed = 25,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#25", "2#25", }, // @@
             }
            );
            // Tier [5] needs 50 and its amount of 12000 is 1.5 times tier [4], the same
            // 8000-to-12000 step that "46" makes. The attributes end at 30.
            dataList.Add(68, new TujianShow()
             {
                Id = 68,
                MonName = "95",
                Img = "",
                Needlevel = 28,
                Top = "<color=#00a0e9>黑野猪</color>",
                ShowName = "[5]极品黑野猪",
                RewardNeed = 50,
                Reward = new List<string>(){"1#12000", }, // @@
                RewardAttribute = new List<string>(){"1#30", "2#30", }, // @@
             }
            );
            // MonName "97" keeps its attributes fixed at "3#1"/"4#1" over all five tiers, and its
            // amounts start at 2000.
            dataList.Add(69, new TujianShow()
             {
                Id = 69,
                MonName = "97",
                Img = "",
                Needlevel = 28,
                Top = "<color=#ffffff>白野猪</color>",
                ShowName = "[1]极品白野猪",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] doubles the amount to 4000 at RewardNeed 5.
            dataList.Add(70, new TujianShow()
             {
                Id = 70,
                MonName = "97",
                Img = "",
                Needlevel = 28,
                Top = "<color=#ffffff>白野猪</color>",
                ShowName = "[2]极品白野猪",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [3] needs 10 and its amount is 8000, a doubling again.
            dataList.Add(71, new TujianShow()
             {
                Id = 71,
                MonName = "97",
                Img = "",
                Needlevel = 28,
                Top = "<color=#ffffff>白野猪</color>",
                ShowName = "[3]极品白野猪",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [4] needs 25 and its amount of 16000 doubles tier [3].
            dataList.Add(72, new TujianShow()
             {
                Id = 72,
                MonName = "97",
                Img = "",
                Needlevel = 28,
                Top = "<color=#ffffff>白野猪</color>",
                ShowName = "[4]极品白野猪",
                RewardNeed = 25,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [5] needs 50 and its amount of 24000 is 1.5 times tier [4], the same ratio as
            // the last step of "95".
            dataList.Add(73, new TujianShow()
             {
                Id = 73,
                MonName = "97",
                Img = "",
                Needlevel = 28,
                Top = "<color=#ffffff>白野猪</color>",
                ShowName = "[5]极品白野猪",
                RewardNeed = 50,
                Reward = new List<string>(){"1#24000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // MonName "101", in colour #e2db65, uses "5#1"/"6#1" in all five tiers. Its amounts
            // run 4000, 8000, 16000, 32000, 48000.
            dataList.Add(74, new TujianShow()
             {
                Id = 74,
                MonName = "101",
                Img = "",
                Needlevel = 28,
                Top = "<color=#e2db65>石墓尸王</color>",
                ShowName = "[1]极品石墓尸王",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [2] of "101" needs 5 and doubles the amount to 8000.
            dataList.Add(75, new TujianShow()
             {
                Id = 75,
                MonName = "101",
                Img = "",
                Needlevel = 28,
                Top = "<color=#e2db65>石墓尸王</color>",
                ShowName = "[2]极品石墓尸王",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [3] needs 10 and its amount is 16000.
            dataList.Add(76, new TujianShow()
             {
                Id = 76,
                MonName = "101",
                Img = "",
                Needlevel = 28,
                Top = "<color=#e2db65>石墓尸王</color>",
                ShowName = "[3]极品石墓尸王",
                RewardNeed = 10,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [4] needs 25 and its amount is 32000, the last doubling in this group.
            dataList.Add(77, new TujianShow()
             {
                Id = 77,
                MonName = "101",
                Img = "",
                Needlevel = 28,
                Top = "<color=#e2db65>石墓尸王</color>",
                ShowName = "[4]极品石墓尸王",
                RewardNeed = 25,
                Reward = new List<string>(){"1#32000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [5] needs 50 and its amount of 48000 is 1.5 times tier [4]. This is the last
            // five-tier record.
            dataList.Add(78, new TujianShow()
             {
                Id = 78,
                MonName = "101",
                Img = "",
                Needlevel = 28,
                Top = "<color=#e2db65>石墓尸王</color>",
                ShowName = "[5]极品石墓尸王",
                RewardNeed = 50,
                Reward = new List<string>(){"1#48000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Needlevel 32 holds three three-tier groups with RewardNeed 1, 5, 10. In group "109"
            // the attributes go 10, 15, 20 and the amounts 1000, 2000, 4000.
            dataList.Add(79, new TujianShow()
             {
                Id = 79,
                MonName = "109",
                Img = "",
                Needlevel = 32,
                Top = "<color=#00a0e9>火焰沃玛</color>",
                ShowName = "[1]极品火焰沃玛",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "109" adds 5 to both attribute numbers and doubles the amount.
            dataList.Add(80, new TujianShow()
             {
                Id = 80,
                MonName = "109",
                Img = "",
                Needlevel = 32,
                Top = "<color=#00a0e9>火焰沃玛</color>",
                ShowName = "[2]极品火焰沃玛",
                RewardNeed = 5,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] needs 10 and ends the group at attributes of 20 and an amount of 4000.
            dataList.Add(81, new TujianShow()
             {
                Id = 81,
                MonName = "109",
                Img = "",
                Needlevel = 32,
                Top = "<color=#00a0e9>火焰沃玛</color>",
                ShowName = "[3]极品火焰沃玛",
                RewardNeed = 10,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "113" has amounts of 2000, 4000, 8000. Its second attribute string ends 1,
            // 1, 2 across ids 82 to 84.
            dataList.Add(82, new TujianShow()
             {
                Id = 82,
                MonName = "113",
                Img = "",
                Needlevel = 32,
                Top = "<color=#ffffff>沃玛卫士</color>",
                ShowName = "[1]极品沃玛卫士",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"3#0", "4#1", }, // @@
             }
            );
            // Tier [2] of "113" needs 5 and doubles the amount to 4000.
            dataList.Add(83, new TujianShow()
             {
                Id = 83,
                MonName = "113",
                Img = "",
                Needlevel = 32,
                Top = "<color=#ffffff>沃玛卫士</color>",
                ShowName = "[2]极品沃玛卫士",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [3] needs 10 and its amount is 8000. Its second attribute string rises to
            // "4#2".
            dataList.Add(84, new TujianShow()
             {
                Id = 84,
                MonName = "113",
                Img = "",
                Needlevel = 32,
                Top = "<color=#ffffff>沃玛卫士</color>",
                ShowName = "[3]极品沃玛卫士",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#2", }, // @@
             }
            );
            // MonName "117", in colour #e4ff00, pairs the 10/15/20 attribute steps of "109" with
            // larger amounts of 4000, 8000, 16000.
            dataList.Add(85, new TujianShow()
             {
                Id = 85,
                MonName = "117",
                Img = "",
                Needlevel = 32,
                Top = "<color=#e4ff00>暗之沃玛教主</color>",
                ShowName = "[1]极品暗之沃玛教主",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "117" has attributes of 15 and an amount of 8000.
            dataList.Add(86, new TujianShow()
             {
                Id = 86,
                MonName = "117",
                Img = "",
                Needlevel = 32,
                Top = "<color=#e4ff00>暗之沃玛教主</color>",
                ShowName = "[2]极品暗之沃玛教主",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] ends the Needlevel 32 set with attributes of 20 and an amount of 16000.
            dataList.Add(87, new TujianShow()
             {
                Id = 87,
                MonName = "117",
                Img = "",
                Needlevel = 32,
                Top = "<color=#e4ff00>暗之沃玛教主</color>",
                ShowName = "[3]极品暗之沃玛教主",
                RewardNeed = 10,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // Needlevel 35 repeats the three-tier layout of level 32, with RewardNeed 1, 5, 10.
            // Group "125" matches "109" value for value; only names, MonName and Needlevel differ.
            dataList.Add(88, new TujianShow()
             {
                Id = 88,
                MonName = "125",
                Img = "",
                Needlevel = 35,
                Top = "<color=#00a0e9>祖玛弓箭手</color>",
                ShowName = "[1]极品祖玛弓箭手",
                RewardNeed = 1,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "125" has an amount of 2000 and attributes of 15, the same values as id
            // 80.
            dataList.Add(89, new TujianShow()
             {
                Id = 89,
                MonName = "125",
                Img = "",
                Needlevel = 35,
                Top = "<color=#00a0e9>祖玛弓箭手</color>",
                ShowName = "[2]极品祖玛弓箭手",
                RewardNeed = 5,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "125" has an amount of 4000 and attributes of 20, the same values as id
            // 81.
            dataList.Add(90, new TujianShow()
             {
                Id = 90,
                MonName = "125",
                Img = "",
                Needlevel = 35,
                Top = "<color=#00a0e9>祖玛弓箭手</color>",
                ShowName = "[3]极品祖玛弓箭手",
                RewardNeed = 10,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "127" has amounts of 2000, 4000, 8000. Its second attribute reaches 2 only
            // at tier [3].
            dataList.Add(91, new TujianShow()
             {
                Id = 91,
                MonName = "127",
                Img = "",
                Needlevel = 35,
                Top = "<color=#ffffff>祖玛卫士</color>",
                ShowName = "[1]极品祖玛卫士",
                RewardNeed = 1,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "127" keeps "3#1"/"4#1" and doubles the amount to 4000.
            dataList.Add(92, new TujianShow()
             {
                Id = 92,
                MonName = "127",
                Img = "",
                Needlevel = 35,
                Top = "<color=#ffffff>祖玛卫士</color>",
                ShowName = "[2]极品祖玛卫士",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [3] of "127" needs 10, with an amount of 8000, and its second attribute becomes
            // "4#2".
            dataList.Add(93, new TujianShow()
             {
                Id = 93,
                MonName = "127",
                Img = "",
                Needlevel = 35,
                Top = "<color=#ffffff>祖玛卫士</color>",
                ShowName = "[3]极品祖玛卫士",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#2", }, // @@
             }
            );
            // MonName "129" uses attributes of 10, 15, 20 with amounts of 4000, 8000, 16000, the
            // same values as "117" at level 32.
            dataList.Add(94, new TujianShow()
             {
                Id = 94,
                MonName = "129",
                Img = "",
                Needlevel = 35,
                Top = "<color=#e2db65>祖玛教主</color>",
                ShowName = "[1]极品祖玛教主",
                RewardNeed = 1,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "129" needs 5, with an amount of 8000 and attributes of 15.
            dataList.Add(95, new TujianShow()
             {
                Id = 95,
                MonName = "129",
                Img = "",
                Needlevel = 35,
                Top = "<color=#e2db65>祖玛教主</color>",
                ShowName = "[2]极品祖玛教主",
                RewardNeed = 5,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "129" is the last record whose tier [1] needs only 1. It needs 10
            // itself, with an amount of 16000.
            dataList.Add(96, new TujianShow()
             {
                Id = 96,
                MonName = "129",
                Img = "",
                Needlevel = 35,
                Top = "<color=#e2db65>祖玛教主</color>",
                ShowName = "[3]极品祖玛教主",
                RewardNeed = 10,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // Needlevel 38 holds six three-tier groups, ids 97–114. Here tier [1] already needs 5,
            // and the tiers use RewardNeed 5, 10, 50. This pattern holds through Needlevel 45 at
            // the end of the table.
            dataList.Add(97, new TujianShow()
             {
                Id = 97,
                MonName = "133",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>月魔蜘蛛</color>",
                ShowName = "[1]极品月魔蜘蛛",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "133" needs 10, with an amount of 2000 and attributes of 15/15.
            dataList.Add(98, new TujianShow()
             {
                Id = 98,
                MonName = "133",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>月魔蜘蛛</color>",
                ShowName = "[2]极品月魔蜘蛛",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] jumps RewardNeed from 10 to 50, while the amount only doubles to 4000 and
            // the attributes reach 20.
            dataList.Add(99, new TujianShow()
             {
                Id = 99,
                MonName = "133",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>月魔蜘蛛</color>",
                ShowName = "[3]极品月魔蜘蛛",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "137" repeats the RewardNeed, amount and attribute values of "133" exactly;
            // only MonName, Top and ShowName differ.
            dataList.Add(100, new TujianShow()
             {
                Id = 100,
                MonName = "137",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>钢牙蜘蛛</color>",
                ShowName = "[1]极品钢牙蜘蛛",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "137" has the same numbers as id 98.
            dataList.Add(101, new TujianShow()
             {
                Id = 101,
                MonName = "137",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>钢牙蜘蛛</color>",
                ShowName = "[2]极品钢牙蜘蛛",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "137" has the same numbers as id 99.
            dataList.Add(102, new TujianShow()
             {
                Id = 102,
                MonName = "137",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>钢牙蜘蛛</color>",
                ShowName = "[3]极品钢牙蜘蛛",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "139" has the same RewardNeed, amounts and attributes as "133" and "137", so
            // the first three groups of Needlevel 38 share identical numbers.
            dataList.Add(103, new TujianShow()
             {
                Id = 103,
                MonName = "139",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>花吻蜘蛛</color>",
                ShowName = "[1]极品花吻蜘蛛",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "139" needs 10, with an amount of 2000 and attributes of 15.
            dataList.Add(104, new TujianShow()
             {
                Id = 104,
                MonName = "139",
                Img = "",
                Needlevel = 38,
                Top = "<color=#00a0e9>花吻蜘蛛</color>",
                ShowName = "[2]极品花吻蜘蛛",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "139" needs 50, with an amount of 4000 and attributes of 20.
            dataList.Add(105, new TujianShow()
             {
                Id = 105,
                MonName = "139",
                Img = "",
                Needlevel = 38,
                Top = "<color=#ffffff>花吻蜘蛛</color>",
                ShowName = "[3]极品花吻蜘蛛",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "141" starts the larger-amount half of Needlevel 38. Its amounts are 4000,
            // 8000, 16000 and its attributes 10, 15, 20.
            dataList.Add(106, new TujianShow()
             {
                Id = 106,
                MonName = "141",
                Img = "",
                Needlevel = 38,
                Top = "<color=#ffffff>双头金刚</color>",
                ShowName = "[1]极品双头金刚",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "141" needs 10, with an amount of 8000 and attributes of 15.
            dataList.Add(107, new TujianShow()
             {
                Id = 107,
                MonName = "141",
                Img = "",
                Needlevel = 38,
                Top = "<color=#ffffff>双头金刚</color>",
                ShowName = "[2]极品双头金刚",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "141" needs 50, with an amount of 16000 and attributes of 20.
            dataList.Add(108, new TujianShow()
             {
                Id = 108,
                MonName = "141",
                Img = "",
                Needlevel = 38,
                Top = "<color=#ffffff>双头金刚</color>",
                ShowName = "[3]极品双头金刚",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "143" keeps its attributes fixed at "3#1"/"4#1", with amounts of 4000, 8000,
            // 16000.
            dataList.Add(109, new TujianShow()
             {
                Id = 109,
                MonName = "143",
                Img = "",
                Needlevel = 38,
                Top = "<color=#ffffff>双头血魔</color>",
                ShowName = "[1]极品双头血魔",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "143" changes only RewardNeed and the amount.
            dataList.Add(110, new TujianShow()
             {
                Id = 110,
                MonName = "143",
                Img = "",
                Needlevel = 38,
                Top = "<color=#ffffff>双头血魔</color>",
                ShowName = "[2]极品双头血魔",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [3] of "143" needs 50 and its amount is 16000.
            dataList.Add(111, new TujianShow()
             {
                Id = 111,
                MonName = "143",
                Img = "",
                Needlevel = 38,
                Top = "<color=#ffffff>双头血魔</color>",
                ShowName = "[3]极品双头血魔",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // MonName "145" is the first group with attribute strings that begin "7#" and "8#".
            // These appear only in the last group of each Needlevel from 38 to 45.
            dataList.Add(112, new TujianShow()
             {
                Id = 112,
                MonName = "145",
                Img = "",
                Needlevel = 38,
                Top = "<color=#e2db65>赤月恶魔</color>",
                ShowName = "[1]极品赤月恶魔",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Tier [2] of "145" keeps "7#1"/"8#1" and doubles the amount to 8000.
            dataList.Add(113, new TujianShow()
             {
                Id = 113,
                MonName = "145",
                Img = "",
                Needlevel = 38,
                Top = "<color=#e2db65>赤月恶魔</color>",
                ShowName = "[2]极品赤月恶魔",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Tier [3] of "145" closes Needlevel 38 with RewardNeed 50 and an amount of 16000.
            dataList.Add(114, new TujianShow()
             {
                Id = 114,
                MonName = "145",
                Img = "",
                Needlevel = 38,
                Top = "<color=#e2db65>赤月恶魔</color>",
                ShowName = "[3]极品赤月恶魔",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Needlevel 40 holds six three-tier groups, ids 115–132, with RewardNeed 5, 10, 50.
            // The first three groups start at an amount of 1000 with attributes of 10/10, and the
            // last three at 4000.
            dataList.Add(115, new TujianShow()
             {
                Id = 115,
                MonName = "147",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛卫士（幻</color>",
                ShowName = "[1]极品祖玛卫士（幻",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "147" needs 10, with an amount of 2000 and attributes of 15.
            dataList.Add(116, new TujianShow()
             {
                Id = 116,
                MonName = "147",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛卫士（幻</color>",
                ShowName = "[2]极品祖玛卫士（幻",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "147" needs 50, with an amount of 4000 and attributes of 20.
            dataList.Add(117, new TujianShow()
             {
                Id = 117,
                MonName = "147",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛卫士（幻</color>",
                ShowName = "[3]极品祖玛卫士（幻",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "149" has the same numbers as "147" tier for tier: amounts of 1000, 2000,
            // 4000 and attributes of 10, 15, 20.
            dataList.Add(118, new TujianShow()
             {
                Id = 118,
                MonName = "149",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛雕像（幻）</color>",
                ShowName = "[1]极品祖玛雕像（幻）",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "149" has the same values as id 116.
            dataList.Add(119, new TujianShow()
             {
                Id = 119,
                MonName = "149",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛雕像（幻）</color>",
                ShowName = "[2]极品祖玛雕像（幻）",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "149" has the same values as id 117.
            dataList.Add(120, new TujianShow()
             {
                Id = 120,
                MonName = "149",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛雕像（幻）</color>",
                ShowName = "[3]极品祖玛雕像（幻）",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "151" is the third group at Needlevel 40 with the 1000/2000/4000 amounts.
            dataList.Add(121, new TujianShow()
             {
                Id = 121,
                MonName = "151",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛弓手（幻）</color>",
                ShowName = "[1]极品祖玛弓手（幻）",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "151" needs 10, with attributes of 15.
            dataList.Add(122, new TujianShow()
             {
                Id = 122,
                MonName = "151",
                Img = "",
                Needlevel = 40,
                Top = "<color=#00a0e9>祖玛弓手（幻）</color>",
                ShowName = "[2]极品祖玛弓手（幻）",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "151" needs 50, with an amount of 4000 and attributes of 20.
            dataList.Add(123, new TujianShow()
             {
                Id = 123,
                MonName = "151",
                Img = "",
                Needlevel = 40,
                Top = "<color=#ffffff>祖玛弓手（幻）</color>",
                ShowName = "[3]极品祖玛弓手（幻）",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "153" starts the larger-amount half of Needlevel 40. It uses fixed
            // "5#1"/"6#1" attributes, whereas "141", the matching group at level 38, uses growing
            // "1#"/"2#" attributes.
            dataList.Add(124, new TujianShow()
             {
                Id = 124,
                MonName = "153",
                Img = "",
                Needlevel = 40,
                Top = "<color=#ffffff>双头金刚（幻）</color>",
                ShowName = "[1]极品双头金刚（幻）",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [2] of "153" doubles the amount to 8000 and keeps its attributes.
            dataList.Add(125, new TujianShow()
             {
                Id = 125,
                MonName = "153",
                Img = "",
                Needlevel = 40,
                Top = "<color=#ffffff>双头金刚（幻）</color>",
                ShowName = "[2]极品双头金刚（幻）",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [3] of "153" needs 50 and its amount is 16000.
            dataList.Add(126, new TujianShow()
             {
                Id = 126,
                MonName = "153",
                Img = "",
                Needlevel = 40,
                Top = "<color=#ffffff>双头金刚（幻）</color>",
                ShowName = "[3]极品双头金刚（幻）",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // MonName "155" uses fixed "3#1"/"4#1" attributes, matching "143" at level 38.
            dataList.Add(127, new TujianShow()
             {
                Id = 127,
                MonName = "155",
                Img = "",
                Needlevel = 40,
                Top = "<color=#ffffff>双头血魔（幻）</color>",
                ShowName = "[1]极品双头血魔（幻）",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "155" has an amount of 8000 at RewardNeed 10.
            dataList.Add(128, new TujianShow()
             {
                Id = 128,
                MonName = "155",
                Img = "",
                Needlevel = 40,
                Top = "<color=#ffffff>双头血魔（幻）</color>",
                ShowName = "[2]极品双头血魔（幻）",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [3] of "155" needs 50 and its amount is 16000.
            dataList.Add(129, new TujianShow()
             {
                Id = 129,
                MonName = "155",
                Img = "",
                Needlevel = 40,
                Top = "<color=#ffffff>双头血魔（幻）</color>",
                ShowName = "[3]极品双头血魔（幻）",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // MonName "157" is the "7#"/"8#" group of Needlevel 40, with amounts of 4000, 8000,
            // 16000.
            dataList.Add(130, new TujianShow()
             {
                Id = 130,
                MonName = "157",
                Img = "",
                Needlevel = 40,
                Top = "<color=#e2db65>赤月恶魔（幻）</color>",
                ShowName = "[1]极品赤月恶魔（幻）",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Tier [2] of "157" changes only RewardNeed and the amount.
            dataList.Add(131, new TujianShow()
             {
                Id = 131,
                MonName = "157",
                Img = "",
                Needlevel = 40,
                Top = "<color=#e2db65>赤月恶魔（幻）</color>",
                ShowName = "[2]极品赤月恶魔（幻）",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Tier [3] of "157" closes Needlevel 40.
            dataList.Add(132, new TujianShow()
             {
                Id = 132,
                MonName = "157",
                Img = "",
                Needlevel = 40,
                Top = "<color=#e2db65>赤月恶魔（幻）</color>",
                ShowName = "[3]极品赤月恶魔（幻）",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Needlevel 42 holds six three-tier groups, ids 133–150, with RewardNeed 5, 10, 50.
            // Its first three groups use amounts of 1000, 2000, 4000 and attributes of 10, 15, 20.
            dataList.Add(133, new TujianShow()
             {
                Id = 133,
                MonName = "159",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙血蛙</color>",
                ShowName = "[1]极品魔龙血蛙",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "159" needs 10, with attributes of 15/15.
            dataList.Add(134, new TujianShow()
             {
                Id = 134,
                MonName = "159",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙血蛙</color>",
                ShowName = "[2]极品魔龙血蛙",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "159" needs 50, with an amount of 4000.
            dataList.Add(135, new TujianShow()
             {
                Id = 135,
                MonName = "159",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙血蛙</color>",
                ShowName = "[3]极品魔龙血蛙",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "161" has the same numbers as "159", tier for tier.
            dataList.Add(136, new TujianShow()
             {
                Id = 136,
                MonName = "161",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙邪眼</color>",
                ShowName = "[1]极品魔龙邪眼",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "161" has the same values as id 134.
            dataList.Add(137, new TujianShow()
             {
                Id = 137,
                MonName = "161",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙邪眼</color>",
                ShowName = "[2]极品魔龙邪眼",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "161" has the same values as id 135.
            dataList.Add(138, new TujianShow()
             {
                Id = 138,
                MonName = "161",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙邪眼</color>",
                ShowName = "[3]极品魔龙邪眼",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "163" is the third group at Needlevel 42 with these identical numbers.
            dataList.Add(139, new TujianShow()
             {
                Id = 139,
                MonName = "163",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙刺蛙</color>",
                ShowName = "[1]极品魔龙刺蛙",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "163" needs 10, with an amount of 2000.
            dataList.Add(140, new TujianShow()
             {
                Id = 140,
                MonName = "163",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙刺蛙</color>",
                ShowName = "[2]极品魔龙刺蛙",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "163" needs 50, with attributes of 20.
            dataList.Add(141, new TujianShow()
             {
                Id = 141,
                MonName = "163",
                Img = "",
                Needlevel = 42,
                Top = "<color=#00a0e9>魔龙刺蛙</color>",
                ShowName = "[3]极品魔龙刺蛙",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "165" uses fixed "5#1"/"6#1" attributes with amounts of 4000, 8000, 16000.
            dataList.Add(142, new TujianShow()
             {
                Id = 142,
                MonName = "165",
                Img = "",
                Needlevel = 42,
                Top = "<color=#ffffff>魔龙破甲兵</color>",
                ShowName = "[1]极品魔龙破甲兵",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [2] of "165" doubles the amount to 8000.
            dataList.Add(143, new TujianShow()
             {
                Id = 143,
                MonName = "165",
                Img = "",
                Needlevel = 42,
                Top = "<color=#ffffff>魔龙破甲兵</color>",
                ShowName = "[2]极品魔龙破甲兵",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [3] of "165" needs 50 and its amount is 16000.
            dataList.Add(144, new TujianShow()
             {
                Id = 144,
                MonName = "165",
                Img = "",
                Needlevel = 42,
                Top = "<color=#ffffff>魔龙破甲兵</color>",
                ShowName = "[3]极品魔龙破甲兵",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // MonName "167" has amounts of 4000, 8000, 16000. Its attribute numbers move between 1
            // and 2 from tier to tier instead of staying fixed.
            dataList.Add(145, new TujianShow()
             {
                Id = 145,
                MonName = "167",
                Img = "",
                Needlevel = 42,
                Top = "<color=#ffffff>魔龙战将</color>",
                ShowName = "[1]极品魔龙战将",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "167" needs 10 and its amount is 8000.
            dataList.Add(146, new TujianShow()
             {
                Id = 146,
                MonName = "167",
                Img = "",
                Needlevel = 42,
                Top = "<color=#ffffff>魔龙战将</color>",
                ShowName = "[2]极品魔龙战将",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#2", }, // @@
             }
            );
            // Tier [3] of "167" needs 50 and its amount is 16000.
            dataList.Add(147, new TujianShow()
             {
                Id = 147,
                MonName = "167",
                Img = "",
                Needlevel = 42,
                Top = "<color=#ffffff>魔龙战将</color>",
                ShowName = "[3]极品魔龙战将",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"3#2", "4#1", }, // @@
             }
            );
            // MonName "169" is the "7#"/"8#" group of Needlevel 42.
            dataList.Add(148, new TujianShow()
             {
                Id = 148,
                MonName = "169",
                Img = "",
                Needlevel = 42,
                Top = "<color=#e2db65>魔龙教主</color>",
                ShowName = "[1]极品魔龙教主",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Tier [2] of "169" keeps its attributes and doubles the amount.
            dataList.Add(149, new TujianShow()
             {
                Id = 149,
                MonName = "169",
                Img = "",
                Needlevel = 42,
                Top = "<color=#e2db65>魔龙教主</color>",
                ShowName = "[2]极品魔龙教主",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Tier [3] of "169" closes Needlevel 42.
            dataList.Add(150, new TujianShow()
             {
                Id = 150,
                MonName = "169",
                Img = "",
                Needlevel = 42,
                Top = "<color=#e2db65>魔龙教主</color>",
                ShowName = "[3]极品魔龙教主",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Needlevel 45 is the last level, ids 151–168, with six three-tier groups and
            // RewardNeed 5, 10, 50. Group "171" starts at an amount of 1000 with attributes of
            // 10/10.
            dataList.Add(151, new TujianShow()
             {
                Id = 151,
                MonName = "171",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙射手</color>",
                ShowName = "[1]极品魔龙射手",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "171" needs 10, with an amount of 2000 and attributes of 15.
            dataList.Add(152, new TujianShow()
             {
                Id = 152,
                MonName = "171",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙射手</color>",
                ShowName = "[2]极品魔龙射手",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "171" needs 50, with an amount of 4000 and attributes of 20.
            dataList.Add(153, new TujianShow()
             {
                Id = 153,
                MonName = "171",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙射手</color>",
                ShowName = "[3]极品魔龙射手",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "173" has the same numbers as "171", tier for tier.
            dataList.Add(154, new TujianShow()
             {
                Id = 154,
                MonName = "173",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙刀兵</color>",
                ShowName = "[1]极品魔龙刀兵",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "173" has the same values as id 152.
            dataList.Add(155, new TujianShow()
             {
                Id = 155,
                MonName = "173",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙刀兵</color>",
                ShowName = "[2]极品魔龙刀兵",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "173" has the same values as id 153.
            dataList.Add(156, new TujianShow()
             {
                Id = 156,
                MonName = "173",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙刀兵</color>",
                ShowName = "[3]极品魔龙刀兵",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "175" is the last group at Needlevel 45 with amounts of 1000, 2000, 4000.
            dataList.Add(157, new TujianShow()
             {
                Id = 157,
                MonName = "175",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙守卫</color>",
                ShowName = "[1]极品魔龙守卫",
                RewardNeed = 5,
                Reward = new List<string>(){"1#1000", }, // @@
                RewardAttribute = new List<string>(){"1#10", "2#10", }, // @@
             }
            );
            // Tier [2] of "175" needs 10, with attributes of 15.
            dataList.Add(158, new TujianShow()
             {
                Id = 158,
                MonName = "175",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙守卫</color>",
                ShowName = "[2]极品魔龙守卫",
                RewardNeed = 10,
                Reward = new List<string>(){"1#2000", }, // @@
                RewardAttribute = new List<string>(){"1#15", "2#15", }, // @@
             }
            );
            // Tier [3] of "175" needs 50, with an amount of 4000.
            dataList.Add(159, new TujianShow()
             {
                Id = 159,
                MonName = "175",
                Img = "",
                Needlevel = 45,
                Top = "<color=#00a0e9>魔龙守卫</color>",
                ShowName = "[3]极品魔龙守卫",
                RewardNeed = 50,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"1#20", "2#20", }, // @@
             }
            );
            // MonName "177" has amounts of 4000, 8000, 16000 and "5#"/"6#" attributes whose
            // numbers vary between 1 and 2 across tiers.
            dataList.Add(160, new TujianShow()
             {
                Id = 160,
                MonName = "177",
                Img = "",
                Needlevel = 45,
                Top = "<color=#ffffff>魔龙力士</color>",
                ShowName = "[1]极品魔龙力士",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#1", }, // @@
             }
            );
            // Tier [2] of "177" needs 10 and its amount is 8000.
            dataList.Add(161, new TujianShow()
             {
                Id = 161,
                MonName = "177",
                Img = "",
                Needlevel = 45,
                Top = "<color=#ffffff>魔龙力士</color>",
                ShowName = "[2]极品魔龙力士",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"5#1", "6#2", }, // @@
             }
            );
            // Tier [3] of "177" needs 50 and its amount is 16000.
            dataList.Add(162, new TujianShow()
             {
                Id = 162,
                MonName = "177",
                Img = "",
                Needlevel = 45,
                Top = "<color=#ffffff>魔龙力士</color>",
                ShowName = "[3]极品魔龙力士",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"5#2", "6#1", }, // @@
             }
            );
            // MonName "179" has amounts of 4000, 8000, 16000 and "3#"/"4#" attributes with the
            // same tier-to-tier shape as "167".
            dataList.Add(163, new TujianShow()
             {
                Id = 163,
                MonName = "179",
                Img = "",
                Needlevel = 45,
                Top = "<color=#ffffff>魔龙飞蛾</color>",
                ShowName = "[1]极品魔龙飞蛾",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#1", }, // @@
             }
            );
            // Tier [2] of "179" needs 10 and its amount is 8000.
            dataList.Add(164, new TujianShow()
             {
                Id = 164,
                MonName = "179",
                Img = "",
                Needlevel = 45,
                Top = "<color=#ffffff>魔龙飞蛾</color>",
                ShowName = "[2]极品魔龙飞蛾",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"3#1", "4#2", }, // @@
             }
            );
            // Tier [3] of "179" needs 50 and its amount is 16000.
            dataList.Add(165, new TujianShow()
             {
                Id = 165,
                MonName = "179",
                Img = "",
                Needlevel = 45,
                Top = "<color=#ffffff>魔龙飞蛾</color>",
                ShowName = "[3]极品魔龙飞蛾",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"3#2", "4#1", }, // @@
             }
            );
            // MonName "181", in colour #e4ff00, is the final group and the "7#"/"8#" group of
            // Needlevel 45.
            dataList.Add(166, new TujianShow()
             {
                Id = 166,
                MonName = "181",
                Img = "",
                Needlevel = 45,
                Top = "<color=#e4ff00>暗之魔龙教主</color>",
                ShowName = "[1]极品暗之魔龙教主",
                RewardNeed = 5,
                Reward = new List<string>(){"1#4000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Tier [2] of "181" keeps "7#1"/"8#1" and doubles the amount to 8000.
            dataList.Add(167, new TujianShow()
             {
                Id = 167,
                MonName = "181",
                Img = "",
                Needlevel = 45,
                Top = "<color=#e4ff00>暗之魔龙教主</color>",
                ShowName = "[2]极品暗之魔龙教主",
                RewardNeed = 10,
                Reward = new List<string>(){"1#8000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // Id 168 is the last record, and it matches the capacity of 168 given to the
            // dictionary. Adding a record after this one means raising that capacity to keep the
            // single allocation.
            dataList.Add(168, new TujianShow()
             {
                Id = 168,
                MonName = "181",
                Img = "",
                Needlevel = 45,
                Top = "<color=#e4ff00>暗之魔龙教主</color>",
                ShowName = "[3]极品暗之魔龙教主",
                RewardNeed = 50,
                Reward = new List<string>(){"1#16000", }, // @@
                RewardAttribute = new List<string>(){"7#1", "8#1", }, // @@
             }
            );
            // This registers the completed table under a string literal rather than nameof, so
            // renaming the type or the method does not change the key. Until this line runs, none
            // of the records built above can be reached through classDataMap.
            classDataMap.Add("TujianShow", dataList);
        }
    }
}
