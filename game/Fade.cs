/// <summary>
/// Direction of a fade: In goes from 0 to 1, Out from 1 to 0.
/// </summary>
public enum Fade
{
	In,
	Out
}
