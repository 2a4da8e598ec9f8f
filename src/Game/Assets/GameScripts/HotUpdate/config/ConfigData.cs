using Mono.Data.Sqlite;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace PlanTable
{
    partial class ConfigData
    {
    }
}
