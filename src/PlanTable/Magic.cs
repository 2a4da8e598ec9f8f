/*
 * Config row for a skill: name, icon, sound, ranges, power values, MP cost, level needs, buffs and
 * effect names. Clone is shallow, so LvItem and BuffInfo are shared with the copy.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Magic: ConfigBase
	{
		public String MagName;
		public String Icon;
		public int SkillType;
		public String Sound;
		public int WorldRange;
		public int CastRange;
		public int DmgRange;
		public bool TargetType;
		public int AtkNum;
		public int EffectType;
		public String EffectTypeVal;
		public int CostMp;
		public int Power1;
		public int Power2;
		public int FixPower1;
		public int FixPower2;
		public int DecRate;
		public int MagLevel;
		public int LvTrain;
		public int LvMagic;
		public List<String> LvItem;
		public int Delay;
		public List<String> BuffInfo;
		/// <summary>
		/// In the Windows editor, ConfigManager checks each non-empty one of these four names
		/// against sprites under skill/. If none load, it logs MagName and Id.
		/// </summary>
		public String Atfirst;
		public String CastRangeEffect;
		public String FlyEffect;
		public String HitEffect;
		public String Info;
		public Magic Clone()
		{
			return this.MemberwiseClone() as Magic;
		}
	}
}
