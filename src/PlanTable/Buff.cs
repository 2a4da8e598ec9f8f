/*
 * A serializable ConfigBase row holding a buff's name and effect id.
 */
using System;

namespace PlanTable
{
    [Serializable]
	public class Buff: ConfigBase
	{
		public String Name;
		public String effectId;
	}
}
