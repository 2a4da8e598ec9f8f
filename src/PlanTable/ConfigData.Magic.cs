/*
 * Registers three Magic rows under "Magic". Row 1 sets only a few fields, so others such as
 * CastRange, CostMp and the Power values keep their defaults. Row 3 is the only one with a
 * non-empty LvItem, and it leaves MagLevel and LvMagic unset.
 */
using System.Collections.Generic;

namespace PlanTable
{
	internal partial class ConfigData
	{
		public static void Magic()
		{
			Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(3);
			data.Add(1, new Magic(){Id=1,MagName="普通攻击",SkillType=3,Sound="",EffectType=1,MagLevel=3,LvItem=new List<string>(),HitEffect=""});
			data.Add(2, new Magic(){Id=2,MagName="火球术",Icon="",SkillType=1,Sound="",CastRange=6,EffectType=1,CostMp=10,Power1=10,Power2=20,FixPower1=100,FixPower2=100,MagLevel=3,LvTrain=100,LvMagic=3,LvItem=new List<string>(),Delay=1000,Atfirst="",CastRangeEffect="",FlyEffect="",HitEffect="",Info="远程火焰攻击"});
			data.Add(3, new Magic(){Id=3,MagName="大火球",Icon="",SkillType=1,Sound="",CastRange=6,EffectType=1,CostMp=20,Power1=20,Power2=40,FixPower1=120,FixPower2=120,LvTrain=200,LvItem=new List<string>(){"5#1"},Delay=1000,Atfirst="",CastRangeEffect="",FlyEffect="",HitEffect="",Info="更强的火焰攻击"});
			classDataMap.Add("Magic", data);
		}
	}
}
