/// <summary>
/// Callback signature for handlers that receive a UnityEvent and return nothing.
/// </summary>
public delegate void EventFunction(UnityEvent e);
