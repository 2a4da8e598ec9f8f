/*
 * Builds game configuration tables directly in code and registers each one, under its table name,
 * in the dictionary shared with ConfigManager. The static constructor first takes that shared map,
 * then calls one builder per table in a fixed order. Each builder fills a Dictionary<int,
 * ConfigBase> keyed by row Id and registers it with Dictionary.Add. Because the static constructor
 * runs before any static member is used, calling GetInstance or reading classDataMap ensures the
 * tables have been registered first. Add rejects duplicate keys, so each builder can register its
 * table only once per shared map.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// After the static constructor runs, this refers to the same dictionary object as
        /// ConfigManager.classDataMap, so tables added here are visible through ConfigManager too.
        /// The outer key is a table name such as "Global"; the inner key is a row Id.
        /// </summary>
        public static Dictionary<string, Dictionary<int, ConfigBase>> classDataMap;

        /// <summary>
        /// Created lazily by GetInstance. No per-instance data appears here, because every table
        /// lives in the static classDataMap.
        /// </summary>
        private static ConfigData instance;

        /// <summary>
        /// Returns the one shared instance and creates it on the first call. Because this is a
        /// static member, the first call also triggers the static constructor, so all tables are
        /// registered before any instance is handed out.
        /// </summary>
        public static ConfigData GetInstance()
        {
            if (instance == null)
            {
                // Constructing the instance does not rebuild any table, because the static
                // constructor runs only once no matter how many times this line is reached.
                instance = new ConfigData();
            }

            return instance;
        }

        /// <summary>
        /// Runs once, before the first use of any static member or the first construction of an
        /// instance. If any builder throws, for example on a duplicate key, the type fails to
        /// initialize and every later use of ConfigData throws TypeInitializationException.
        /// </summary>
        static ConfigData()
        {
            // Must come before every builder call, since each builder ends with classDataMap.Add
            // and would throw NullReferenceException on a null field. ConfigManager.classDataMap
            // must already hold a dictionary when this runs.
            classDataMap = ConfigManager.classDataMap;
            // The builders run in this listed order. Global and EquipSlotStrength each write their
            // own distinct table key and read nothing back from the map.
            Global();
            EquipSlotStrength();
            GroceryStore();
            SystemUnlock();
            Achieve();
            Instance();
            Question();
            Sign();
            Sevenday();
            Kejin();
            Task();
            Buff();
            EquipShow();
            Exterior();
            LvCnf();
            Synthesis();
            Lottery();
            GameTown();
            Monster();
            TujianShow();
            Magic();
            Item();
        }

        /// <summary>
        /// Builds the single-row Global table, with one settings object stored under key 1. Calling
        /// this again after the static constructor has run throws ArgumentException, because
        /// "Global" is already a key in the shared map.
        /// </summary>
        public static void Global()
        {
            // Capacity 1 matches the single row added below.
            Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(1);

            // The key passed to Add is repeated as Id, so a lookup by key 1 returns the row whose
            // Id is 1. Strings such as RefineNeed "55#5" (two parts) and LotterGoodNeed (four
            // parts) are stored unparsed, and nothing in this method splits them on '#'.
            // EquipSlotMaterial 431 is the same number that opens every Item string in the
            // EquipSlotStrength rows.
            dic.Add(
                1,
                new Global
                {
                    Id = 1,
                    Decompose = 55,
                    MoveSpeed = 400,
                    RefineNeed = @"55#5",
                    TouXiangId = 487,
                    ZhanDaoMapId = 16,
                    GongShaMId = 18,
                    EquipSlotMaterial = 431,
                    LotterGoodNeed = @"200000#1950000#200#1880",
                    LotterNeed = @"429#434",
                }
            );

            // Registers the table under the exact name "Global". Lookups must use the same
            // spelling, because a Dictionary with string keys compares them ordinally and
            // case-sensitively by default.
            classDataMap.Add("Global", dic);
        }

        /// <summary>
        /// Builds 50 strengthening rows, keyed 1 to 50, with each Id equal to its key. Each column
        /// follows a formula in the row number n, which lets a row be checked by hand. Item is
        /// "431#" followed by 5n, so row 1 has "431#5" and row 50 has "431#250". RewardAttribute
        /// starts with "3#" + n/2 (integer division) and "4#" + (n+1)/2, so row 3 gives "3#1" and
        /// "4#2".
        /// </summary>
        public static void EquipSlotStrength()
        {
            // Capacity 50 equals the number of rows added. Adding further rows would only make the
            // dictionary grow; it would not fail.
            Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(50);

            // Rows 1 to 6 carry only the two "3#" and "4#" reward entries. NeedGold doubles from
            // 5000 to 80000 across rows 1 to 5, and Attribute stays 1 for rows 1 to 3.
            dic.Add(
                1,
                new EquipSlotStrength
                {
                    Id = 1,
                    NeedGold = 5000,
                    Item = @"431#5",
                    Attribute = 1,
                    RewardAttribute = new List<string> { @"3#0", @"4#1" },
                }
            );

            dic.Add(
                2,
                new EquipSlotStrength
                {
                    Id = 2,
                    NeedGold = 10000,
                    Item = @"431#10",
                    Attribute = 1,
                    RewardAttribute = new List<string> { @"3#1", @"4#1" },
                }
            );

            dic.Add(
                3,
                new EquipSlotStrength
                {
                    Id = 3,
                    NeedGold = 20000,
                    Item = @"431#15",
                    Attribute = 1,
                    RewardAttribute = new List<string> { @"3#1", @"4#2" },
                }
            );

            dic.Add(
                4,
                new EquipSlotStrength
                {
                    Id = 4,
                    NeedGold = 40000,
                    Item = @"431#20",
                    Attribute = 2,
                    RewardAttribute = new List<string> { @"3#2", @"4#2" },
                }
            );

            dic.Add(
                5,
                new EquipSlotStrength
                {
                    Id = 5,
                    NeedGold = 80000,
                    Item = @"431#25",
                    Attribute = 2,
                    RewardAttribute = new List<string> { @"3#2", @"4#3" },
                }
            );

            // From row 5, NeedGold rises by 40000 per row for rows 6 to 8: 120000, 160000, 200000.
            dic.Add(
                6,
                new EquipSlotStrength
                {
                    Id = 6,
                    NeedGold = 120000,
                    Item = @"431#30",
                    Attribute = 2,
                    RewardAttribute = new List<string> { @"3#3", @"4#3" },
                }
            );

            // This is the first row with four reward entries. The "1#" and "2#" pair carries the
            // same value, 5(n−6), so it starts at 5 here and reaches 220 at row 50. Attribute
            // becomes 3 and holds for rows 7 to 9.
            dic.Add(
                7,
                new EquipSlotStrength
                {
                    Id = 7,
                    NeedGold = 160000,
                    Item = @"431#35",
                    Attribute = 3,
                    RewardAttribute = new List<string> { @"3#3", @"4#4", @"1#5", @"2#5" },
                }
            );

            dic.Add(
                8,
                new EquipSlotStrength
                {
                    Id = 8,
                    NeedGold = 200000,
                    Item = @"431#40",
                    Attribute = 3,
                    RewardAttribute = new List<string> { @"3#4", @"4#4", @"1#10", @"2#10" },
                }
            );

            // NeedGold jumps to 300000 here, then rises by 200000 per row to 500000 at row 10 and
            // 700000 at row 11.
            dic.Add(
                9,
                new EquipSlotStrength
                {
                    Id = 9,
                    NeedGold = 300000,
                    Item = @"431#45",
                    Attribute = 3,
                    RewardAttribute = new List<string> { @"3#4", @"4#5", @"1#15", @"2#15" },
                }
            );

            // Attribute now repeats in runs of two instead of three: 4 for rows 10 and 11, 5 for
            // rows 12 and 13, and so on up to 9 for rows 20 and 21.
            dic.Add(
                10,
                new EquipSlotStrength
                {
                    Id = 10,
                    NeedGold = 500000,
                    Item = @"431#50",
                    Attribute = 4,
                    RewardAttribute = new List<string> { @"3#5", @"4#5", @"1#20", @"2#20" },
                }
            );

            dic.Add(
                11,
                new EquipSlotStrength
                {
                    Id = 11,
                    NeedGold = 700000,
                    Item = @"431#55",
                    Attribute = 4,
                    RewardAttribute = new List<string> { @"3#5", @"4#6", @"1#25", @"2#25" },
                }
            );

            // NeedGold jumps to 1500000 at row 12. From row 13 it follows 2000000 + 500000·(n−13),
            // so row 20 is 5500000 and row 50 is 20500000.
            dic.Add(
                12,
                new EquipSlotStrength
                {
                    Id = 12,
                    NeedGold = 1500000,
                    Item = @"431#60",
                    Attribute = 5,
                    RewardAttribute = new List<string> { @"3#6", @"4#6", @"1#30", @"2#30" },
                }
            );

            dic.Add(
                13,
                new EquipSlotStrength
                {
                    Id = 13,
                    NeedGold = 2000000,
                    Item = @"431#65",
                    Attribute = 5,
                    RewardAttribute = new List<string> { @"3#6", @"4#7", @"1#35", @"2#35" },
                }
            );

            dic.Add(
                14,
                new EquipSlotStrength
                {
                    Id = 14,
                    NeedGold = 2500000,
                    Item = @"431#70",
                    Attribute = 6,
                    RewardAttribute = new List<string> { @"3#7", @"4#7", @"1#40", @"2#40" },
                }
            );

            dic.Add(
                15,
                new EquipSlotStrength
                {
                    Id = 15,
                    NeedGold = 3000000,
                    Item = @"431#75",
                    Attribute = 6,
                    RewardAttribute = new List<string> { @"3#7", @"4#8", @"1#45", @"2#45" },
                }
            );

            dic.Add(
                16,
                new EquipSlotStrength
                {
                    Id = 16,
                    NeedGold = 3500000,
                    Item = @"431#80",
                    Attribute = 7,
                    RewardAttribute = new List<string> { @"3#8", @"4#8", @"1#50", @"2#50" },
                }
            );

            dic.Add(
                17,
                new EquipSlotStrength
                {
                    Id = 17,
                    NeedGold = 4000000,
                    Item = @"431#85",
                    Attribute = 7,
                    RewardAttribute = new List<string> { @"3#8", @"4#9", @"1#55", @"2#55" },
                }
            );

            dic.Add(
                18,
                new EquipSlotStrength
                {
                    Id = 18,
                    NeedGold = 4500000,
                    Item = @"431#90",
                    Attribute = 8,
                    RewardAttribute = new List<string> { @"3#9", @"4#9", @"1#60", @"2#60" },
                }
            );

            dic.Add(
                19,
                new EquipSlotStrength
                {
                    Id = 19,
                    NeedGold = 5000000,
                    Item = @"431#95",
                    Attribute = 8,
                    RewardAttribute = new List<string> { @"3#9", @"4#10", @"1#65", @"2#65" },
                }
            );

            dic.Add(
                20,
                new EquipSlotStrength
                {
                    Id = 20,
                    NeedGold = 5500000,
                    Item = @"431#100",
                    Attribute = 9,
                    RewardAttribute = new List<string> { @"3#10", @"4#10", @"1#70", @"2#70" },
                }
            );

            dic.Add(
                21,
                new EquipSlotStrength
                {
                    Id = 21,
                    NeedGold = 6000000,
                    Item = @"431#105",
                    Attribute = 9,
                    RewardAttribute = new List<string> { @"3#10", @"4#11", @"1#75", @"2#75" },
                }
            );

            // From this row on, Attribute rises by one per row and equals n − 12, so row 22 gives
            // 10 and row 50 gives 38.
            dic.Add(
                22,
                new EquipSlotStrength
                {
                    Id = 22,
                    NeedGold = 6500000,
                    Item = @"431#110",
                    Attribute = 10,
                    RewardAttribute = new List<string> { @"3#11", @"4#11", @"1#80", @"2#80" },
                }
            );

            dic.Add(
                23,
                new EquipSlotStrength
                {
                    Id = 23,
                    NeedGold = 7000000,
                    Item = @"431#115",
                    Attribute = 11,
                    RewardAttribute = new List<string> { @"3#11", @"4#12", @"1#85", @"2#85" },
                }
            );

            dic.Add(
                24,
                new EquipSlotStrength
                {
                    Id = 24,
                    NeedGold = 7500000,
                    Item = @"431#120",
                    Attribute = 12,
                    RewardAttribute = new List<string> { @"3#12", @"4#12", @"1#90", @"2#90" },
                }
            );

            dic.Add(
                25,
                new EquipSlotStrength
                {
                    Id = 25,
                    NeedGold = 8000000,
                    Item = @"431#125",
                    Attribute = 13,
                    RewardAttribute = new List<string> { @"3#12", @"4#13", @"1#95", @"2#95" },
                }
            );

            // From this row on, the reward lists are only laid out over several lines. The entries
            // still follow the same formulas: "3#13", "4#13", "1#100", "2#100" for n = 26.
            dic.Add(
                26,
                new EquipSlotStrength
                {
                    Id = 26,
                    NeedGold = 8500000,
                    Item = @"431#130",
                    Attribute = 14,
                    RewardAttribute = new List<string>
                    {
                        @"3#13",
                        @"4#13",
                        @"1#100",
                        @"2#100",
                    },
                }
            );

            dic.Add(
                27,
                new EquipSlotStrength
                {
                    Id = 27,
                    NeedGold = 9000000,
                    Item = @"431#135",
                    Attribute = 15,
                    RewardAttribute = new List<string>
                    {
                        @"3#13",
                        @"4#14",
                        @"1#105",
                        @"2#105",
                    },
                }
            );

            dic.Add(
                28,
                new EquipSlotStrength
                {
                    Id = 28,
                    NeedGold = 9500000,
                    Item = @"431#140",
                    Attribute = 16,
                    RewardAttribute = new List<string>
                    {
                        @"3#14",
                        @"4#14",
                        @"1#110",
                        @"2#110",
                    },
                }
            );

            dic.Add(
                29,
                new EquipSlotStrength
                {
                    Id = 29,
                    NeedGold = 10000000,
                    Item = @"431#145",
                    Attribute = 17,
                    RewardAttribute = new List<string>
                    {
                        @"3#14",
                        @"4#15",
                        @"1#115",
                        @"2#115",
                    },
                }
            );

            dic.Add(
                30,
                new EquipSlotStrength
                {
                    Id = 30,
                    NeedGold = 10500000,
                    Item = @"431#150",
                    Attribute = 18,
                    RewardAttribute = new List<string>
                    {
                        @"3#15",
                        @"4#15",
                        @"1#120",
                        @"2#120",
                    },
                }
            );

            dic.Add(
                31,
                new EquipSlotStrength
                {
                    Id = 31,
                    NeedGold = 11000000,
                    Item = @"431#155",
                    Attribute = 19,
                    RewardAttribute = new List<string>
                    {
                        @"3#15",
                        @"4#16",
                        @"1#125",
                        @"2#125",
                    },
                }
            );

            dic.Add(
                32,
                new EquipSlotStrength
                {
                    Id = 32,
                    NeedGold = 11500000,
                    Item = @"431#160",
                    Attribute = 20,
                    RewardAttribute = new List<string>
                    {
                        @"3#16",
                        @"4#16",
                        @"1#130",
                        @"2#130",
                    },
                }
            );

            dic.Add(
                33,
                new EquipSlotStrength
                {
                    Id = 33,
                    NeedGold = 12000000,
                    Item = @"431#165",
                    Attribute = 21,
                    RewardAttribute = new List<string>
                    {
                        @"3#16",
                        @"4#17",
                        @"1#135",
                        @"2#135",
                    },
                }
            );

            dic.Add(
                34,
                new EquipSlotStrength
                {
                    Id = 34,
                    NeedGold = 12500000,
                    Item = @"431#170",
                    Attribute = 22,
                    RewardAttribute = new List<string>
                    {
                        @"3#17",
                        @"4#17",
                        @"1#140",
                        @"2#140",
                    },
                }
            );

            dic.Add(
                35,
                new EquipSlotStrength
                {
                    Id = 35,
                    NeedGold = 13000000,
                    Item = @"431#175",
                    Attribute = 23,
                    RewardAttribute = new List<string>
                    {
                        @"3#17",
                        @"4#18",
                        @"1#145",
                        @"2#145",
                    },
                }
            );

            dic.Add(
                36,
                new EquipSlotStrength
                {
                    Id = 36,
                    NeedGold = 13500000,
                    Item = @"431#180",
                    Attribute = 24,
                    RewardAttribute = new List<string>
                    {
                        @"3#18",
                        @"4#18",
                        @"1#150",
                        @"2#150",
                    },
                }
            );

            dic.Add(
                37,
                new EquipSlotStrength
                {
                    Id = 37,
                    NeedGold = 14000000,
                    Item = @"431#185",
                    Attribute = 25,
                    RewardAttribute = new List<string>
                    {
                        @"3#18",
                        @"4#19",
                        @"1#155",
                        @"2#155",
                    },
                }
            );

            dic.Add(
                38,
                new EquipSlotStrength
                {
                    Id = 38,
                    NeedGold = 14500000,
                    Item = @"431#190",
                    Attribute = 26,
                    RewardAttribute = new List<string>
                    {
                        @"3#19",
                        @"4#19",
                        @"1#160",
                        @"2#160",
                    },
                }
            );

            dic.Add(
                39,
                new EquipSlotStrength
                {
                    Id = 39,
                    NeedGold = 15000000,
                    Item = @"431#195",
                    Attribute = 27,
                    RewardAttribute = new List<string>
                    {
                        @"3#19",
                        @"4#20",
                        @"1#165",
                        @"2#165",
                    },
                }
            );

            dic.Add(
                40,
                new EquipSlotStrength
                {
                    Id = 40,
                    NeedGold = 15500000,
                    Item = @"431#200",
                    Attribute = 28,
                    RewardAttribute = new List<string>
                    {
                        @"3#20",
                        @"4#20",
                        @"1#170",
                        @"2#170",
                    },
                }
            );

            dic.Add(
                41,
                new EquipSlotStrength
                {
                    Id = 41,
                    NeedGold = 16000000,
                    Item = @"431#205",
                    Attribute = 29,
                    RewardAttribute = new List<string>
                    {
                        @"3#20",
                        @"4#21",
                        @"1#175",
                        @"2#175",
                    },
                }
            );

            dic.Add(
                42,
                new EquipSlotStrength
                {
                    Id = 42,
                    NeedGold = 16500000,
                    Item = @"431#210",
                    Attribute = 30,
                    RewardAttribute = new List<string>
                    {
                        @"3#21",
                        @"4#21",
                        @"1#180",
                        @"2#180",
                    },
                }
            );

            dic.Add(
                43,
                new EquipSlotStrength
                {
                    Id = 43,
                    NeedGold = 17000000,
                    Item = @"431#215",
                    Attribute = 31,
                    RewardAttribute = new List<string>
                    {
                        @"3#21",
                        @"4#22",
                        @"1#185",
                        @"2#185",
                    },
                }
            );

            dic.Add(
                44,
                new EquipSlotStrength
                {
                    Id = 44,
                    NeedGold = 17500000,
                    Item = @"431#220",
                    Attribute = 32,
                    RewardAttribute = new List<string>
                    {
                        @"3#22",
                        @"4#22",
                        @"1#190",
                        @"2#190",
                    },
                }
            );

            dic.Add(
                45,
                new EquipSlotStrength
                {
                    Id = 45,
                    NeedGold = 18000000,
                    Item = @"431#225",
                    Attribute = 33,
                    RewardAttribute = new List<string>
                    {
                        @"3#22",
                        @"4#23",
                        @"1#195",
                        @"2#195",
                    },
                }
            );

            dic.Add(
                46,
                new EquipSlotStrength
                {
                    Id = 46,
                    NeedGold = 18500000,
                    Item = @"431#230",
                    Attribute = 34,
                    RewardAttribute = new List<string>
                    {
                        @"3#23",
                        @"4#23",
                        @"1#200",
                        @"2#200",
                    },
                }
            );

            dic.Add(
                47,
                new EquipSlotStrength
                {
                    Id = 47,
                    NeedGold = 19000000,
                    Item = @"431#235",
                    Attribute = 35,
                    RewardAttribute = new List<string>
                    {
                        @"3#23",
                        @"4#24",
                        @"1#205",
                        @"2#205",
                    },
                }
            );

            dic.Add(
                48,
                new EquipSlotStrength
                {
                    Id = 48,
                    NeedGold = 19500000,
                    Item = @"431#240",
                    Attribute = 36,
                    RewardAttribute = new List<string>
                    {
                        @"3#24",
                        @"4#24",
                        @"1#210",
                        @"2#210",
                    },
                }
            );

            dic.Add(
                49,
                new EquipSlotStrength
                {
                    Id = 49,
                    NeedGold = 20000000,
                    Item = @"431#245",
                    Attribute = 37,
                    RewardAttribute = new List<string>
                    {
                        @"3#24",
                        @"4#25",
                        @"1#215",
                        @"2#215",
                    },
                }
            );

            // This is the highest key and the last row: 20500000 gold, "431#250", Attribute 38,
            // and rewards "3#25", "4#25", "1#220", "2#220". A TryGetValue for key 51 in this table
            // finds nothing.
            dic.Add(
                50,
                new EquipSlotStrength
                {
                    Id = 50,
                    NeedGold = 20500000,
                    Item = @"431#250",
                    Attribute = 38,
                    RewardAttribute = new List<string>
                    {
                        @"3#25",
                        @"4#25",
                        @"1#220",
                        @"2#220",
                    },
                }
            );

            // Registers the table under "EquipSlotStrength". As with Global, a second call throws
            // ArgumentException on the duplicate table name, and the row dictionary just built is
            // never stored.
            classDataMap.Add("EquipSlotStrength", dic);
        }
    }
}
