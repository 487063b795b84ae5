using UnityEngine;

[RequireComponent(typeof(CInputComponent))]
public class EnterToStart : MonoBehaviour 
{
	#region Attributes
	private CInputComponent InputComponent;
	#endregion

	#region Properties
	/// <summary>
	/// Build index of the scene to load; set it in the Inspector.
	/// </summary>
	[SerializeField]
	private int LevelToGoTo = -1;
	#endregion

	#region Unity Callbacks
	// Use this for initialization
	void Start () 
	{
		InputComponent = GetComponent<CInputComponent>();
		// Fires when Enter is released, not when it is pressed.
		InputComponent.BindAction("Enter", InputEvent.Released, OnEnter);
	}

	/// <summary>
	/// Raises the enter event.
	/// </summary>
	private void OnEnter()
	{
		Application.LoadLevel(LevelToGoTo);
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () 
	{
	}
	#endregion
}
