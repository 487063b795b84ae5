using UnityEngine;

/// <summary>
/// The responsiblity of MonsterAnimate is to encapsulate all the MonsterAnimating logic
/// and the monster from Unity3D
/// </summary>
[RequireComponent(typeof(Animator), typeof(Animation))]
public class MonsterAnimate : MonoBehaviour
{
	#region Attributes
	private Animator anim;

	/// <summary>
	/// Cache for movemnet mode of monster
	/// </summary>
	private MonsterMovement Movement;
	#endregion

	#region Unity Callbacks
	// Use this for initialization
	void Start () 
	{
		// Start expects a parent carrying MonsterMovement; the movement state lives there, not on
		// this child.
		anim = GetComponent<Animator>();

		//Since mbehaviour is attached to child of parent, we need reference
		//to the myMovement
		Movement = transform.parent.GetComponent<MonsterMovement>();
	}

	/// <summary>
	/// Monsteranimate uses a hash for the names of monster_animate. 
	/// This is because hashing is faster than string comparison.
	/// </summary>
	/// <returns>
	/// The hash.
	/// </returns>
	/// <param name='name'>
	/// Name.
	/// </param>
	private int Hash(string name)
	{
		return Animator.StringToHash(name);
	}

	/// <summary>
	/// Each physics step copies the movement flags into Animator bools; these names must match
	/// parameters in the Animator controller.
	/// </summary>
	protected void FixedUpdate()
	{
		anim.SetBool(Hash("Idle"), Movement.IsIdle);
		anim.SetBool(Hash("Walk"), Movement.IsWalking);
		anim.SetBool(Hash("Jump"), Movement.IsJumping);
		anim.SetBool(Hash("InAir"), Movement.IsInAir);
		anim.SetBool(Hash("Landing"), Movement.IsLanding);
		anim.SetBool(Hash("Fall"), Movement.IsFalling);
	}
	#endregion
}
