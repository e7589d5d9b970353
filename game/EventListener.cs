/*
 * Dispatches string-typed events to callbacks kept per component. AddEventListener stores each
 * callback as a ListenerPair holding the type, the callback and the EventListener it was added
 * through. DispatchEvent stamps that component as the event's target and calls every pair whose
 * type and owner both match. RemoveEventListener drops pairs by type and callback. The list is
 * created on the first add, so removing or dispatching before any add does nothing.
 */
#region Using Directives

using System.Collections.Generic;

using UnityEngine;

#endregion

#region EventListener

public class EventListener : MonoBehaviour
{
    //
    // List Container of ListenerPairs
    //
    public List<ListenerPair> listenerPairList;

    /// <summary>
    /// Duplicates are not checked, so adding the same type and callback twice stores two pairs and
    /// the callback runs twice per dispatch.
    /// </summary>
    public void AddEventListener(string type, EventFunction listener)
    {
        if (listenerPairList == null)
        {
            listenerPairList = new List<ListenerPair>();
        }

        listenerPairList.Add(new ListenerPair(type, listener, this));
    }

    public void RemoveEventListener(string type, EventFunction listener)
    {
        if (listenerPairList == null)
        {
            return;
        }

        // Walking from the end lets RemoveAt shift only entries already visited. Every pair
        // matching both type and callback is removed, so duplicates all go at once.
        for (int i = listenerPairList.Count - 1; i >= 0; i--)
        {
            if (listenerPairList[i].type == type && listenerPairList[i].listener == listener)
            {
                listenerPairList.RemoveAt(i);
            }
        }
    }

    public void DispatchEvent(UnityEvent e)
    {
        // With no listeners the event's target stays null, because target is only assigned inside
        // this branch.
        if (listenerPairList != null && listenerPairList.Count > 0)
        {
            //
            // Sets the event target.
            //
            e.target = this;

            //
            // Iterates the list in reverse order to allow remove operations.
            //
            for (int i = listenerPairList.Count - 1; i >= 0; i--)
            {
                // Pairs added through AddEventListener always carry this component as owner.
                // Entries put straight into the public list with another owner are skipped.
                if (listenerPairList[i].type == e.type && listenerPairList[i]._object == e.target)
                {
                    listenerPairList[i].listener(e);
                }
            }
        }
    }
}

/// <summary>
/// Plain record of one registration. It has no behavior of its own.
/// </summary>
public class ListenerPair
{
    public string type;
    public EventFunction listener;
    public object _object;

    public ListenerPair(string type, EventFunction listener, object _object)
    {
        this.type = type;
        this.listener = listener;
        this._object = _object;
    }
}

#endregion

#region UnityEvent

public class UnityEvent
{
    /// <summary>
    /// These are static fields rather than constants, so they can be reassigned at run time. Type
    /// matching uses string ==, which compares contents.
    /// </summary>
    public static string COMPLETE = "complete";
    public static string START = "start";
    public static string CHANGE = "change";
    public static string LOADED = "loaded";

    private string _type;
    /// <summary>
    /// Assigned by DispatchEvent just before the callbacks run, so a callback can read which
    /// component raised the event.
    /// </summary>
    public EventListener target;

    public UnityEvent(string type)
    {
        _type = type;
        target = null;
    }

    public string type
    {
        get
        {
            return _type;
        }
    }
}

#endregion
