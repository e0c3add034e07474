/*
 * Rotates the object by a one-finger drag: the angles at touch start are saved, and each move sets
 * yaw and pitch from the drag distance as a share of the screen size, with roll kept at zero.
 */
using System;
using UnityEngine;

[Serializable]
public partial class CameraScript : MonoBehaviour
{
	public float senstivity;
	private float xAngle, yAngle, xAngTemp, yAngTemp;
	private Vector2 firstpoint, secondpoint;
	
	public CameraScript()
	{
		senstivity = 0.5f;
	}
	
	public virtual void Start()
	{
		xAngle = this.transform.localEulerAngles.y;
		yAngle = this.transform.localEulerAngles.x;
		this.transform.rotation = Quaternion.Euler(yAngle,xAngle,0);
	}
	
	public virtual void Update()
	{
		if(UnityEngine.Input.touchCount==1)
		{
			if(UnityEngine.Input.GetTouch(0).phase==TouchPhase.Began)
			{
				firstpoint = UnityEngine.Input.GetTouch(0).position;
				xAngTemp = xAngle;
				yAngTemp = yAngle;
			}
			if(UnityEngine.Input.GetTouch(0).phase==TouchPhase.Moved)
			{
				secondpoint = UnityEngine.Input.GetTouch(0).position;
				// At sensitivity 0.5, a drag across the full screen width adds 90 degrees of yaw;
				// an upward drag lowers the pitch angle.
				xAngle = xAngTemp + ((secondpoint.x - firstpoint.x)*180*senstivity)/Screen.width;
				yAngle = yAngTemp - ((secondpoint.y - firstpoint.y)*90*senstivity)/Screen.height;
				this.transform.rotation = Quaternion.Euler(yAngle,xAngle,0);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
