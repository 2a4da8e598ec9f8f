/*
 * Keeps two process-wide registries of named events. Parameterless listeners are grouped in
 * MyEvent objects keyed by string, and object-taking listeners are kept in plain lists under a
 * separate key space. The EType overloads convert the enum with ToString, so EType.X and the
 * string "X" reach the same entry. Listeners stay registered until they are removed or cleared,
 * and nothing ties them to their owner's lifetime.
 */
using System;
using System.Collections.Generic;

public class EventManager
{
    private static EventManager singleton = null;

    /// <summary>
    /// Static, so the table is shared through Singleton and the instance itself holds no state.
    /// </summary>
    private static readonly Dictionary<string, MyEvent> _eventDict = new Dictionary<string, MyEvent>();

    private static readonly Dictionary<string, List<Action<object>>> _selfEvent = new Dictionary<string, List<Action<object>>>();

    private EventManager()
    { }

    public static EventManager Singleton
    {
        get
        {
            if (singleton == null)
            {
                singleton = new EventManager();
            }
            return singleton;
        }
    }

    /// <summary>
    /// 添加事件
    /// </summary>
    public void Add(EType eventType, Action listener)
    {
        if (!_eventDict.ContainsKey(eventType.ToString()))
        {
            _eventDict.Add(eventType.ToString(), new MyEvent());
        }

        _eventDict[eventType.ToString()].AddListener(listener);
    }

    /// <summary>
    /// 添加事件
    /// </summary>
    public void Add(string eventType, Action listener)
    {
        if (!_eventDict.ContainsKey(eventType))
        {
            _eventDict.Add(eventType, new MyEvent());
        }

        _eventDict[eventType].AddListener(listener);
    }

    /// <summary>
    /// 移除事件（需要调用，否则永久存在于字典中，如果事件对象未被销毁，持有者就不会被销毁）
    /// </summary>
    public void Remove(EType eventType, Action listener)
    {
        // The null-conditional call does nothing when the lookup yields no event.
        _eventDict.GetValue(eventType.ToString())?.RemoveListener(listener);
    }

    /// <summary>
    /// 移除事件（需要调用，否则永久存在于字典中，如果事件对象未被销毁，持有者就不会被销毁）
    /// </summary>
    public void Remove(string eventType, Action listener)
    {
        // Unlike the EType overload, an unknown key first gets an empty event registered, and the
        // removal then finds nothing.
        if (!_eventDict.ContainsKey(eventType))
        {
            _eventDict.Add(eventType, new MyEvent());
        }

        _eventDict[eventType].RemoveListener(listener);
    }

    public void Clear(EType eventType)
    {
        _eventDict.GetValue(eventType.ToString())?.ClearListener();
    }

    public void Clear(string eventType)
    {
        _eventDict.GetValue(eventType)?.ClearListener();
    }

    public void Invoke(EType eventType)
    {
        _eventDict.GetValue(eventType.ToString())?.Invoke();
    }

    public void Invoke(string eventType)
    {
        _eventDict.GetValue(eventType)?.Invoke();
    }

    public void InvokeType<T>(string eventType, T t)
    {
        if (!_selfEvent.TryGetValue(eventType, out var list))
            return;
        // Iterates a copy so a listener may change this key's list while running; the argument
        // reaches listeners boxed as object.
        foreach (var action in list.ToArray())
        {
            action?.Invoke(t);
        }
    }
        
    /// <summary>
    /// 添加事件
    /// </summary>
    public void AddType(string eventType, Action<object> listener)
    {
        if (_selfEvent.TryGetValue(eventType, out var list))
        {
            list.Add(listener);
        }
        else
        {
            list = new List<Action<object>>() { listener };
            _selfEvent[eventType] = list;
        }
    }

    public void ClearType(string eventType)
    {
        // Drops every listener for the key at once, since this table has no per-listener removal.
        _selfEvent.Remove(eventType);
    }

}
