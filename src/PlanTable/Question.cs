/*
 * Config row pairing a QuestionLine with its Answer; Clone copies both strings.
 */
using System;
using Mono.Data.Sqlite;
using UnityEngine;

namespace PlanTable
{
    [Serializable]
	public class Question: ConfigBase
	{
		public String QuestionLine;
		public String Answer;
		public Question Clone()
		{
			return this.MemberwiseClone() as Question;
		}
	}
}
