/*
 * At start, sizes this UI element from the canvas, in full for background or in part for button;
 * if both are set, the button size wins.
 */
using UnityEngine;

public class resize : MonoBehaviour
{
	public GameObject canvase;

	public bool background;

	public bool button;

	private void Start()
	{
		if (this.background)
		{
			base.GetComponent<RectTransform>().sizeDelta = new Vector2(this.canvase.GetComponent<RectTransform>().sizeDelta.x, this.canvase.GetComponent<RectTransform>().sizeDelta.y);
		}
		if (this.button)
		{
			// Example: a 770 by 1100 canvas gives a 160 by 100 button.
			base.GetComponent<RectTransform>().sizeDelta = new Vector2(this.canvase.GetComponent<RectTransform>().sizeDelta.x / 4.8125f, this.canvase.GetComponent<RectTransform>().sizeDelta.y / 11f);
		}
	}

	private void Update()
	{
	}
}
