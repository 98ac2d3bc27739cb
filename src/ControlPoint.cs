/*
 * Draws editor gizmos at this object's transform. It can draw a translucent sphere, then three
 * coloured arrows along the local forward (blue), up (green) and right (red) axes. Unity calls
 * OnDrawGizmos in the editor. The method reads only the public fields and the current transform
 * and keeps no state between calls. Each arrow is a shaft plus four short barbs that form its
 * head.
 */
using UnityEngine;

public class ControlPoint : MonoBehaviour
{
	/// <summary>
	/// Scales every arrow and the sphere radius, so arrows are this many units long.
	/// </summary>
	public float gizmoSize    = 0.5f;
	
	public bool spherePoint   = true;
	/// <summary>
	/// Alpha 0.1 keeps the default sphere faint, so the arrows stay visible through it.
	/// </summary>
	public Color sphereColor  = new Color(0, 0, 0, 0.1f);
	/// <summary>
	/// Multiplied by gizmoSize to give the radius: with the defaults, 0.1 × 0.5 = 0.05.
	/// </summary>
	public float sphereScale  = 0.1f;	
	
	
	public void OnDrawGizmos()
	{
		// A disabled component draws nothing, not even the sphere.
		if(! this.enabled)
			return;
		
		// point
		if(spherePoint)
		{
			Gizmos.color = sphereColor;
			Gizmos.DrawSphere(this.transform.position , sphereScale * gizmoSize);
		}		
		
		// z	
		Gizmos.color = Color.blue;	
		Gizmos.DrawLine(this.transform.position, this.transform.position + this.transform.forward * gizmoSize * 1.0f);
		// Each barb runs from the tip (1.0 × gizmoSize along the axis) back to 0.8 along and 0.2
		// to the side. With gizmoSize 0.5, that is from 0.5 forward to 0.4 forward and 0.1 up. The
		// next three lines point down, right and left.
		Gizmos.DrawLine(this.transform.position + this.transform.forward * gizmoSize * 1.0f, this.transform.position + this.transform.forward * gizmoSize * 0.8f + this.transform.up * gizmoSize * 0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.forward * gizmoSize * 1.0f, this.transform.position + this.transform.forward * gizmoSize * 0.8f + this.transform.up * gizmoSize * -0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.forward * gizmoSize * 1.0f, this.transform.position + this.transform.forward * gizmoSize * 0.8f + this.transform.right * gizmoSize * 0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.forward * gizmoSize * 1.0f, this.transform.position + this.transform.forward * gizmoSize * 0.8f + this.transform.right * gizmoSize * -0.2f);
		
		// y	
		Gizmos.color = Color.green;	
		Gizmos.DrawLine(this.transform.position, this.transform.position + this.transform.up * gizmoSize);
		// Same head shape on the up axis, with barbs leaning along forward and right.
		Gizmos.DrawLine(this.transform.position + this.transform.up * gizmoSize * 1.0f, this.transform.position + this.transform.up * gizmoSize * 0.8f + this.transform.forward * gizmoSize * 0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.up * gizmoSize * 1.0f, this.transform.position + this.transform.up * gizmoSize * 0.8f + this.transform.forward * gizmoSize * -0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.up * gizmoSize * 1.0f, this.transform.position + this.transform.up * gizmoSize * 0.8f + this.transform.right * gizmoSize * 0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.up * gizmoSize * 1.0f, this.transform.position + this.transform.up * gizmoSize * 0.8f + this.transform.right * gizmoSize * -0.2f);
		
		// x	
		Gizmos.color = Color.red;	
		Gizmos.DrawLine(this.transform.position, this.transform.position + this.transform.right * gizmoSize);
		// Same head on the right axis, with barbs leaning along up and forward.
		Gizmos.DrawLine(this.transform.position + this.transform.right * gizmoSize * 1.0f, this.transform.position + this.transform.right * gizmoSize * 0.8f + this.transform.up * gizmoSize * 0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.right * gizmoSize * 1.0f, this.transform.position + this.transform.right * gizmoSize * 0.8f + this.transform.up * gizmoSize * -0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.right * gizmoSize * 1.0f, this.transform.position + this.transform.right * gizmoSize * 0.8f + this.transform.forward * gizmoSize * 0.2f);
		Gizmos.DrawLine(this.transform.position + this.transform.right * gizmoSize * 1.0f, this.transform.position + this.transform.right * gizmoSize * 0.8f + this.transform.forward * gizmoSize * -0.2f);		
		
	}
}
