/*
 * At start, sizes this UI element to the canvas's sizeDelta, copying its width and height.
 */
using UnityEngine;

public class reiszing : MonoBehaviour
{
	public GameObject canvas;

	private void Start()
	{
		base.GetComponent<RectTransform>().sizeDelta = new Vector2(this.canvas.GetComponent<RectTransform>().sizeDelta.x, this.canvas.GetComponent<RectTransform>().sizeDelta.y);
	}

	private void Update()
	{
	}
}
