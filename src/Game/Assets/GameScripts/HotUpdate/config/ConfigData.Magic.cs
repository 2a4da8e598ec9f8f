using System.Collections.Generic;

namespace PlanTable
{
	internal partial class ConfigData
	{
		public static void Magic()
		{
			Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(1);
			data.Add(1, new Magic(){Id=1,MagName="普通攻击",SkillType=3,Sound="",EffectType=1,MagLevel=3,LvItem=new List<string>(),HitEffect=""});
			classDataMap.Add("Magic", data);
		}
	}
}
