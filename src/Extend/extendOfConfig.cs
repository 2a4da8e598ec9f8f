/*
 * Extension helpers over config tables: lookup by integer id, and a check on whether a map cell
 * can be walked.
 */
using PlanTable;
using UnityEngine;

public static class extendOfConfig {
    /// <summary>
    /// Looks the table up by T's simple type name, then by id. The "as" cast gives null for a value
    /// of the wrong type.
    /// </summary>
    public static T GetConfigById<T>(this int id) where T : ConfigBase {
        if (!init) {
            ConfigManager.GetInstance();
            init = true;
        }

        return ConfigData.classDataMap.GetValue(
                typeof(T).Name)
            .GetValue(id) as T;
    }

    public static bool CanPass(this Vector2Int p) {
        // A cell missing from mapData counts as impassable.
        return ConfigManager.GetInstance().mapData.TryGetValue(p, out bool blocked) && !blocked;
    }

    private static bool init;
}
