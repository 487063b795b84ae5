/// <summary>
/// When a bound input action fires: as its button goes down, or as it comes up.
/// </summary>
public enum InputEvent
{
	Pressed,
	Released
}
