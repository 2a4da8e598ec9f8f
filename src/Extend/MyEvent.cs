/*
 * Keeps an ordered list of parameterless callbacks and calls them in registration order.
 */
using System;
using System.Collections.Generic;

public class MyEvent
{
    private List<Action> _allListener;

    public MyEvent()
    {
        _allListener = new List<Action>();
    }

    public void AddListener(Action listener)
    {
        _allListener.Add(listener);
    }

    public void RemoveListener(Action listener)
    {
        // List.Remove drops only the first match, so a listener added twice must be removed twice.
        _allListener.Remove(listener);
    }


    public void ClearListener()
    {
        _allListener.Clear();
    }

    public void Invoke()
    {
        // A snapshot lets listeners add or remove listeners during dispatch.
        foreach (var listener in _allListener.ToArray())
        {
            listener?.Invoke();
        }
    }
}
