/*
 * Pooled wrapper that pairs a Unity object with a number taken from its name and compares by that
 * number, so lists of wrappers sort in name-number order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MyScripts;
class SrcBean : IComparable<SrcBean>
{
    /// <summary>
    /// Shared by all instances: ReadOne takes entries from it and Return puts them back.
    /// </summary>
    private static Queue<SrcBean> pool = new Queue<SrcBean>();
    public int nameNum;//utilsExtend 提取数字
    public object obj;
    /// <summary>
    /// obj must not be null, because its name is read in both branches.
    /// </summary>
    public static SrcBean ReadOne(UnityEngine.Object obj)
    {
        if (pool.Count > 0)
        {
            var tm = pool.Dequeue();
            tm.obj = obj;
            tm.nameNum = UtilsExtend.FindDigit(obj.name);
            return tm;
        }
        else
        {
            return new SrcBean
            {
                obj = obj,
                nameNum = UtilsExtend.FindDigit(obj.name)
            };
        }
    }
    /// <summary>
    /// Clears the references before pooling; the caller must not keep using this instance
    /// afterwards.
    /// </summary>
    public void Return(){
        this.obj = null;
        this.nameNum = 0;
        pool.Enqueue(this);
    }

    /// <summary>
    /// Sorts by nameNum in ascending order, and equal numbers return 0.
    /// </summary>
    public int CompareTo(SrcBean other)
    {
        if (this.nameNum > other.nameNum)
        {
            return 1;
        }
        else if (this.nameNum < other.nameNum)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
