using UnityEngine;

public class ShowHide : MonoBehaviour 
{
	public bool show;
	public GameObject obj;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnClick()
	{
		if (show) {
						obj.SetActive (true);
				} else {
			obj.SetActive(false);
			// Puts the object at a fixed height when hidden, so it reappears there the next time
			// it is shown.
			obj.transform.position = new Vector3(obj.transform.position.x, -1.888695f, obj.transform.position.z);
				}

	}
}
