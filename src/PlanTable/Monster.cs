/*
 * Config row for a monster: name, sound and image strings, level, combat stats such as Hp, AC, Dc
 * to DcMax and Hit, plus speeds and View. It has no lists, so Clone copies every field
 * independently.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Monster: ConfigBase
	{
		public String Name;
		public String MoSound;
		public String AtkSound;
		public String DcSound;
		public String Skill;
		public int MonLevel;
		public String Image;
		public int HpRecovery;
		public int AtkNum;
		public int DmgDesc;
		public int AtkRange;
		public int Exp;
		public int Hp;
		public int AC;
		public int Dc;
		public int DcMax;
		public int Hit;
		public int AttackSpeed;
		public int View;
		public int Speed;
		public Monster Clone()
		{
			return this.MemberwiseClone() as Monster;
		}

	}
}
