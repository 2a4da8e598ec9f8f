/*
 * Builds two fixed config tables, Sign with 28 rows and Sevenday with 7. Each one is a Dictionary
 * from integer Id to ConfigBase, filled with literal rows and then registered in classDataMap
 * under its type name. Each method creates a new table on every call, so a second call adds
 * another table under the same key.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
    /// <summary>
    /// Every dictionary key equals that row's Id, so looking a row up by key or by Id gives the
    /// same result. Reward is kept as the raw text written here and is not split or checked.
    /// </summary>
    public static void Sign()
    {
        // The capacity of 28 equals the number of rows added below, so the table never resizes
        // while it fills. A repeated key in these Add calls would throw ArgumentException.
        System.Collections.Generic.Dictionary<int, ConfigBase> classData = new System.Collections.Generic.Dictionary<int, ConfigBase >(28);
        classData.Add(1, new Sign{Id = 1,Reward = "107#2",});
        classData.Add(2, new Sign{Id = 2,Reward = "75#22",});
        classData.Add(3, new Sign{Id = 3,Reward = "55#10",});
        classData.Add(4, new Sign{Id = 4,Reward = "431#10",});
        classData.Add(5, new Sign{Id = 5,Reward = "2#100",});
        classData.Add(6, new Sign{Id = 6,Reward = "430#10",});
        classData.Add(7, new Sign{Id = 7,Reward = "1#200000",});
        classData.Add(8, new Sign{Id = 8,Reward = "429#20",});
        classData.Add(9, new Sign{Id = 9,Reward = "75#15",});
        classData.Add(10, new Sign{Id = 10,Reward = "107#4",});
        classData.Add(11, new Sign{Id = 11,Reward = "434#9",});
        classData.Add(12, new Sign{Id = 12,Reward = "431#15",});
        classData.Add(13, new Sign{Id = 13,Reward = "429#30",});
        classData.Add(14, new Sign{Id = 14,Reward = "430#15",});
        classData.Add(15, new Sign{Id = 15,Reward = "107#6",});
        classData.Add(16, new Sign{Id = 16,Reward = "44#2",});
        classData.Add(17, new Sign{Id = 17,Reward = "429#20",});
        classData.Add(18, new Sign{Id = 18,Reward = "434#9",});
        classData.Add(19, new Sign{Id = 19,Reward = "431#20",});
        classData.Add(20, new Sign{Id = 20,Reward = "2#300",});
        classData.Add(21, new Sign{Id = 21,Reward = "430#20",});
        classData.Add(22, new Sign{Id = 22,Reward = "44#2",});
        classData.Add(23, new Sign{Id = 23,Reward = "75#20",});
        classData.Add(24, new Sign{Id = 24,Reward = "107#5",});
        classData.Add(25, new Sign{Id = 25,Reward = "55#20",});
        classData.Add(26, new Sign{Id = 26,Reward = "431#25",});
        classData.Add(27, new Sign{Id = 27,Reward = "430#25",});
        classData.Add(28, new Sign{Id = 28,Reward = "2#500",});
        // The table is registered only after all of its rows are added, so classDataMap never
        // receives a partly filled Sign table from this method.
        classDataMap.Add("Sign", classData);
    }

    public static void Sevenday()
    {
        // This follows the same pattern as Sign: the capacity of 7 equals the row count, and keys
        // 1 to 7 match each Id.
        System.Collections.Generic.Dictionary<int, ConfigBase> classData = new System.Collections.Generic.Dictionary<int, ConfigBase >(7);
        classData.Add(1, new Sevenday{Id = 1,Reward = "432#2",});
        classData.Add(2, new Sevenday{Id = 2,Reward = "108#1",});
        classData.Add(3, new Sevenday{Id = 3,Reward = "431#20",});
        classData.Add(4, new Sevenday{Id = 4,Reward = "105#1",});
        classData.Add(5, new Sevenday{Id = 5,Reward = "430#20",});
        classData.Add(6, new Sevenday{Id = 6,Reward = "44#2",});
        classData.Add(7, new Sevenday{Id = 7,Reward = "434#20",});
        // This registers the completed Sevenday table under its type name, again after all seven
        // rows are in place.
        classDataMap.Add("Sevenday", classData);
    }
}
}
