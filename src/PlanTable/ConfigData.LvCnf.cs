/*
 * Registers the LvCnf level table under "LvCnf". It has fifty rows keyed by Id 1 to 50, and each
 * row holds only upNeed, which in every row equals Id squared times 100.
 */
using System.Collections.Generic;

namespace PlanTable
{
	internal partial class ConfigData
	{
		public static void LvCnf()
		{
			// Capacity 50 matches the fifty rows added below, so the dictionary does not have to
			// grow while it is filled.
			Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(50);
			// Worked values: Id 1 gives 1*1*100 = 100 and Id 2 gives 400. The gap between
			// neighbouring rows grows by 200 each level (300, 500, 700, ...).
			data.Add(1, new LvCnf(){Id=1,upNeed=100});
			data.Add(2, new LvCnf(){Id=2,upNeed=400});
			data.Add(3, new LvCnf(){Id=3,upNeed=900});
			data.Add(4, new LvCnf(){Id=4,upNeed=1600});
			data.Add(5, new LvCnf(){Id=5,upNeed=2500});
			data.Add(6, new LvCnf(){Id=6,upNeed=3600});
			data.Add(7, new LvCnf(){Id=7,upNeed=4900});
			data.Add(8, new LvCnf(){Id=8,upNeed=6400});
			data.Add(9, new LvCnf(){Id=9,upNeed=8100});
			// Id 10 reaches 10000, four times the 2500 of Id 5, because doubling the Id quadruples
			// upNeed.
			data.Add(10, new LvCnf(){Id=10,upNeed=10000});
			data.Add(11, new LvCnf(){Id=11,upNeed=12100});
			data.Add(12, new LvCnf(){Id=12,upNeed=14400});
			data.Add(13, new LvCnf(){Id=13,upNeed=16900});
			data.Add(14, new LvCnf(){Id=14,upNeed=19600});
			data.Add(15, new LvCnf(){Id=15,upNeed=22500});
			data.Add(16, new LvCnf(){Id=16,upNeed=25600});
			data.Add(17, new LvCnf(){Id=17,upNeed=28900});
			data.Add(18, new LvCnf(){Id=18,upNeed=32400});
			data.Add(19, new LvCnf(){Id=19,upNeed=36100});
			data.Add(20, new LvCnf(){Id=20,upNeed=40000});
			data.Add(21, new LvCnf(){Id=21,upNeed=44100});
			data.Add(22, new LvCnf(){Id=22,upNeed=48400});
			data.Add(23, new LvCnf(){Id=23,upNeed=52900});
			data.Add(24, new LvCnf(){Id=24,upNeed=57600});
			data.Add(25, new LvCnf(){Id=25,upNeed=62500});
			data.Add(26, new LvCnf(){Id=26,upNeed=67600});
			data.Add(27, new LvCnf(){Id=27,upNeed=72900});
			data.Add(28, new LvCnf(){Id=28,upNeed=78400});
			data.Add(29, new LvCnf(){Id=29,upNeed=84100});
			data.Add(30, new LvCnf(){Id=30,upNeed=90000});
			data.Add(31, new LvCnf(){Id=31,upNeed=96100});
			data.Add(32, new LvCnf(){Id=32,upNeed=102400});
			data.Add(33, new LvCnf(){Id=33,upNeed=108900});
			data.Add(34, new LvCnf(){Id=34,upNeed=115600});
			data.Add(35, new LvCnf(){Id=35,upNeed=122500});
			data.Add(36, new LvCnf(){Id=36,upNeed=129600});
			data.Add(37, new LvCnf(){Id=37,upNeed=136900});
			data.Add(38, new LvCnf(){Id=38,upNeed=144400});
			data.Add(39, new LvCnf(){Id=39,upNeed=152100});
			data.Add(40, new LvCnf(){Id=40,upNeed=160000});
			data.Add(41, new LvCnf(){Id=41,upNeed=168100});
			data.Add(42, new LvCnf(){Id=42,upNeed=176400});
			data.Add(43, new LvCnf(){Id=43,upNeed=184900});
			data.Add(44, new LvCnf(){Id=44,upNeed=193600});
			data.Add(45, new LvCnf(){Id=45,upNeed=202500});
			data.Add(46, new LvCnf(){Id=46,upNeed=211600});
			data.Add(47, new LvCnf(){Id=47,upNeed=220900});
			data.Add(48, new LvCnf(){Id=48,upNeed=230400});
			data.Add(49, new LvCnf(){Id=49,upNeed=240100});
			// Id 50 is the last row (50*50*100 = 250000); the table has no row for any higher Id.
			data.Add(50, new LvCnf(){Id=50,upNeed=250000});
			classDataMap.Add("LvCnf", data);
		}
	}
}
