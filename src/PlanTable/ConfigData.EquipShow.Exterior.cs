/*
 * Builds two lookup tables of fixed configuration records and registers each one in the shared
 * classDataMap under a type name. EquipShow and Exterior each create a Dictionary<int, ConfigBase>
 * and fill it with object initializers in which the dictionary key repeats the record's Id. Each
 * method hands its table to classDataMap only after the last record is added. The two methods
 * share no state except classDataMap and can run in either order. Reward, requirement and
 * attribute values stay as strings in the form number#number, and nothing here parses or checks
 * them.
 */
using System.Collections.Generic;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// Fills the EquipShow table with 30 records keyed 1 to 30. Each record holds a Reward
        /// list, a Reward0 list, a LevelNeed threshold and an EquipNeeds list of ids stored as
        /// strings. Dictionary.Add throws ArgumentException on a repeated key. Adding a record with
        /// a key already used here would therefore stop the method before classDataMap.Add runs,
        /// and the table would not be registered.
        /// </summary>
        public static void EquipShow()
        {
            // The initial capacity of 30 equals the number of records added below, so the
            // dictionary does not grow while it is filled. Adding more records still works; the
            // dictionary just resizes.
            var dictionary = new Dictionary<int, ConfigBase>(30);
            // The key passed to Add and the Id set inside the record are written separately, and
            // they match in every entry. A lookup by key and a record's own Id only agree while
            // both are changed together. Every Reward list in this table holds one string starting
            // with "1#", while Reward0 holds one to three strings.
            dictionary.Add(1, new EquipShow
            {
                Id = 1,
                Reward = new List<string>
                {
                    "1#10000"
                },
                Reward0 = new List<string>
                {
                    "4#1"
                },
                LevelNeed = 1,
                EquipNeeds = new List<string>
                {
                    "115",
                    "116",
                    "117",
                    "118",
                    "119"
                }
            });
            // Entries 1 to 7 take their EquipNeeds ids from one unbroken run, 115 to 168, with no
            // id shared between entries. Entry 1 takes 115–119, this entry 120–126 and entry 3
            // 127–133. The list lengths differ (5, 7, 7, 9, 9, 9, 8), so code reading EquipNeeds
            // must not assume a fixed count.
            dictionary.Add(2, new EquipShow
            {
                Id = 2,
                Reward = new List<string>
                {
                    "1#20000"
                },
                Reward0 = new List<string>
                {
                    "3#1"
                },
                LevelNeed = 5,
                EquipNeeds = new List<string>
                {
                    "120",
                    "121",
                    "122",
                    "123",
                    "124",
                    "125",
                    "126"
                }
            });
            // Entries 2 and 3 both have LevelNeed 5, so a threshold is not unique to one entry and
            // selecting by level can match more than one record.
            dictionary.Add(3, new EquipShow
            {
                Id = 3,
                Reward = new List<string>
                {
                    "1#30000"
                },
                Reward0 = new List<string>
                {
                    "6#1"
                },
                LevelNeed = 5,
                EquipNeeds = new List<string>
                {
                    "127",
                    "128",
                    "129",
                    "130",
                    "131",
                    "132",
                    "133"
                }
            });
            // EquipNeeds holds ids as strings such as "134", not as integers, so comparing them
            // against numeric ids needs a conversion by whoever reads the list.
            dictionary.Add(4, new EquipShow
            {
                Id = 4,
                Reward = new List<string>
                {
                    "1#40000"
                },
                Reward0 = new List<string>
                {
                    "5#1"
                },
                LevelNeed = 10,
                EquipNeeds = new List<string>
                {
                    "134",
                    "135",
                    "136",
                    "137",
                    "138",
                    "139",
                    "140",
                    "141",
                    "142"
                }
            });
            // This Reward0 string starts with "1#", the same first part every Reward string uses.
            // Here Reward is "1#50000" and Reward0 is "1#30", held in two separate lists that this
            // code never merges.
            dictionary.Add(5, new EquipShow
            {
                Id = 5,
                Reward = new List<string>
                {
                    "1#50000"
                },
                Reward0 = new List<string>
                {
                    "1#30"
                },
                LevelNeed = 15,
                EquipNeeds = new List<string>
                {
                    "143",
                    "144",
                    "145",
                    "146",
                    "147",
                    "148",
                    "149",
                    "150",
                    "151"
                }
            });
            // Reward rises through entries 1 to 7 as 10000, 20000, 30000, 40000, 50000, then 70000
            // here and 100000 for entry 7.
            dictionary.Add(6, new EquipShow
            {
                Id = 6,
                Reward = new List<string>
                {
                    "1#70000"
                },
                Reward0 = new List<string>
                {
                    "2#30"
                },
                LevelNeed = 18,
                EquipNeeds = new List<string>
                {
                    "152",
                    "153",
                    "154",
                    "155",
                    "156",
                    "157",
                    "158",
                    "159",
                    "160"
                }
            });
            // This entry closes the 115–168 run with the eight ids 161–168.
            dictionary.Add(7, new EquipShow
            {
                Id = 7,
                Reward = new List<string>
                {
                    "1#100000"
                },
                Reward0 = new List<string>
                {
                    "4#2"
                },
                LevelNeed = 20,
                EquipNeeds = new List<string>
                {
                    "161",
                    "162",
                    "163",
                    "164",
                    "165",
                    "166",
                    "167",
                    "168"
                }
            });
            // Entries 8, 15, 16 and 17 interleave the run 349 to 380 with a stride of 4. This
            // entry takes 349, 353, … 377, and entries 15, 16 and 17 start at 350, 351 and 352.
            // Each id in the run therefore appears in exactly one of the four lists.
            dictionary.Add(8, new EquipShow
            {
                Id = 8,
                Reward = new List<string>
                {
                    "1#150000"
                },
                Reward0 = new List<string>
                {
                    "1#40"
                },
                LevelNeed = 25,
                EquipNeeds = new List<string>
                {
                    "349",
                    "353",
                    "357",
                    "361",
                    "365",
                    "369",
                    "373",
                    "377"
                }
            });
            // Entries 9 and 18 to 22 interleave the run 381 to 428 with a stride of 6. This entry
            // takes 381, 387, … 423, and each of the next five entries starts one higher, ending
            // with entry 22 at 386 … 428. Together the six lists cover every id in the run once.
            dictionary.Add(9, new EquipShow
            {
                Id = 9,
                Reward = new List<string>
                {
                    "1#200000"
                },
                Reward0 = new List<string>
                {
                    "1#50"
                },
                LevelNeed = 35,
                EquipNeeds = new List<string>
                {
                    "381",
                    "387",
                    "393",
                    "399",
                    "405",
                    "411",
                    "417",
                    "423"
                }
            });
            // Ids are not ordered by LevelNeed: this entry needs level 10 while entry 9 before it
            // needs 35, so walking the table in key order does not give rising thresholds. Entries
            // 10 to 14 take the consecutive run 77 to 101 in blocks of five, and each of their
            // Reward0 lists holds three strings.
            dictionary.Add(10, new EquipShow
            {
                Id = 10,
                Reward = new List<string>
                {
                    "1#10000"
                },
                Reward0 = new List<string>
                {
                    "14#1",
                    "3#1",
                    "4#1"
                },
                LevelNeed = 10,
                EquipNeeds = new List<string>
                {
                    "77",
                    "78",
                    "79",
                    "80",
                    "81"
                }
            });
            // Entries 10 to 14 move in step. LevelNeed rises by 5 and Reward by 10000. Every
            // Reward0 second part rises by 1, here from "14#1" to "14#2", and likewise for the
            // "3#" and "4#" strings.
            dictionary.Add(11, new EquipShow
            {
                Id = 11,
                Reward = new List<string>
                {
                    "1#20000"
                },
                Reward0 = new List<string>
                {
                    "14#2",
                    "3#2",
                    "4#2"
                },
                LevelNeed = 15,
                EquipNeeds = new List<string>
                {
                    "82",
                    "83",
                    "84",
                    "85",
                    "86"
                }
            });
            // This entry continues the same pattern one step further: LevelNeed 20, Reward 30000,
            // Reward0 second parts all 3, and EquipNeeds 87–91.
            dictionary.Add(12, new EquipShow
            {
                Id = 12,
                Reward = new List<string>
                {
                    "1#30000"
                },
                Reward0 = new List<string>
                {
                    "14#3",
                    "3#3",
                    "4#3"
                },
                LevelNeed = 20,
                EquipNeeds = new List<string>
                {
                    "87",
                    "88",
                    "89",
                    "90",
                    "91"
                }
            });
            // Entry 13 reaches LevelNeed 25, with Reward0 second parts of 4 and EquipNeeds 92–96.
            dictionary.Add(13, new EquipShow
            {
                Id = 13,
                Reward = new List<string>
                {
                    "1#40000"
                },
                Reward0 = new List<string>
                {
                    "14#4",
                    "3#4",
                    "4#4"
                },
                LevelNeed = 25,
                EquipNeeds = new List<string>
                {
                    "92",
                    "93",
                    "94",
                    "95",
                    "96"
                }
            });
            // This entry ends the 10–14 group at LevelNeed 30, which is higher than the 28 of
            // entry 15 that follows.
            dictionary.Add(14, new EquipShow
            {
                Id = 14,
                Reward = new List<string>
                {
                    "1#50000"
                },
                Reward0 = new List<string>
                {
                    "14#5",
                    "3#5",
                    "4#5"
                },
                LevelNeed = 30,
                EquipNeeds = new List<string>
                {
                    "97",
                    "98",
                    "99",
                    "100",
                    "101"
                }
            });
            // This entry is the second list of the stride-4 run, covering 350 to 378. Its
            // LevelNeed of 28 sits between entry 8 (25) and entry 16 (32).
            dictionary.Add(15, new EquipShow
            {
                Id = 15,
                Reward = new List<string>
                {
                    "1#100000"
                },
                Reward0 = new List<string>
                {
                    "1#70"
                },
                LevelNeed = 28,
                EquipNeeds = new List<string>
                {
                    "350",
                    "354",
                    "358",
                    "362",
                    "366",
                    "370",
                    "374",
                    "378"
                }
            });
            // Reward0 can hold two strings with different first parts, as here with 5 and 6.
            dictionary.Add(16, new EquipShow
            {
                Id = 16,
                Reward = new List<string>
                {
                    "1#200000"
                },
                Reward0 = new List<string>
                {
                    "5#2",
                    "6#2"
                },
                LevelNeed = 32,
                EquipNeeds = new List<string>
                {
                    "351",
                    "355",
                    "359",
                    "363",
                    "367",
                    "371",
                    "375",
                    "379"
                }
            });
            // This entry completes the stride-4 run at 352 … 380. Together with entries 8, 15 and
            // 16, no id from 349 to 380 is missing or repeated.
            dictionary.Add(17, new EquipShow
            {
                Id = 17,
                Reward = new List<string>
                {
                    "1#300000"
                },
                Reward0 = new List<string>
                {
                    "3#2",
                    "4#2"
                },
                LevelNeed = 35,
                EquipNeeds = new List<string>
                {
                    "352",
                    "356",
                    "360",
                    "364",
                    "368",
                    "372",
                    "376",
                    "380"
                }
            });
            // This entry is the second list of the stride-6 run, starting at 382. From here
            // through entry 22, LevelNeed climbs by one per entry, from 36 to 40.
            dictionary.Add(18, new EquipShow
            {
                Id = 18,
                Reward = new List<string>
                {
                    "1#200000"
                },
                Reward0 = new List<string>
                {
                    "4#3"
                },
                LevelNeed = 36,
                EquipNeeds = new List<string>
                {
                    "382",
                    "388",
                    "394",
                    "400",
                    "406",
                    "412",
                    "418",
                    "424"
                }
            });
            // The Reward0 string "1#30" here is the same as entry 5's, so reward strings are
            // shared between records and cannot identify an entry.
            dictionary.Add(19, new EquipShow
            {
                Id = 19,
                Reward = new List<string>
                {
                    "1#250000"
                },
                Reward0 = new List<string>
                {
                    "1#30"
                },
                LevelNeed = 37,
                EquipNeeds = new List<string>
                {
                    "383",
                    "389",
                    "395",
                    "401",
                    "407",
                    "413",
                    "419",
                    "425"
                }
            });
            // This entry is the fourth of the six lists in the stride-6 run, starting at 384.
            dictionary.Add(20, new EquipShow
            {
                Id = 20,
                Reward = new List<string>
                {
                    "1#300000"
                },
                Reward0 = new List<string>
                {
                    "14#3",
                    "4#3"
                },
                LevelNeed = 38,
                EquipNeeds = new List<string>
                {
                    "384",
                    "390",
                    "396",
                    "402",
                    "408",
                    "414",
                    "420",
                    "426"
                }
            });
            // This entry is the fifth list, starting at 385. Its Reward0 puts first part 8 before
            // 5, so Reward0 lists are not sorted by first part.
            dictionary.Add(21, new EquipShow
            {
                Id = 21,
                Reward = new List<string>
                {
                    "1#400000"
                },
                Reward0 = new List<string>
                {
                    "8#2",
                    "5#3"
                },
                LevelNeed = 39,
                EquipNeeds = new List<string>
                {
                    "385",
                    "391",
                    "397",
                    "403",
                    "409",
                    "415",
                    "421",
                    "427"
                }
            });
            // Entry 22 ends the stride-6 run at 428. It shares LevelNeed 40 with entry 23, which
            // draws on a different set of ids.
            dictionary.Add(22, new EquipShow
            {
                Id = 22,
                Reward = new List<string>
                {
                    "1#500000"
                },
                Reward0 = new List<string>
                {
                    "1#80",
                    "2#80"
                },
                LevelNeed = 40,
                EquipNeeds = new List<string>
                {
                    "386",
                    "392",
                    "398",
                    "404",
                    "410",
                    "416",
                    "422",
                    "428"
                }
            });
            // Entries 23 to 30 each take nine ids, with gaps of 18 or 19 between neighbours, for
            // example 185, 203, 221, then 240 after a gap of 19. Each following entry adds 1 to
            // every id of the one before, so entry 24 starts at 186 and entry 30 at 192. The eight
            // lists never share an id.
            dictionary.Add(23, new EquipShow
            {
                Id = 23,
                Reward = new List<string>
                {
                    "1#500000"
                },
                Reward0 = new List<string>
                {
                    "1#100",
                    "2#100"
                },
                LevelNeed = 40,
                EquipNeeds = new List<string>
                {
                    "185",
                    "203",
                    "221",
                    "240",
                    "259",
                    "277",
                    "295",
                    "313",
                    "331"
                }
            });
            // From entry 23 to entry 30, Reward rises from 500000 to 2500000 while LevelNeed rises
            // by one per entry, from 40 to 47.
            dictionary.Add(24, new EquipShow
            {
                Id = 24,
                Reward = new List<string>
                {
                    "1#600000"
                },
                Reward0 = new List<string>
                {
                    "3#4",
                    "4#4"
                },
                LevelNeed = 41,
                EquipNeeds = new List<string>
                {
                    "186",
                    "204",
                    "222",
                    "241",
                    "260",
                    "278",
                    "296",
                    "314",
                    "332"
                }
            });
            // This Reward0 repeats entry 22's strings "1#80" and "2#80".
            dictionary.Add(25, new EquipShow
            {
                Id = 25,
                Reward = new List<string>
                {
                    "1#700000"
                },
                Reward0 = new List<string>
                {
                    "1#80",
                    "2#80"
                },
                LevelNeed = 42,
                EquipNeeds = new List<string>
                {
                    "187",
                    "205",
                    "223",
                    "242",
                    "261",
                    "279",
                    "297",
                    "315",
                    "333"
                }
            });
            dictionary.Add(26, new EquipShow
            {
                Id = 26,
                Reward = new List<string>
                {
                    "1#800000"
                },
                Reward0 = new List<string>
                {
                    "1#100",
                    "2#100"
                },
                LevelNeed = 43,
                EquipNeeds = new List<string>
                {
                    "188",
                    "206",
                    "224",
                    "243",
                    "262",
                    "280",
                    "298",
                    "316",
                    "334"
                }
            });
            // Reward values stay as text here. The largest, 2500000 at entry 30, fits in a 32-bit
            // int if a reader parses it as one.
            dictionary.Add(27, new EquipShow
            {
                Id = 27,
                Reward = new List<string>
                {
                    "1#1000000"
                },
                Reward0 = new List<string>
                {
                    "1#120",
                    "2#120"
                },
                LevelNeed = 44,
                EquipNeeds = new List<string>
                {
                    "189",
                    "207",
                    "225",
                    "244",
                    "263",
                    "281",
                    "299",
                    "317",
                    "335"
                }
            });
            dictionary.Add(28, new EquipShow
            {
                Id = 28,
                Reward = new List<string>
                {
                    "1#1500000"
                },
                Reward0 = new List<string>
                {
                    "3#10",
                    "4#10"
                },
                LevelNeed = 45,
                EquipNeeds = new List<string>
                {
                    "190",
                    "208",
                    "226",
                    "245",
                    "264",
                    "282",
                    "300",
                    "318",
                    "336"
                }
            });
            // This Reward0 uses first parts 9 and 10, which no earlier entry in this table uses.
            dictionary.Add(29, new EquipShow
            {
                Id = 29,
                Reward = new List<string>
                {
                    "1#2000000"
                },
                Reward0 = new List<string>
                {
                    "9#3",
                    "10#5"
                },
                LevelNeed = 46,
                EquipNeeds = new List<string>
                {
                    "191",
                    "209",
                    "227",
                    "246",
                    "265",
                    "283",
                    "301",
                    "319",
                    "337"
                }
            });
            // This is the final record; key 30 fills the last of the 30 slots reserved by the
            // capacity.
            dictionary.Add(30, new EquipShow
            {
                Id = 30,
                Reward = new List<string>
                {
                    "1#2500000"
                },
                Reward0 = new List<string>
                {
                    "7#2",
                    "8#2"
                },
                LevelNeed = 47,
                EquipNeeds = new List<string>
                {
                    "192",
                    "210",
                    "228",
                    "247",
                    "266",
                    "284",
                    "302",
                    "320",
                    "338"
                }
            });
            // Registration happens only after all records are added, under the name "EquipShow".
            // Calling this method again builds a new table and repeats this Add with the same
            // name.
            classDataMap.Add("EquipShow", dictionary);
        }

        /// <summary>
        /// Fills the Exterior table with 47 records, each holding a Type1 group number, a Name, an
        /// Effects string and an Attribute1 list of three strings. Keys are not contiguous; they
        /// come in blocks by group: 1–20 for Type1 1, 100–108 for Type1 2, 200–212 for Type1 4, and
        /// 302–306 for Type1 3. Code must therefore look records up by key or test ContainsKey,
        /// rather than index from 1 to Count.
        /// </summary>
        public static void Exterior()
        {
            // A capacity of 47 matches the record count across the four key blocks: 20 + 9 + 13 +
            // 5 = 47.
            var dictionary = new Dictionary<int, ConfigBase>(47);
            // As in EquipShow, each Add key repeats the record's Id. Attribute1 holds
            // number#number strings that are not parsed here. In Type1 1 records the first two
            // strings start with "1#" and "2#" and usually share a second part, for example 120
            // and 120 here.
            dictionary.Add(1, new Exterior
            {
                Id = 1,
                Type1 = 1,
                Name = "弱鸡青铜",
                Effects = "p1",
                Attribute1 = new List<string>
                {
                    "1#120",
                    "2#120",
                    "10#2"
                }
            });
            dictionary.Add(2, new Exterior
            {
                Id = 2,
                Type1 = 1,
                Name = "菜鸟白银",
                Effects = "p2",
                Attribute1 = new List<string>
                {
                    "1#140",
                    "2#140",
                    "4#2"
                }
            });
            dictionary.Add(3, new Exterior
            {
                Id = 3,
                Type1 = 1,
                Name = "狗呆黄金",
                Effects = "p3",
                Attribute1 = new List<string>
                {
                    "1#160",
                    "2#160",
                    "6#3"
                }
            });
            dictionary.Add(4, new Exterior
            {
                Id = 4,
                Type1 = 1,
                Name = "至尊荣耀",
                Effects = "p4",
                Attribute1 = new List<string>
                {
                    "1#180",
                    "2#180",
                    "3#5"
                }
            });
            dictionary.Add(5, new Exterior
            {
                Id = 5,
                Type1 = 1,
                Name = "万剑齐发",
                Effects = "p5",
                Attribute1 = new List<string>
                {
                    "1#150",
                    "2#150",
                    "7#3"
                }
            });
            // Key 6 has the same Attribute1 strings as key 5, so attribute lists are not unique
            // across records.
            dictionary.Add(6, new Exterior
            {
                Id = 6,
                Type1 = 1,
                Name = "死神永夜",
                Effects = "p6",
                Attribute1 = new List<string>
                {
                    "1#150",
                    "2#150",
                    "7#3"
                }
            });
            dictionary.Add(7, new Exterior
            {
                Id = 7,
                Type1 = 1,
                Name = "有钱豪横",
                Effects = "p7",
                Attribute1 = new List<string>
                {
                    "1#150",
                    "2#150",
                    "14#3"
                }
            });
            dictionary.Add(8, new Exterior
            {
                Id = 8,
                Type1 = 1,
                Name = "膨胀了",
                Effects = "p8",
                Attribute1 = new List<string>
                {
                    "1#150",
                    "2#150",
                    "8#3"
                }
            });
            dictionary.Add(9, new Exterior
            {
                Id = 9,
                Type1 = 1,
                Name = "丝瓜蛋汤",
                Effects = "p9",
                Attribute1 = new List<string>
                {
                    "1#160",
                    "2#160",
                    "3#5"
                }
            });
            dictionary.Add(10, new Exterior
            {
                Id = 10,
                Type1 = 1,
                Name = "翻白肚装死",
                Effects = "p10",
                Attribute1 = new List<string>
                {
                    "1#150",
                    "2#150",
                    "5#8"
                }
            });
            dictionary.Add(11, new Exterior
            {
                Id = 11,
                Type1 = 1,
                Name = "鸡儿夹蛋",
                Effects = "p11",
                Attribute1 = new List<string>
                {
                    "1#200",
                    "2#200",
                    "14#3"
                }
            });
            // This record does not pair its first two attributes equally: the "1#" string has 200
            // but the "2#" string has 100.
            dictionary.Add(12, new Exterior
            {
                Id = 12,
                Type1 = 1,
                Name = "石墓杀猪王",
                Effects = "p12",
                Attribute1 = new List<string>
                {
                    "1#200",
                    "2#100",
                    "14#3"
                }
            });
            dictionary.Add(13, new Exterior
            {
                Id = 13,
                Type1 = 1,
                Name = "TAP资深玩家",
                Effects = "p13",
                Attribute1 = new List<string>
                {
                    "1#100",
                    "2#100",
                    "14#3"
                }
            });
            dictionary.Add(14, new Exterior
            {
                Id = 14,
                Type1 = 1,
                Name = "激战到底",
                Effects = "p14",
                Attribute1 = new List<string>
                {
                    "1#200",
                    "2#200",
                    "7#3"
                }
            });
            dictionary.Add(15, new Exterior
            {
                Id = 15,
                Type1 = 1,
                Name = "用爱发电",
                Effects = "p15",
                Attribute1 = new List<string>
                {
                    "1#160",
                    "2#160",
                    "14#3"
                }
            });
            // Name is not unique: this entry and key 201 use the same Name string, so only the key
            // tells them apart.
            dictionary.Add(16, new Exterior
            {
                Id = 16,
                Type1 = 1,
                Name = "沙城城主",
                Effects = "p16",
                Attribute1 = new List<string>
                {
                    "1#200",
                    "2#200",
                    "8#3"
                }
            });
            dictionary.Add(17, new Exterior
            {
                Id = 17,
                Type1 = 1,
                Name = "仗剑天涯",
                Effects = "P17",
                Attribute1 = new List<string>
                {
                    "1#160",
                    "2#160",
                    "3#5"
                }
            });
            dictionary.Add(18, new Exterior
            {
                Id = 18,
                Type1 = 1,
                Name = "叶知秋",
                Effects = "p18",
                Attribute1 = new List<string>
                {
                    "1#160",
                    "2#160",
                    "3#5"
                }
            });
            dictionary.Add(19, new Exterior
            {
                Id = 19,
                Type1 = 1,
                Name = "胖道士",
                Effects = "p19",
                Attribute1 = new List<string>
                {
                    "1#160",
                    "2#160",
                    "3#5"
                }
            });
            dictionary.Add(20, new Exterior
            {
                Id = 20,
                Type1 = 1,
                Name = "光头强",
                Effects = "p20",
                Attribute1 = new List<string>
                {
                    "1#160",
                    "2#160",
                    "3#5"
                }
            });
            // The Type1 2 block uses keys 100–108. Its Attribute1 lists start with "5#" and "6#"
            // instead of "1#" and "2#", and its Effects values are text labels rather than the
            // p-numbers of the first block.
            dictionary.Add(100, new Exterior
            {
                Id = 100,
                Type1 = 2,
                Name = "紫晶气旋",
                Effects = "特效1",
                Attribute1 = new List<string>
                {
                    "5#3",
                    "6#5",
                    "3#5"
                }
            });
            dictionary.Add(101, new Exterior
            {
                Id = 101,
                Type1 = 2,
                Name = "狂暴气旋",
                Effects = "特效2",
                Attribute1 = new List<string>
                {
                    "5#5",
                    "6#7",
                    "4#7"
                }
            });
            dictionary.Add(102, new Exterior
            {
                Id = 102,
                Type1 = 2,
                Name = "蓝凌气旋",
                Effects = "特效3",
                Attribute1 = new List<string>
                {
                    "5#3",
                    "6#5",
                    "7#3"
                }
            });
            dictionary.Add(103, new Exterior
            {
                Id = 103,
                Type1 = 2,
                Name = "紫气凌人",
                Effects = "特效4",
                Attribute1 = new List<string>
                {
                    "5#3",
                    "6#5",
                    "8#2"
                }
            });
            dictionary.Add(104, new Exterior
            {
                Id = 104,
                Type1 = 2,
                Name = "绿蟠龙",
                Effects = "特效5",
                Attribute1 = new List<string>
                {
                    "5#1",
                    "6#2",
                    "14#1"
                }
            });
            dictionary.Add(105, new Exterior
            {
                Id = 105,
                Type1 = 2,
                Name = "紫蟠龙",
                Effects = "特效6",
                Attribute1 = new List<string>
                {
                    "5#2",
                    "6#5",
                    "14#2"
                }
            });
            // The Effects labels in this block end in 1, 2, 3, 4, 5, 6, 8, 11 and 14, so the
            // number in a label does not follow the key.
            dictionary.Add(106, new Exterior
            {
                Id = 106,
                Type1 = 2,
                Name = "火龙之心",
                Effects = "特效8",
                Attribute1 = new List<string>
                {
                    "5#5",
                    "6#7",
                    "9#3"
                }
            });
            dictionary.Add(107, new Exterior
            {
                Id = 107,
                Type1 = 2,
                Name = "金龙护身",
                Effects = "特效11",
                Attribute1 = new List<string>
                {
                    "5#7",
                    "6#7",
                    "8#3"
                }
            });
            dictionary.Add(108, new Exterior
            {
                Id = 108,
                Type1 = 2,
                Name = "紫龙护身",
                Effects = "特效14",
                Attribute1 = new List<string>
                {
                    "5#5",
                    "6#7",
                    "4#5"
                }
            });
            // The Type1 4 block uses keys 200–212, with Effects "CH1" to "CH13". Each label number
            // is the key minus 199, so 200 maps to CH1 and 212 to CH13.
            dictionary.Add(200, new Exterior
            {
                Id = 200,
                Type1 = 4,
                Name = "武神之力",
                Effects = "CH1",
                Attribute1 = new List<string>
                {
                    "3#7",
                    "4#7",
                    "5#7"
                }
            });
            // This record has the same Name string as key 16, but a different Type1 and different
            // attributes.
            dictionary.Add(201, new Exterior
            {
                Id = 201,
                Type1 = 4,
                Name = "沙城城主",
                Effects = "CH2",
                Attribute1 = new List<string>
                {
                    "3#8",
                    "4#8",
                    "9#9"
                }
            });
            dictionary.Add(202, new Exterior
            {
                Id = 202,
                Type1 = 4,
                Name = "爱心使者",
                Effects = "CH3",
                Attribute1 = new List<string>
                {
                    "3#3",
                    "4#3",
                    "5#3"
                }
            });
            dictionary.Add(203, new Exterior
            {
                Id = 203,
                Type1 = 4,
                Name = "横扫全服",
                Effects = "CH4",
                Attribute1 = new List<string>
                {
                    "3#3",
                    "4#8",
                    "6#6"
                }
            });
            // Keys 204 and 206 carry the identical Attribute1 strings "3#5", "4#5" and "5#5".
            dictionary.Add(204, new Exterior
            {
                Id = 204,
                Type1 = 4,
                Name = "龙神之力",
                Effects = "CH5",
                Attribute1 = new List<string>
                {
                    "3#5",
                    "4#5",
                    "5#5"
                }
            });
            dictionary.Add(205, new Exterior
            {
                Id = 205,
                Type1 = 4,
                Name = "全服第一",
                Effects = "CH6",
                Attribute1 = new List<string>
                {
                    "3#5",
                    "4#7",
                    "6#7"
                }
            });
            dictionary.Add(206, new Exterior
            {
                Id = 206,
                Type1 = 4,
                Name = "不死之躯",
                Effects = "CH7",
                Attribute1 = new List<string>
                {
                    "3#5",
                    "4#5",
                    "5#5"
                }
            });
            dictionary.Add(207, new Exterior
            {
                Id = 207,
                Type1 = 4,
                Name = "致命神力",
                Effects = "CH8",
                Attribute1 = new List<string>
                {
                    "3#3",
                    "4#7",
                    "6#6"
                }
            });
            dictionary.Add(208, new Exterior
            {
                Id = 208,
                Type1 = 4,
                Name = "杀戮之力",
                Effects = "CH9",
                Attribute1 = new List<string>
                {
                    "3#3",
                    "4#8",
                    "9#3"
                }
            });
            // A second part can be zero. "3#0" here is kept as an attribute string, so code
            // reading Attribute1 has to accept a zero value.
            dictionary.Add(209, new Exterior
            {
                Id = 209,
                Type1 = 4,
                Name = "嗜血狂暴",
                Effects = "CH10",
                Attribute1 = new List<string>
                {
                    "3#0",
                    "4#9",
                    "10#3"
                }
            });
            dictionary.Add(210, new Exterior
            {
                Id = 210,
                Type1 = 4,
                Name = "求砍一刀",
                Effects = "CH11",
                Attribute1 = new List<string>
                {
                    "3#3",
                    "4#5",
                    "8#3"
                }
            });
            dictionary.Add(211, new Exterior
            {
                Id = 211,
                Type1 = 4,
                Name = "狂拽炫酷",
                Effects = "CH12",
                Attribute1 = new List<string>
                {
                    "3#8",
                    "4#8",
                    "7#3"
                }
            });
            dictionary.Add(212, new Exterior
            {
                Id = 212,
                Type1 = 4,
                Name = "新秀",
                Effects = "CH13",
                Attribute1 = new List<string>
                {
                    "3#3",
                    "4#5",
                    "5#3"
                }
            });
            // The Type1 3 block uses keys 302–306, with no 300 or 301. Its Effects values are bare
            // digit strings ("22", "33", "44", "11", "55") that do not follow key order.
            // Attribute1 can repeat a string: "3#3" appears twice here, so reading the list into a
            // map keyed by first part would collide.
            dictionary.Add(302, new Exterior
            {
                Id = 302,
                Type1 = 3,
                Name = "破败之翼",
                Effects = "22",
                Attribute1 = new List<string>
                {
                    "3#3",
                    "4#5",
                    "3#3"
                }
            });
            // A first part can also repeat with different second parts, as "5#5" and "5#7" do
            // here.
            dictionary.Add(303, new Exterior
            {
                Id = 303,
                Type1 = 3,
                Name = "圣魂之翼",
                Effects = "33",
                Attribute1 = new List<string>
                {
                    "5#5",
                    "5#7",
                    "4#4"
                }
            });
            dictionary.Add(304, new Exterior
            {
                Id = 304,
                Type1 = 3,
                Name = "紫月之翼",
                Effects = "44",
                Attribute1 = new List<string>
                {
                    "7#3",
                    "8#3",
                    "3#5"
                }
            });
            dictionary.Add(305, new Exterior
            {
                Id = 305,
                Type1 = 3,
                Name = "神武之翼",
                Effects = "11",
                Attribute1 = new List<string>
                {
                    "9#3",
                    "10#3",
                    "4#6"
                }
            });
            dictionary.Add(306, new Exterior
            {
                Id = 306,
                Type1 = 3,
                Name = "至尊之翼",
                Effects = "55",
                Attribute1 = new List<string>
                {
                    "9#3",
                    "10#3",
                    "3#10"
                }
            });
            // Registers the finished table under "Exterior". A second call to this method repeats
            // this Add with the same name.
            classDataMap.Add("Exterior", dictionary);
        }
    }
}
