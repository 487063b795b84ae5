using UnityEngine;

/// <summary>
/// Works out the monster's movement mode each physics step from the velocity of its Rigidbody2D.
/// </summary>
[RequireComponent(typeof(Rigidbody2D))]
public class MonsterMovement : MonoBehaviour
{
	#region Properties
	public bool IsIdle { get; private set; }
	public bool IsWalking { get; private set; }
	public bool IsJumping { get; private set; }
	public bool IsInAir { get; private set; }
	public bool IsLanding { get; private set; }
	public bool IsFalling { get; private set; }
	#endregion

	#region Attributes
	private Rigidbody2D Body;
	#endregion

	#region Unity Callbacks
	// Use this for initialization
	void Start () 
	{
		Body = GetComponent<Rigidbody2D>();
	}

	/// <summary>
	/// In air while moving vertically: jumping up, falling down. On the ground walking
	/// while moving horizontally, else idle; landing only in the first step back on the ground.
	/// </summary>
	void FixedUpdate () 
	{
		Vector2 Velocity = Body.velocity;
		bool WasInAir = IsInAir;
		IsInAir = !Mathfx.IsZero(Velocity.y);
		IsJumping = IsInAir && Mathfx.Sign(Velocity.y) > 0;
		IsFalling = IsInAir && !IsJumping;
		IsLanding = WasInAir && !IsInAir;
		IsWalking = !IsInAir && !Mathfx.IsZero(Velocity.x);
		IsIdle = !IsInAir && !IsWalking;
	}
	#endregion
}
