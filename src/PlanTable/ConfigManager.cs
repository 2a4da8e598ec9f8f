/*
 * Loads the game's config tables through a lazily created singleton and serves them by row type.
 * GetConfigList finds a table in ConfigData.classDataMap by the type's simple name and turns its
 * values into a typed list. GetInstance builds the manager and runs Init. Init calls
 * ConfigData.GetInstance, indexes Synthesis rows by Deduct for GetCombineCnf, and in the Windows
 * editor runs checkCnf.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Data;
using System;
using Mono.Data.Sqlite;
using System.Linq;
namespace PlanTable
{
    public class ConfigManager
    {
        private static ConfigManager instance;
        /**
       * 游戏配置表 <字段名>,<<类型,数据>>
       */
        public static Dictionary<String, Dictionary<int, ConfigBase>> classDataMap = new Dictionary<String, Dictionary<int, ConfigBase>>(30);
        static ConfigManager()
        {
        }

        public static ConfigManager GetInstance()
        {
            // The instance field is set before Init runs, so a GetInstance call made during Init
            // gets this same object instead of building another. The CurTimeOfMills difference is
            // logged after Init.
            if (instance == null)
            {
                long startTime = UtilsExtend.CurTimeOfMills();
                instance = new ConfigManager();
                instance.Init();
                Log.Error("load config");
                Debug.LogError(UtilsExtend.CurTimeOfMills() - startTime);

            }
            return instance;
        }

        public void Init()
        {

            // Runs before the Synthesis loop, which reads ConfigData.classDataMap through
            // GetConfigList.
            ConfigData.GetInstance();
            foreach (Synthesis per in GetConfigList<Synthesis>())
            {
                // Keyed by Deduct, not Id, so if two rows share a Deduct the later one wins. A
                // missing Synthesis table gives a null list, and the foreach throws.
                combineMap[per.Deduct] = per;
            }
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                checkCnf();
            }
        }
        public Global GetGlobalData()
        {
            // Takes the first row of the returned list and throws if the Global table is missing
            // (null) or empty.
            return GetConfigList<Global>()[0];
        }
        public Synthesis GetCombineCnf(int equipId)
        {
            Synthesis cnf;
            // Leaves cnf null when no Synthesis row has Deduct equal to equipId.
            combineMap.TryGetValue(equipId, out cnf);
            return cnf;
        }

        public Dictionary<Vector2Int, bool> mapData = new Dictionary<Vector2Int, bool>();

        private Dictionary<int, Synthesis> combineMap = new Dictionary<int, Synthesis>();
        /// <summary>
        /// Logs rows whose sprites can't be loaded: an empty LoadAll result logs the row's name and
        /// Id and does not throw. Items are always checked at item/ plus Looks. Magic and Buff
        /// names are checked under skill/ only when set; for example, FlyEffect "f1" loads
        /// skill/f1.
        /// </summary>
        void checkCnf()
        {
            foreach (Item per in GetConfigList<Item>())
            {
                var itemSprites = Resources.LoadAll<Sprite>("item/" + per.Looks);
                if (itemSprites == null || itemSprites.Length == 0)
                {
                    Log.Error(String.Format("道具图片资源不存在 {0}-{1}", per.Name, per.Id));
                }
            }
            foreach (Magic per in GetConfigList<Magic>())
            {
                if (!string.IsNullOrEmpty(per.CastRangeEffect))
                {
                    var sprites = Resources.LoadAll<Sprite>("skill/" + per.CastRangeEffect);
                    if (sprites == null || sprites.Length == 0)
                    {
                        Log.Error(String.Format("技能图片资源不存在 {0}-{1}", per.MagName, per.Id));
                    }
                }
                if (!string.IsNullOrEmpty(per.FlyEffect))
                {
                    var sprites = Resources.LoadAll<Sprite>("skill/" + per.FlyEffect);
                    if (sprites == null || sprites.Length == 0)
                    {
                        Log.Error(String.Format("技能图片资源不存在 {0}-{1}", per.MagName, per.Id));
                    }
                }
                if (!string.IsNullOrEmpty(per.HitEffect))
                {
                    var sprites = Resources.LoadAll<Sprite>("skill/" + per.HitEffect);
                    if (sprites == null || sprites.Length == 0)
                    {
                        Log.Error(String.Format("技能图片资源不存在 {0}-{1}", per.MagName, per.Id));
                    }
                }
                if (!string.IsNullOrEmpty(per.Atfirst))
                {
                    var sprites = Resources.LoadAll<Sprite>("skill/" + per.Atfirst);
                    if (sprites == null || sprites.Length == 0)
                    {
                        Log.Error(String.Format("技能图片资源不存在 {0}-{1}", per.MagName, per.Id));
                    }
                }
            }
            foreach (Buff per in GetConfigList<Buff>())
            {
                if (!string.IsNullOrEmpty(per.effectId))
                {
                    var sprites = Resources.LoadAll<Sprite>("skill/" + per.effectId);
                    if (sprites == null || sprites.Length == 0)
                    {
                        Log.Error(String.Format("技能图片资源不存在 {0}-{1}", per.Name, per.Id));
                    }
                }
            }
        }
            /**
             * 根据类名获取表
             */
            public static List<T> GetConfigList<T>() where T : ConfigBase
        {
            // The key is the simple class name, so GetConfigList<Item> looks up "Item". Null is
            // returned when no table has that name.
            var data = ConfigData.classDataMap.GetValue(typeof(T).Name);
            if (data != null)
            {
                return data.Values.ToList<ConfigBase,T>();
            }
            return null;
        }
    }

    /// <summary>
    /// Base of every row type here; each one adds its own columns to the shared Id field.
    /// </summary>
    public class ConfigBase
    {
        public int Id;
    }
}
