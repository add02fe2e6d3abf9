/*
 * Turns touches on a UI image into a joystick direction. Pointer down and drag map the touch point
 * to x and z values clamped to length 1. They then move the first child image, the knob, inside
 * the background. Pointer up resets both to zero. Other code reads InputDirection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
namespace UnityStandardAssets.Vehicles.Ball
{
	public class VirtualJoystick : MonoBehaviour , IDragHandler , IPointerUpHandler , IPointerDownHandler
	{
		private UnityEngine.UI.Image bgimg;
		private UnityEngine.UI.Image joystickimg;
		public Vector3 InputDirection{ set ; get;}

		// Use this for initialization
		void Start () 
		{
			bgimg = GetComponent<UnityEngine.UI.Image>();
			joystickimg = transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ();
			InputDirection=Vector3.zero;
		}


		public virtual void OnDrag(PointerEventData ped)
		{
						var pos = Vector2.zero;
						if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgimg.rectTransform, ped.position 
				, ped.pressEventCamera, out pos))
				
				{
						// Divides by the background size, so pos becomes a fraction of its width
						// and height.
						pos.x = (pos.x / bgimg.rectTransform.sizeDelta.x);
						pos.y = (pos.y / bgimg.rectTransform.sizeDelta.y);

						// Maps to -1 through 1: with pivot 0, pos 0.75 gives 0.5; with pivot 1,
						// pos runs from -1 to 0 and -0.25 gives 0.5.
						float x = (bgimg.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;
						float y = (bgimg.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;

						InputDirection = new Vector3(x, 0,y);
						// Clamps diagonal input, so (1,0,1) becomes about (0.707,0,0.707).
						InputDirection = (InputDirection.magnitude > 1) ? InputDirection.normalized : InputDirection;

						// The knob moves at most a third of the background size from its anchor.
						joystickimg.rectTransform.anchoredPosition = new Vector3(InputDirection.x * (bgimg.rectTransform.sizeDelta.x / 3)
								, InputDirection.z * (bgimg.rectTransform.sizeDelta.y / 3));
				}
		

		}







		public virtual void OnPointerDown(PointerEventData ped)
		{
						// A press counts as a drag, so the direction updates at once on touch.
						OnDrag(ped);
		}

		public	virtual void OnPointerUp(PointerEventData ped)
		{
						InputDirection = Vector3.zero;
						joystickimg.rectTransform.anchoredPosition = Vector3.zero;


		}



	}
}
