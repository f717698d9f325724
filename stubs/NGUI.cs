// Stand-in for the NGUI interface kit: a label's text and a texture widget's texture, kept as
// plain state for the host to read.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}
