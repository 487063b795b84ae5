/*
 * Opens the Website address in the browser when clicked, and recolours the assigned TextMesh while
 * the mouse hovers over this object's collider.
 */
using UnityEngine;

public class OpenWebsite : MonoBehaviour 
{
	#region Properties
	[SerializeField]
	private TextMesh Text;

	[SerializeField]
	private string Website = string.Empty;

	[SerializeField]
	private Color MouseOverColor = Color.blue;

	[SerializeField]
	private Color MouseExitColor = Color.white;
	#endregion

	void Start()
	{

	}

	void OnMouseDown()
	{
		if(string.Empty != Website)
		{
			Application.OpenURL(Website);
		}
	}

	/// <summary>
	/// Unity calls this every frame the pointer stays over the collider; OnMouseExit then restores
	/// MouseExitColor.
	/// </summary>
	void OnMouseOver()
	{
		Text.color = MouseOverColor;
	}

	void OnMouseExit()
	{
		Text.color = MouseExitColor;
	}
}
