using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A simple object in that when is passed through another platform
/// it will turn green, another simple object may interact with it
/// through this.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(Animator), typeof(Animation))]
public class Button : MonoBehaviour 
{
	#region Properties
	/// <summary>
	/// This is the responsiblity of the class that may utilize ths
	/// </summary>
	public bool Pressed { get { return _pressed; } }

	/// <summary>
	/// If the objects that interact with this object has a tag
	/// that is equal to say "Mover"
	/// While this list contains that tag only objects with "Mover"
	/// tag may press the button.
	/// </summary>
	[SerializeField]
	private List<string> GameObjectTag = new List<string>();
	#endregion

	#region Attributes
	/// <summary>
	/// Set when an object with a matching tag enters the trigger,
	/// cleared when the last such object leaves.
	/// </summary>
	private bool _pressed = false;

	private Animator anim;

	private BoxCollider2D Box;

	/// <summary>
	/// Number of matching objects currently inside the trigger; the button stays pressed while it
	/// is above zero.
	/// </summary>
	private int PressedCount;
	#endregion

	#region Unity Callbacks
	// Use this for initialization
	void Start () 
	{
		Box = GetComponent<BoxCollider2D>();
		// OnTriggerEnter2D and OnTriggerExit2D only fire for trigger colliders, so the box is
		// forced into trigger mode.
		if(!Box.isTrigger)
		{
			 Box.isTrigger = true;
		}
		anim = GetComponent<Animator>();
		PressedCount = 0;
	}

	/// <summary>
	/// When this object collides with another object with an attribute "Pressed" 
	/// it will play the "Pressed" Animation state.
	/// </summary>
	void FixedUpdate () 
	{
		anim.SetBool(Animator.StringToHash("Pressed"), Pressed);
	}

	/// <summary>
	/// This will violate the principle of least knowledge
	/// In this example we have not decoupled player enough.
	/// </summary>
	void OnTriggerEnter2D (Collider2D Col) 
	{
		// A tag listed twice counts the object twice; exit subtracts the same amount, so the count
		// stays balanced.
		for (int i = 0; i < GameObjectTag.Count; i++) 
		{
			if(Col.gameObject.tag.Equals(GameObjectTag[i]))
			{
				_pressed = true;
				PressedCount++;
			}
		}
	}

	/// <summary>
	/// This will violate the principle of least knowledge
	/// In this example we have not decoupled player enough.
	/// </summary>
	void OnTriggerExit2D (Collider2D Col) 
	{
		for (int i = 0; i < GameObjectTag.Count; i++) 
		{
			if(Col.gameObject.tag.Equals(GameObjectTag[i]))
			{
				PressedCount--;
			}
		}
		// Pressed clears only after the last matching object leaves.
		if(PressedCount == 0)
		{
			_pressed = false;
		}

	}
	#endregion
}
