using UnityEngine;

/// <summary>
/// This class contains generic math functions. 
/// </summary>
public static class Mathfx
{
	public static bool IsZero(float Value, float Tolerance = 1e-06f)
	{
		return Mathf.Abs(Value) <= Tolerance;
	}

	public static bool IsEqual(float A, float B, float Tolerance = 1e-06f)
	{
		return Mathf.Abs(A - B) <= Tolerance;
	}

	/// <summary>
	/// Zero counts as positive, so Sign(0) returns 1.
	/// </summary>
	public static int Sign(float Value)
	{
		return Value < 0.0f ? -1 : 1;
	}
}
