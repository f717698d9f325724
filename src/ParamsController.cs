using UnityEngine;

/// <summary>
/// Holds the cars' parameters, set in the scene, that size the stat bars.
/// </summary>
public class ParamsController : MonoBehaviour 
{
	public Parameters carParams;
}
