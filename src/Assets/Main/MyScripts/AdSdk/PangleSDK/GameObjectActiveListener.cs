/*
 * Gives a caller a bool callback whenever a GameObject becomes enabled (true) or disabled (false),
 * adding the listener component on first use and reusing it after that.
 */
using System;
using UnityEngine;

public class GameObjectActiveListener : MonoBehaviour
{
    private Action<bool> enableEvent;
    /// <summary>
    /// Overwrites any earlier callback, so only the most recent subscriber is notified.
    /// </summary>
    public void ListenEnableDisableEvent(Action<bool> a){
        enableEvent = a;
    }
    void OnEnable()
    {
        enableEvent?.Invoke(true);
    }
    void OnDisable()
    {
        enableEvent?.Invoke(false);
    }
}

public static class _GameObjectActiveListener{
    /// <summary>
    /// Reusing an existing component keeps repeated calls from stacking listeners on one object.
    /// </summary>
    public static void ListenActiveEvent(this GameObject obj,Action<bool>active){
        var com = obj.GetComponent<GameObjectActiveListener>();
        if(com == null){
            com = obj.AddComponent<GameObjectActiveListener>();
        }
        com.ListenEnableDisableEvent(active);
    }
    public static void ListenActiveEvent(this Transform obj,Action<bool>active){
        ListenActiveEvent(obj.gameObject,active);
    }
}
