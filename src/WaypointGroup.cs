/*
 * Treats this object's children, in hierarchy order, as an ordered list of waypoints, built in
 * Start. In the editor it rebuilds the list on every gizmo draw, marks each point with a sphere
 * and draws a line to the next one. A line is red where Physics.Linecast hits a collider between
 * the two points and green otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaypointGroup : MonoBehaviour {
	
	private Transform myTransform;
	public bool drawWaypoints = true;

	[HideInInspector]
	public List<Transform> wayPoints = new List<Transform>();

	void Start (){
		
		myTransform = transform;
		
		// Clearing first keeps repeated builds from duplicating points.
		wayPoints.Clear();
		
		for(int i = 0; i < myTransform.childCount; ++i) {
			wayPoints.Add(myTransform.GetChild(i));
			
		}
		
	}
	
	void OnDrawGizmos () {
		
		if (drawWaypoints) {
			myTransform = transform;
			
			wayPoints.Clear();
			
			for(int i = 0; i < myTransform.childCount; ++i) {
				wayPoints.Add(myTransform.GetChild(i));
				
			}
			
			
			if(wayPoints != null && wayPoints.Count != 0) {
				
				
				
				for(int i = 0; i < wayPoints.Count; ++i) {
					
					if(wayPoints[i] != null) {
						
						Gizmos.color = Color.green;
						Gizmos.DrawWireSphere(wayPoints[i].position, 0.3f);
						
						if(i != wayPoints.Count-1) {
							
							
							if(wayPoints[i+1] != null) {
								
								if(wayPoints.Count > 1) {
									// Red marks a segment that a collider blocks.
									if(Physics.Linecast(wayPoints[i].position, wayPoints[i+1].position)) {
										
										
										Gizmos.color = Color.red;
										Gizmos.DrawLine(wayPoints[i].position, wayPoints[i+1].position);
										
									} else {
										
										Gizmos.color = Color.green;
										Gizmos.DrawLine(wayPoints[i].position, wayPoints[i+1].position);
										
									}
								}
							}
							
						}
						
					}
					
				}
			}
		}
	}
}
