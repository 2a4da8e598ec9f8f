/*
 * Builds the lookup table of Kejin records in memory from literals and registers it under the name
 * "Kejin". The one static method creates 110 objects in a fixed order. Each gets an Id, a Spend
 * amount, a Mail title, a Describe text and a Reward list of strings, and goes into a dictionary
 * keyed by Id. Only after the last entry is added is the dictionary handed to classDataMap, so
 * these entries can be read back through that map only once this method has run. Nothing is loaded
 * from disk, and no field is computed from another.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PlanTable {
    /// <summary>
    /// the configure data object
    /// </summary>
    internal partial class ConfigData {


        /// <summary>
        /// Static and parameterless, it returns nothing; its one visible effect is the table added
        /// to classDataMap at the end. The method shares its name with the Kejin type it fills. In
        /// a declaration or after new, C# resolves Kejin to the type, not to this method, so the
        /// repeated "Kejin data_n = new Kejin()" lines compile as written.
        /// </summary>
        public static void Kejin() {

            // A capacity of 110 equals the number of entries added below, so the dictionary never
            // has to grow while it is filled. A different number would change only resizing work,
            // not the contents. The values are typed ConfigBase, so a Kejin object must be
            // assignable to ConfigBase for each table.Add call to compile.
            Dictionary<int, ConfigBase> table = new Dictionary<int, ConfigBase>(110);
            // Every record follows the same steps: create the object, set its five fields, then
            // add it under its Id. Each entry has its own local variable and its own new Reward
            // list. Even where two entries list the same strings, changing one list later leaves
            // the other untouched.
            Kejin data_1 = new Kejin();
            // Id is the dictionary key. Dictionary.Add throws ArgumentException on a key already
            // present, so the Ids must stay unique. A repeated Id would stop the method part way,
            // and the table would never be registered. Here the Ids run 1 to 110 in order with no
            // gaps.
            data_1.Id=1;
            // Spend is stored as a plain number with no unit attached. Ids 1 to 13 take
            // hand-picked steps: 1500, 3000, 6000, 15000 and so on up to 1200000. Every value in
            // the table stays far below the 32-bit signed limit of about 2.1 billion.
            data_1.Spend=1500;
            // Mail is a short title string. Ids 1 to 13 each have a different title, and ids 14 to
            // 110 all reuse one identical title.
            data_1.Mail="快人一步";
            // Describe repeats the Spend figure inside its text, but nothing ties the two fields
            // together. If Spend is edited and this string is not, the message keeps showing the
            // old number.
            data_1.Describe="消费的元宝达到了1500,以下是给您的奖励";
            // Each Reward string holds two integers joined by '#'; "108#1", for example, splits
            // into 108 and 1. The strings are stored exactly as written, and nothing in this
            // method parses or checks them, so a malformed entry would not fail here.
            data_1.Reward=new List<string>{"108#1"};
            // Keying by data_1.Id rather than a repeated literal keeps the dictionary key and the
            // object's own Id in agreement. This holds as long as Id is set before this Add.
            table.Add( data_1.Id,data_1 );

            Kejin data_2 = new Kejin();
            data_2.Id=2;
            // The first three thresholds double each time: 1500 then 3000 then 6000. Id 4 then
            // multiplies by 2.5 to reach 15000.
            data_2.Spend=3000;
            data_2.Mail="花点元宝";
            data_2.Describe="消费的元宝达到了3000,以下是给您的奖励";
            data_2.Reward=new List<string>{"75#30"};
            table.Add( data_2.Id,data_2 );

            Kejin data_3 = new Kejin();
            data_3.Id=3;
            data_3.Spend=6000;
            data_3.Mail="腰包鼓鼓";
            data_3.Describe="消费的元宝达到了6000,以下是给您的奖励";
            data_3.Reward=new List<string>{"72#2"};
            table.Add( data_3.Id,data_3 );

            Kejin data_4 = new Kejin();
            data_4.Id=4;
            data_4.Spend=15000;
            data_4.Mail="富足有余";
            data_4.Describe="消费的元宝达到了15000,以下是给您的奖励";
            // The string starting with 114 first appears here at id 4. From id 7 onward it is in
            // every entry, with a second number between 5 and 40.
            data_4.Reward=new List<string>{"114#5"};
            table.Add( data_4.Id,data_4 );

            Kejin data_5 = new Kejin();
            data_5.Id=5;
            data_5.Spend=30000;
            data_5.Mail="有点小钱";
            data_5.Describe="消费的元宝达到了30000,以下是给您的奖励";
            data_5.Reward=new List<string>{"105#1"};
            table.Add( data_5.Id,data_5 );

            Kejin data_6 = new Kejin();
            data_6.Id=6;
            data_6.Spend=60000;
            data_6.Mail="感谢赞助";
            data_6.Describe="消费的元宝达到了60000,以下是给您的奖励";
            // Id 6 is the first entry whose Reward list has more than one string. From here on
            // each list holds between three and seven strings.
            data_6.Reward=new List<string>{"431#50","42#20","72#3"};
            table.Add( data_6.Id,data_6 );

            Kejin data_7 = new Kejin();
            data_7.Id=7;
            // Id 7 raises Spend from 60000 to 150000, a factor of 2.5, the same step used between
            // ids 3 and 4.
            data_7.Spend=150000;
            data_7.Mail="材料奖励";
            data_7.Describe="消费的元宝达到了150000,以下是给您的奖励";
            data_7.Reward=new List<string>{"430#50","42#50","114#5"};
            table.Add( data_7.Id,data_7 );

            Kejin data_8 = new Kejin();
            data_8.Id=8;
            data_8.Spend=240000;
            data_8.Mail="成长计划";
            data_8.Describe="消费的元宝达到了240000,以下是给您的奖励";
            // Id 8 has five strings, the count most entries up to id 30 use. Its Spend of 240000
            // sits between id 7's 150000 and id 9's 300000.
            data_8.Reward=new List<string>{"15#5","23#3","109#1","44#2","114#5"};
            table.Add( data_8.Id,data_8 );

            Kejin data_9 = new Kejin();
            data_9.Id=9;
            data_9.Spend=300000;
            data_9.Mail="白虎礼包";
            data_9.Describe="消费的元宝达到了300000,以下是给您的奖励";
            data_9.Reward=new List<string>{"22#1","26#1","72#5","114#5","42#500"};
            table.Add( data_9.Id,data_9 );

            Kejin data_10 = new Kejin();
            data_10.Id=10;
            data_10.Spend=450000;
            data_10.Mail="专属礼物";
            data_10.Describe="消费的元宝达到了450000,以下是给您的奖励";
            // Id 10's list starts with "438#1". Later single-count leaders use first numbers 440,
            // 442 and 444 at ids 15, 18 and 24, each 2 above the last.
            data_10.Reward=new List<string>{"438#1","431#50","72#8","114#10","42#100"};
            table.Add( data_10.Id,data_10 );

            Kejin data_11 = new Kejin();
            data_11.Id=11;
            data_11.Spend=600000;
            data_11.Mail="成长心愿";
            data_11.Describe="消费的元宝达到了600000,以下是给您的奖励";
            // The second number on the string starting with 42 swings widely from entry to entry.
            // Here it is 2000, while id 12 below uses 30 and id 13 uses 50.
            data_11.Reward=new List<string>{"22#2","25#1","72#10","114#10","42#2000"};
            table.Add( data_11.Id,data_11 );

            Kejin data_12 = new Kejin();
            data_12.Id=12;
            data_12.Spend=900000;
            data_12.Mail="尊崇奖品";
            data_12.Describe="消费的元宝达到了900000,以下是给您的奖励";
            data_12.Reward=new List<string>{"21#1","26#2","72#10","114#15","42#30"};
            table.Add( data_12.Id,data_12 );

            Kejin data_13 = new Kejin();
            data_13.Id=13;
            data_13.Spend=1200000;
            data_13.Mail="一路有你";
            data_13.Describe="消费的元宝达到了1200000,以下是给您的奖励";
            data_13.Reward=new List<string>{"27#1","431#80","72#10","114#20","42#50"};
            table.Add( data_13.Id,data_13 );

            Kejin data_14 = new Kejin();
            data_14.Id=14;
            // From id 14 to id 50, Spend rises by exactly 300000 per id. Id 14 is 1500000, id 15
            // is 1800000, and id 50 is 1500000 + 36 × 300000 = 12300000.
            data_14.Spend=1500000;
            data_14.Mail="感谢支持";
            data_14.Describe="消费的元宝达到了1500000,以下是给您的奖励";
            data_14.Reward=new List<string>{"51#1","24#1","72#10","114#25","42#80"};
            table.Add( data_14.Id,data_14 );

            Kejin data_15 = new Kejin();
            data_15.Id=15;
            data_15.Spend=1800000;
            // Id 15 is the first of many entries that reuse id 14's Mail title. Only Spend,
            // Describe and Reward tell these entries apart.
            data_15.Mail="感谢支持";
            data_15.Describe="消费的元宝达到了1800000,以下是给您的奖励";
            data_15.Reward=new List<string>{"440#1","431#100","72#20","114#30","42#100"};
            table.Add( data_15.Id,data_15 );

            Kejin data_16 = new Kejin();
            data_16.Id=16;
            data_16.Spend=2100000;
            data_16.Mail="感谢支持";
            data_16.Describe="消费的元宝达到了2100000,以下是给您的奖励";
            data_16.Reward=new List<string>{"24#1","21#10","72#10","114#10","42#200"};
            table.Add( data_16.Id,data_16 );

            Kejin data_17 = new Kejin();
            data_17.Id=17;
            data_17.Spend=2400000;
            data_17.Mail="感谢支持";
            data_17.Describe="消费的元宝达到了2400000,以下是给您的奖励";
            data_17.Reward=new List<string>{"25#1","50#1","72#10","114#10","42#200"};
            table.Add( data_17.Id,data_17 );

            Kejin data_18 = new Kejin();
            data_18.Id=18;
            data_18.Spend=2700000;
            data_18.Mail="感谢支持";
            data_18.Describe="消费的元宝达到了2700000,以下是给您的奖励";
            // Id 18 has the longest Reward list in the table, seven strings. Code that reads these
            // lists cannot assume a fixed length.
            data_18.Reward=new List<string>{"442#1","431#200","51#10","24#10","72#20","114#40","42#200"};
            table.Add( data_18.Id,data_18 );

            Kejin data_19 = new Kejin();
            data_19.Id=19;
            data_19.Spend=3000000;
            data_19.Mail="感谢支持";
            data_19.Describe="消费的元宝达到了3000000,以下是给您的奖励";
            data_19.Reward=new List<string>{"54#1","53#1","72#10","114#10","42#200"};
            table.Add( data_19.Id,data_19 );

            Kejin data_20 = new Kejin();
            data_20.Id=20;
            data_20.Spend=3300000;
            data_20.Mail="感谢支持";
            data_20.Describe="消费的元宝达到了3300000,以下是给您的奖励";
            data_20.Reward=new List<string>{"25#15","27#10","72#10","114#40","42#200"};
            table.Add( data_20.Id,data_20 );

            Kejin data_21 = new Kejin();
            data_21.Id=21;
            data_21.Spend=3600000;
            data_21.Mail="感谢支持";
            data_21.Describe="消费的元宝达到了3600000,以下是给您的奖励";
            data_21.Reward=new List<string>{"50#5","54#3","72#10","114#40","42#200"};
            table.Add( data_21.Id,data_21 );

            Kejin data_22 = new Kejin();
            data_22.Id=22;
            data_22.Spend=3900000;
            data_22.Mail="感谢支持";
            data_22.Describe="消费的元宝达到了3900000,以下是给您的奖励";
            data_22.Reward=new List<string>{"24#10","53#3","72#10","114#40","42#200"};
            table.Add( data_22.Id,data_22 );

            Kejin data_23 = new Kejin();
            data_23.Id=23;
            data_23.Spend=4200000;
            data_23.Mail="感谢支持";
            data_23.Describe="消费的元宝达到了4200000,以下是给您的奖励";
            data_23.Reward=new List<string>{"22#50","51#10","72#20","114#40","42#500"};
            table.Add( data_23.Id,data_23 );

            Kejin data_24 = new Kejin();
            data_24.Id=24;
            data_24.Spend=4500000;
            data_24.Mail="感谢支持";
            data_24.Describe="消费的元宝达到了4500000,以下是给您的奖励";
            // Id 24's list pairs "444#1" with "431#500". The 500 is the largest count any entry
            // gives the string starting with 431.
            data_24.Reward=new List<string>{"444#1","431#500","72#30","114#40","42#2000"};
            table.Add( data_24.Id,data_24 );

            Kejin data_25 = new Kejin();
            data_25.Id=25;
            data_25.Spend=4800000;
            data_25.Mail="感谢支持";
            data_25.Describe="消费的元宝达到了4800000,以下是给您的奖励";
            data_25.Reward=new List<string>{"25#25","54#3","72#20","114#40","42#500"};
            table.Add( data_25.Id,data_25 );

            Kejin data_26 = new Kejin();
            data_26.Id=26;
            data_26.Spend=5100000;
            data_26.Mail="感谢支持";
            data_26.Describe="消费的元宝达到了5100000,以下是给您的奖励";
            data_26.Reward=new List<string>{"51#10","26#30","72#20","114#40","42#500"};
            table.Add( data_26.Id,data_26 );

            Kejin data_27 = new Kejin();
            data_27.Id=27;
            data_27.Spend=5400000;
            data_27.Mail="感谢支持";
            data_27.Describe="消费的元宝达到了5400000,以下是给您的奖励";
            data_27.Reward=new List<string>{"24#10","54#5","72#20","114#40","42#500"};
            table.Add( data_27.Id,data_27 );

            Kejin data_28 = new Kejin();
            data_28.Id=28;
            data_28.Spend=5700000;
            data_28.Mail="感谢支持";
            data_28.Describe="消费的元宝达到了5700000,以下是给您的奖励";
            data_28.Reward=new List<string>{"22#50","53#3","72#20","114#40","42#500"};
            table.Add( data_28.Id,data_28 );

            Kejin data_29 = new Kejin();
            data_29.Id=29;
            data_29.Spend=6000000;
            data_29.Mail="感谢支持";
            data_29.Describe="消费的元宝达到了6000000,以下是给您的奖励";
            // Id 29 has a Spend of 6000000. Id 69 below has the same amount with a different
            // Reward list.
            data_29.Reward=new List<string>{"50#10","27#10","72#10","114#40","42#200"};
            table.Add( data_29.Id,data_29 );

            Kejin data_30 = new Kejin();
            data_30.Id=30;
            data_30.Spend=6300000;
            data_30.Mail="感谢支持";
            data_30.Describe="消费的元宝达到了6300000,以下是给您的奖励";
            data_30.Reward=new List<string>{"54#10","50#20","72#30","114#40","42#200"};
            table.Add( data_30.Id,data_30 );

            Kejin data_31 = new Kejin();
            data_31.Id=31;
            data_31.Spend=6600000;
            data_31.Mail="感谢支持";
            data_31.Describe="消费的元宝达到了6600000,以下是给您的奖励";
            // From id 31 on, every Reward list has exactly four strings. Each includes one string
            // starting with 72, the string "114#40", and one string starting with 42.
            data_31.Reward=new List<string>{"51#30","72#20","114#40","42#500"};
            table.Add( data_31.Id,data_31 );

            Kejin data_32 = new Kejin();
            data_32.Id=32;
            data_32.Spend=6900000;
            data_32.Mail="感谢支持";
            data_32.Describe="消费的元宝达到了6900000,以下是给您的奖励";
            data_32.Reward=new List<string>{"50#20","72#20","114#40","42#500"};
            table.Add( data_32.Id,data_32 );

            Kejin data_33 = new Kejin();
            data_33.Id=33;
            data_33.Spend=7200000;
            data_33.Mail="感谢支持";
            data_33.Describe="消费的元宝达到了7200000,以下是给您的奖励";
            data_33.Reward=new List<string>{"52#5","72#20","114#40","42#500"};
            table.Add( data_33.Id,data_33 );

            Kejin data_34 = new Kejin();
            data_34.Id=34;
            data_34.Spend=7500000;
            data_34.Mail="感谢支持";
            data_34.Describe="消费的元宝达到了7500000,以下是给您的奖励";
            data_34.Reward=new List<string>{"53#3","72#20","114#40","42#500"};
            table.Add( data_34.Id,data_34 );

            Kejin data_35 = new Kejin();
            data_35.Id=35;
            data_35.Spend=7800000;
            data_35.Mail="感谢支持";
            data_35.Describe="消费的元宝达到了7800000,以下是给您的奖励";
            // The four strings at id 35 match the larger bundle used from id 40 on, except the
            // last one reads "42#2000" rather than "42#20000".
            data_35.Reward=new List<string>{"431#200","72#100","114#40","42#2000"};
            table.Add( data_35.Id,data_35 );

            Kejin data_36 = new Kejin();
            data_36.Id=36;
            data_36.Spend=8100000;
            data_36.Mail="感谢支持";
            data_36.Describe="消费的元宝达到了8100000,以下是给您的奖励";
            // Id 36 is the first entry to use the smaller bundle "431#50", "72#20", "114#40",
            // "42#5000". Ids 36 to 39 all share it, and it fills most entries from here to id 110.
            data_36.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_36.Id,data_36 );

            Kejin data_37 = new Kejin();
            data_37.Id=37;
            data_37.Spend=8400000;
            data_37.Mail="感谢支持";
            data_37.Describe="消费的元宝达到了8400000,以下是给您的奖励";
            data_37.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_37.Id,data_37 );

            Kejin data_38 = new Kejin();
            data_38.Id=38;
            data_38.Spend=8700000;
            data_38.Mail="感谢支持";
            data_38.Describe="消费的元宝达到了8700000,以下是给您的奖励";
            data_38.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_38.Id,data_38 );

            Kejin data_39 = new Kejin();
            data_39.Id=39;
            data_39.Spend=9000000;
            data_39.Mail="感谢支持";
            data_39.Describe="消费的元宝达到了9000000,以下是给您的奖励";
            data_39.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_39.Id,data_39 );

            Kejin data_40 = new Kejin();
            data_40.Id=40;
            data_40.Spend=9300000;
            data_40.Mail="感谢支持";
            data_40.Describe="消费的元宝达到了9300000,以下是给您的奖励";
            // Id 40 is the first to use the larger bundle. Against the smaller one, its counts are
            // 4 times higher for 431 (200 against 50), 5 times for 72 (100 against 20) and 4 times
            // for 42 (20000 against 5000). It recurs at ids 45, 50, 55, 60 and 65.
            data_40.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_40.Id,data_40 );

            Kejin data_41 = new Kejin();
            data_41.Id=41;
            data_41.Spend=9600000;
            data_41.Mail="感谢支持";
            data_41.Describe="消费的元宝达到了9600000,以下是给您的奖励";
            data_41.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_41.Id,data_41 );

            Kejin data_42 = new Kejin();
            data_42.Id=42;
            data_42.Spend=9900000;
            data_42.Mail="感谢支持";
            data_42.Describe="消费的元宝达到了9900000,以下是给您的奖励";
            data_42.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_42.Id,data_42 );

            Kejin data_43 = new Kejin();
            data_43.Id=43;
            data_43.Spend=10200000;
            data_43.Mail="感谢支持";
            data_43.Describe="消费的元宝达到了10200000,以下是给您的奖励";
            data_43.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_43.Id,data_43 );

            Kejin data_44 = new Kejin();
            data_44.Id=44;
            data_44.Spend=10500000;
            data_44.Mail="感谢支持";
            data_44.Describe="消费的元宝达到了10500000,以下是给您的奖励";
            data_44.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_44.Id,data_44 );

            Kejin data_45 = new Kejin();
            data_45.Id=45;
            data_45.Spend=10800000;
            data_45.Mail="感谢支持";
            data_45.Describe="消费的元宝达到了10800000,以下是给您的奖励";
            // Id 45 repeats id 40's larger bundle, five ids on. Ids 41 to 44 in between use the
            // smaller bundle.
            data_45.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_45.Id,data_45 );

            Kejin data_46 = new Kejin();
            data_46.Id=46;
            data_46.Spend=11100000;
            data_46.Mail="感谢支持";
            data_46.Describe="消费的元宝达到了11100000,以下是给您的奖励";
            data_46.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_46.Id,data_46 );

            Kejin data_47 = new Kejin();
            data_47.Id=47;
            data_47.Spend=11400000;
            data_47.Mail="感谢支持";
            data_47.Describe="消费的元宝达到了11400000,以下是给您的奖励";
            data_47.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_47.Id,data_47 );

            Kejin data_48 = new Kejin();
            data_48.Id=48;
            data_48.Spend=11700000;
            data_48.Mail="感谢支持";
            data_48.Describe="消费的元宝达到了11700000,以下是给您的奖励";
            data_48.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_48.Id,data_48 );

            Kejin data_49 = new Kejin();
            data_49.Id=49;
            // Id 49 at 12000000 and id 50 at 12300000 are the two highest Spend values in the
            // table. No later entry goes above them.
            data_49.Spend=12000000;
            data_49.Mail="感谢支持";
            data_49.Describe="消费的元宝达到了12000000,以下是给您的奖励";
            data_49.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_49.Id,data_49 );

            Kejin data_50 = new Kejin();
            data_50.Id=50;
            data_50.Spend=12300000;
            data_50.Mail="感谢支持";
            // From id 50, Describe writes the amount in 万 units, where one 万 is 10000. So "1230万"
            // stands for 12300000 and matches Spend. Ids 51 to 110 all use this form.
            data_50.Describe="消费的元宝达到了1230万,以下是给您的奖励";
            data_50.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_50.Id,data_50 );

            Kejin data_51 = new Kejin();
            data_51.Id=51;
            // At id 51, Spend drops back to 4200000, below id 50. It then rises by 100000 per id,
            // giving 4200000 + 59 × 100000 = 10100000 at id 110. Some of these amounts equal
            // earlier ones; id 23 and id 51 are both 4200000. The table is keyed by Id, so this is
            // accepted, but a search over the values for one Spend amount can match two entries.
            data_51.Spend=4200000;
            data_51.Mail="感谢支持";
            data_51.Describe="消费的元宝达到了420万,以下是给您的奖励";
            data_51.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_51.Id,data_51 );

            Kejin data_52 = new Kejin();
            data_52.Id=52;
            data_52.Spend=4300000;
            data_52.Mail="感谢支持";
            data_52.Describe="消费的元宝达到了430万,以下是给您的奖励";
            data_52.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_52.Id,data_52 );

            Kejin data_53 = new Kejin();
            data_53.Id=53;
            data_53.Spend=4400000;
            data_53.Mail="感谢支持";
            data_53.Describe="消费的元宝达到了440万,以下是给您的奖励";
            data_53.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_53.Id,data_53 );

            Kejin data_54 = new Kejin();
            data_54.Id=54;
            data_54.Spend=4500000;
            data_54.Mail="感谢支持";
            data_54.Describe="消费的元宝达到了450万,以下是给您的奖励";
            data_54.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_54.Id,data_54 );

            Kejin data_55 = new Kejin();
            data_55.Id=55;
            data_55.Spend=4600000;
            data_55.Mail="感谢支持";
            data_55.Describe="消费的元宝达到了460万,以下是给您的奖励";
            // Id 55 carries the larger bundle, keeping the every-fifth-id rhythm that started at
            // id 40.
            data_55.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_55.Id,data_55 );

            Kejin data_56 = new Kejin();
            data_56.Id=56;
            data_56.Spend=4700000;
            data_56.Mail="感谢支持";
            data_56.Describe="消费的元宝达到了470万,以下是给您的奖励";
            data_56.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_56.Id,data_56 );

            Kejin data_57 = new Kejin();
            data_57.Id=57;
            data_57.Spend=4800000;
            data_57.Mail="感谢支持";
            data_57.Describe="消费的元宝达到了480万,以下是给您的奖励";
            data_57.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_57.Id,data_57 );

            Kejin data_58 = new Kejin();
            data_58.Id=58;
            data_58.Spend=4900000;
            data_58.Mail="感谢支持";
            data_58.Describe="消费的元宝达到了490万,以下是给您的奖励";
            data_58.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_58.Id,data_58 );

            Kejin data_59 = new Kejin();
            data_59.Id=59;
            data_59.Spend=5000000;
            data_59.Mail="感谢支持";
            data_59.Describe="消费的元宝达到了500万,以下是给您的奖励";
            data_59.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_59.Id,data_59 );

            Kejin data_60 = new Kejin();
            data_60.Id=60;
            data_60.Spend=5100000;
            data_60.Mail="感谢支持";
            data_60.Describe="消费的元宝达到了510万,以下是给您的奖励";
            data_60.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_60.Id,data_60 );

            Kejin data_61 = new Kejin();
            data_61.Id=61;
            data_61.Spend=5200000;
            data_61.Mail="感谢支持";
            data_61.Describe="消费的元宝达到了520万,以下是给您的奖励";
            data_61.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_61.Id,data_61 );

            Kejin data_62 = new Kejin();
            data_62.Id=62;
            data_62.Spend=5300000;
            data_62.Mail="感谢支持";
            data_62.Describe="消费的元宝达到了530万,以下是给您的奖励";
            data_62.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_62.Id,data_62 );

            Kejin data_63 = new Kejin();
            data_63.Id=63;
            data_63.Spend=5400000;
            data_63.Mail="感谢支持";
            data_63.Describe="消费的元宝达到了540万,以下是给您的奖励";
            data_63.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_63.Id,data_63 );

            Kejin data_64 = new Kejin();
            data_64.Id=64;
            data_64.Spend=5500000;
            data_64.Mail="感谢支持";
            data_64.Describe="消费的元宝达到了550万,以下是给您的奖励";
            data_64.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_64.Id,data_64 );

            Kejin data_65 = new Kejin();
            data_65.Id=65;
            data_65.Spend=5600000;
            data_65.Mail="感谢支持";
            data_65.Describe="消费的元宝达到了560万,以下是给您的奖励";
            data_65.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_65.Id,data_65 );

            Kejin data_66 = new Kejin();
            data_66.Id=66;
            data_66.Spend=5700000;
            data_66.Mail="感谢支持";
            data_66.Describe="消费的元宝达到了570万,以下是给您的奖励";
            // Ids 65 and 66 both carry the larger bundle back to back. After this the larger
            // bundle falls on ids 71, 76, 81, 86, 91 and 96, one past the earlier multiples of
            // five.
            data_66.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_66.Id,data_66 );

            Kejin data_67 = new Kejin();
            data_67.Id=67;
            data_67.Spend=5800000;
            data_67.Mail="感谢支持";
            data_67.Describe="消费的元宝达到了580万,以下是给您的奖励";
            data_67.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_67.Id,data_67 );

            Kejin data_68 = new Kejin();
            data_68.Id=68;
            data_68.Spend=5900000;
            data_68.Mail="感谢支持";
            data_68.Describe="消费的元宝达到了590万,以下是给您的奖励";
            data_68.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_68.Id,data_68 );

            Kejin data_69 = new Kejin();
            data_69.Id=69;
            // Id 69 uses the smaller bundle with a Spend of 6000000. Id 29 has the same amount
            // with five strings and no 431 string.
            data_69.Spend=6000000;
            data_69.Mail="感谢支持";
            data_69.Describe="消费的元宝达到了600万,以下是给您的奖励";
            data_69.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_69.Id,data_69 );

            Kejin data_70 = new Kejin();
            data_70.Id=70;
            data_70.Spend=6100000;
            data_70.Mail="感谢支持";
            data_70.Describe="消费的元宝达到了610万,以下是给您的奖励";
            data_70.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_70.Id,data_70 );

            Kejin data_71 = new Kejin();
            data_71.Id=71;
            data_71.Spend=6200000;
            data_71.Mail="感谢支持";
            data_71.Describe="消费的元宝达到了620万,以下是给您的奖励";
            // Id 71 carries the larger bundle, five ids after id 66, in the shifted rhythm.
            data_71.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_71.Id,data_71 );

            Kejin data_72 = new Kejin();
            data_72.Id=72;
            data_72.Spend=6300000;
            data_72.Mail="感谢支持";
            data_72.Describe="消费的元宝达到了630万,以下是给您的奖励";
            data_72.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_72.Id,data_72 );

            Kejin data_73 = new Kejin();
            data_73.Id=73;
            data_73.Spend=6400000;
            data_73.Mail="感谢支持";
            data_73.Describe="消费的元宝达到了640万,以下是给您的奖励";
            data_73.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_73.Id,data_73 );

            Kejin data_74 = new Kejin();
            data_74.Id=74;
            data_74.Spend=6500000;
            data_74.Mail="感谢支持";
            data_74.Describe="消费的元宝达到了650万,以下是给您的奖励";
            data_74.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_74.Id,data_74 );

            Kejin data_75 = new Kejin();
            data_75.Id=75;
            data_75.Spend=6600000;
            data_75.Mail="感谢支持";
            data_75.Describe="消费的元宝达到了660万,以下是给您的奖励";
            data_75.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_75.Id,data_75 );

            Kejin data_76 = new Kejin();
            data_76.Id=76;
            data_76.Spend=6700000;
            data_76.Mail="感谢支持";
            data_76.Describe="消费的元宝达到了670万,以下是给您的奖励";
            data_76.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_76.Id,data_76 );

            Kejin data_77 = new Kejin();
            data_77.Id=77;
            data_77.Spend=6800000;
            data_77.Mail="感谢支持";
            data_77.Describe="消费的元宝达到了680万,以下是给您的奖励";
            data_77.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_77.Id,data_77 );

            Kejin data_78 = new Kejin();
            data_78.Id=78;
            data_78.Spend=6900000;
            data_78.Mail="感谢支持";
            data_78.Describe="消费的元宝达到了690万,以下是给您的奖励";
            data_78.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_78.Id,data_78 );

            Kejin data_79 = new Kejin();
            data_79.Id=79;
            data_79.Spend=7000000;
            data_79.Mail="感谢支持";
            data_79.Describe="消费的元宝达到了700万,以下是给您的奖励";
            data_79.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_79.Id,data_79 );

            Kejin data_80 = new Kejin();
            data_80.Id=80;
            data_80.Spend=7100000;
            data_80.Mail="感谢支持";
            data_80.Describe="消费的元宝达到了710万,以下是给您的奖励";
            data_80.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_80.Id,data_80 );

            Kejin data_81 = new Kejin();
            data_81.Id=81;
            data_81.Spend=7200000;
            data_81.Mail="感谢支持";
            data_81.Describe="消费的元宝达到了720万,以下是给您的奖励";
            data_81.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_81.Id,data_81 );

            Kejin data_82 = new Kejin();
            data_82.Id=82;
            data_82.Spend=7300000;
            data_82.Mail="感谢支持";
            data_82.Describe="消费的元宝达到了730万,以下是给您的奖励";
            data_82.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_82.Id,data_82 );

            Kejin data_83 = new Kejin();
            data_83.Id=83;
            data_83.Spend=7400000;
            data_83.Mail="感谢支持";
            data_83.Describe="消费的元宝达到了740万,以下是给您的奖励";
            data_83.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_83.Id,data_83 );

            Kejin data_84 = new Kejin();
            data_84.Id=84;
            data_84.Spend=7500000;
            data_84.Mail="感谢支持";
            data_84.Describe="消费的元宝达到了750万,以下是给您的奖励";
            data_84.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_84.Id,data_84 );

            Kejin data_85 = new Kejin();
            data_85.Id=85;
            data_85.Spend=7600000;
            data_85.Mail="感谢支持";
            data_85.Describe="消费的元宝达到了760万,以下是给您的奖励";
            data_85.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_85.Id,data_85 );

            Kejin data_86 = new Kejin();
            data_86.Id=86;
            data_86.Spend=7700000;
            data_86.Mail="感谢支持";
            data_86.Describe="消费的元宝达到了770万,以下是给您的奖励";
            // Id 86 uses the larger bundle. "770万" in its Describe equals its Spend of 7700000.
            data_86.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_86.Id,data_86 );

            Kejin data_87 = new Kejin();
            data_87.Id=87;
            data_87.Spend=7800000;
            data_87.Mail="感谢支持";
            data_87.Describe="消费的元宝达到了780万,以下是给您的奖励";
            data_87.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_87.Id,data_87 );

            Kejin data_88 = new Kejin();
            data_88.Id=88;
            data_88.Spend=7900000;
            data_88.Mail="感谢支持";
            data_88.Describe="消费的元宝达到了790万,以下是给您的奖励";
            data_88.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_88.Id,data_88 );

            Kejin data_89 = new Kejin();
            data_89.Id=89;
            data_89.Spend=8000000;
            data_89.Mail="感谢支持";
            data_89.Describe="消费的元宝达到了800万,以下是给您的奖励";
            data_89.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_89.Id,data_89 );

            Kejin data_90 = new Kejin();
            data_90.Id=90;
            data_90.Spend=8100000;
            data_90.Mail="感谢支持";
            data_90.Describe="消费的元宝达到了810万,以下是给您的奖励";
            data_90.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_90.Id,data_90 );

            Kejin data_91 = new Kejin();
            data_91.Id=91;
            data_91.Spend=8200000;
            data_91.Mail="感谢支持";
            data_91.Describe="消费的元宝达到了820万,以下是给您的奖励";
            data_91.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_91.Id,data_91 );

            Kejin data_92 = new Kejin();
            data_92.Id=92;
            data_92.Spend=8300000;
            data_92.Mail="感谢支持";
            data_92.Describe="消费的元宝达到了830万,以下是给您的奖励";
            data_92.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_92.Id,data_92 );

            Kejin data_93 = new Kejin();
            data_93.Id=93;
            data_93.Spend=8400000;
            data_93.Mail="感谢支持";
            data_93.Describe="消费的元宝达到了840万,以下是给您的奖励";
            data_93.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_93.Id,data_93 );

            Kejin data_94 = new Kejin();
            data_94.Id=94;
            data_94.Spend=8500000;
            data_94.Mail="感谢支持";
            data_94.Describe="消费的元宝达到了850万,以下是给您的奖励";
            data_94.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_94.Id,data_94 );

            Kejin data_95 = new Kejin();
            data_95.Id=95;
            data_95.Spend=8600000;
            data_95.Mail="感谢支持";
            data_95.Describe="消费的元宝达到了860万,以下是给您的奖励";
            data_95.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_95.Id,data_95 );

            Kejin data_96 = new Kejin();
            data_96.Id=96;
            data_96.Spend=8700000;
            data_96.Mail="感谢支持";
            data_96.Describe="消费的元宝达到了870万,以下是给您的奖励";
            data_96.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_96.Id,data_96 );

            Kejin data_97 = new Kejin();
            data_97.Id=97;
            data_97.Spend=8800000;
            data_97.Mail="感谢支持";
            data_97.Describe="消费的元宝达到了880万,以下是给您的奖励";
            // Id 97 repeats the larger bundle right after id 96, the second back-to-back pair
            // after 65 and 66. Ids 102 and 107 continue five apart from here.
            data_97.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_97.Id,data_97 );

            Kejin data_98 = new Kejin();
            data_98.Id=98;
            data_98.Spend=8900000;
            data_98.Mail="感谢支持";
            data_98.Describe="消费的元宝达到了890万,以下是给您的奖励";
            data_98.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_98.Id,data_98 );

            Kejin data_99 = new Kejin();
            data_99.Id=99;
            data_99.Spend=9000000;
            data_99.Mail="感谢支持";
            data_99.Describe="消费的元宝达到了900万,以下是给您的奖励";
            data_99.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_99.Id,data_99 );

            Kejin data_100 = new Kejin();
            data_100.Id=100;
            data_100.Spend=9100000;
            data_100.Mail="感谢支持";
            data_100.Describe="消费的元宝达到了910万,以下是给您的奖励";
            data_100.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_100.Id,data_100 );

            Kejin data_101 = new Kejin();
            data_101.Id=101;
            data_101.Spend=9200000;
            data_101.Mail="感谢支持";
            data_101.Describe="消费的元宝达到了920万,以下是给您的奖励";
            data_101.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_101.Id,data_101 );

            Kejin data_102 = new Kejin();
            data_102.Id=102;
            data_102.Spend=9300000;
            data_102.Mail="感谢支持";
            data_102.Describe="消费的元宝达到了930万,以下是给您的奖励";
            // Id 102 carries the larger bundle. Its Spend of 9300000 equals id 40's, and both
            // entries have the same four Reward strings.
            data_102.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_102.Id,data_102 );

            Kejin data_103 = new Kejin();
            data_103.Id=103;
            data_103.Spend=9400000;
            data_103.Mail="感谢支持";
            data_103.Describe="消费的元宝达到了940万,以下是给您的奖励";
            data_103.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_103.Id,data_103 );

            Kejin data_104 = new Kejin();
            data_104.Id=104;
            data_104.Spend=9500000;
            data_104.Mail="感谢支持";
            data_104.Describe="消费的元宝达到了950万,以下是给您的奖励";
            data_104.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_104.Id,data_104 );

            Kejin data_105 = new Kejin();
            data_105.Id=105;
            data_105.Spend=9600000;
            data_105.Mail="感谢支持";
            data_105.Describe="消费的元宝达到了960万,以下是给您的奖励";
            data_105.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_105.Id,data_105 );

            Kejin data_106 = new Kejin();
            data_106.Id=106;
            data_106.Spend=9700000;
            data_106.Mail="感谢支持";
            data_106.Describe="消费的元宝达到了970万,以下是给您的奖励";
            data_106.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_106.Id,data_106 );

            Kejin data_107 = new Kejin();
            data_107.Id=107;
            data_107.Spend=9800000;
            data_107.Mail="感谢支持";
            data_107.Describe="消费的元宝达到了980万,以下是给您的奖励";
            // Id 107 is the last entry to carry the larger bundle. Ids 108 to 110 use the smaller
            // one.
            data_107.Reward=new List<string>{"431#200","72#100","114#40","42#20000"};
            table.Add( data_107.Id,data_107 );

            Kejin data_108 = new Kejin();
            data_108.Id=108;
            data_108.Spend=9900000;
            data_108.Mail="感谢支持";
            data_108.Describe="消费的元宝达到了990万,以下是给您的奖励";
            data_108.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_108.Id,data_108 );

            Kejin data_109 = new Kejin();
            data_109.Id=109;
            // Id 109 reaches 10000000, shown in its Describe as "1000万", ten million.
            data_109.Spend=10000000;
            data_109.Mail="感谢支持";
            data_109.Describe="消费的元宝达到了1000万,以下是给您的奖励";
            data_109.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_109.Id,data_109 );

            Kejin data_110 = new Kejin();
            data_110.Id=110;
            // Id 110 is the 110th and last entry added, matching the capacity given when the
            // dictionary was created. Its Spend of 10100000 is the top of the second run.
            data_110.Spend=10100000;
            data_110.Mail="感谢支持";
            data_110.Describe="消费的元宝达到了1010万,以下是给您的奖励";
            data_110.Reward=new List<string>{"431#50","72#20","114#40","42#5000"};
            table.Add( data_110.Id,data_110 );

            // The table is registered under the string "Kejin" only after all 110 Add calls have
            // succeeded. If an earlier Add threw, this call would leave no "Kejin" entry behind.
            classDataMap.Add("Kejin", table);
        }
    }
}
