/// <summary>
/// Option sets for path following: orientation, wrapping and end-point handling.
/// </summary>
public enum eOrientationMode
{
	NODE,
	TANGENT
}
public enum eWrapMode
{
	ONCE,
	LOOP
}
public enum eEndPointsMode
{
	AUTO,
	AUTOCLOSED,
	EXPLICIT
}
