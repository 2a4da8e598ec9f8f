/*
 * Shared tuning values and resource path prefixes kept as mutable statics, plus a mapping from the
 * running Unity platform to the game's PlatForm value.
 */
using Common;
using PlanTable;
using UnityEngine;

public class Const {
    public static int PlayerSizeRate = 80;
    public static int MonsterSizeRate = 60;
    public static float speed = 5f;
    /// <summary>
    /// Computed once from PlayerSizeRate when the class initialises (0.06 × 80 = 4.8, and offsetZ
    /// 0.01 × 80 = 0.8), so changing PlayerSizeRate later does not update them.
    /// </summary>
    public static float offsetY = 0.06f * PlayerSizeRate;
    public static float offsetZ = 0.01f * PlayerSizeRate;
    public static float modelSize = 0.5f;
    public static float movingSpeed = 0.5f;
    public static string SelfMadePrefabs = $"Prefabs/";
    public static string UIImage = $"image/UI/";
    public static string ItemSprite = $"image/items/";
    public static string PackageSprite = $"image/packageGird/";
    public static string ModelMonPrefabs = $"model/monster/";
    public static string ModelRolePrefabs = $"model/role/";
    
    /// <summary>
    /// Both editors map to PC, and any unlisted platform also falls through to PC.
    /// </summary>
    public static PlatForm GetCurPlatForm() {
        switch (Application.platform) {
            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.OSXEditor: return PlatForm.PC;
            case RuntimePlatform.Android: return PlatForm.Android;
            case RuntimePlatform.IPhonePlayer: return PlatForm.IOS;
        }

        return PlatForm.PC;
    }
}
