/// <summary>
/// Generic allign options
/// </summary>
public enum GenericAlign{
	/// <summary>
	/// Values run 1 to 9 row by row. Zero is not a member.
	/// </summary>
	TOP_LEFT = 1,
	TOP_CENTER = 2,
	TOP_RIGHT = 3,
	MIDDLE_LEFT = 4,
	MIDDLE_CENTER = 5,
	MIDDLE_RIGHT = 6,
	BOTTON_LEFT = 7,
	BOTTON_CENTER = 8,
	BOTTON_RIGHT = 9,
}
