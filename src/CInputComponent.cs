using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Binds input buttons, by name, to callbacks that run in the frame in which
/// the button is pressed or released.
/// </summary>
public class CInputComponent : MonoBehaviour
{
	#region Attributes
	private List<(string ActionName, InputEvent Event, Action Callback)> Bindings = new List<(string, InputEvent, Action)>();
	#endregion

	#region Methods
	public void BindAction(string ActionName, InputEvent Event, Action Callback)
	{
		Bindings.Add((ActionName, Event, Callback));
	}
	#endregion

	#region Unity Callbacks
	void Update () 
	{
		foreach (var Binding in Bindings)
		{
			if(Binding.Event == InputEvent.Pressed ? Input.GetButtonDown(Binding.ActionName) : Input.GetButtonUp(Binding.ActionName))
			{
				Binding.Callback();
			}
		}
	}
	#endregion
}
