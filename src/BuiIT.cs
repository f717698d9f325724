/*
 * Relays a click on this object to the assigned DistanceLabes's Buy.
 */
using UnityEngine;

public class BuiIT : MonoBehaviour 
{
	public DistanceLabes dist;
	
	void Start () 
	{
		
	}
	void Update () 
	{
		
	}
	void OnClick()
	{
		dist.Buy ();
	}
}
