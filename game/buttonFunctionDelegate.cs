/// <summary>
/// Callback signature for handlers taking no arguments and returning nothing.
/// </summary>
public delegate void buttonFunctionDelegate();
