/*
 * Scrolls the object's main texture along V each frame, with the offset computed from total
 * elapsed time.
 */
using System;
[Serializable]
public class UV : UnityEngine.MonoBehaviour
{
    #region Fields
    public float scrollSpeed = 0.1F;
    private UnityEngine.Mesh mesh;
    private UnityEngine.Vector2[] lastUV;
    #endregion
    #region Methods
    public virtual void Start()
    {
        this.mesh = this.transform.GetComponent<UnityEngine.MeshFilter>().mesh;
        this.lastUV = this.mesh.uv;
    }
    public virtual void Update()
    {
        SwapUVs();
    }
    public virtual void SwapUVs()
    {
        // The offset follows total elapsed time, not per-frame steps; at scrollSpeed 0.1, after 5
        // seconds the V offset is -0.5.
        float offset = UnityEngine.Time.time * scrollSpeed;
        this.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0f, -offset);
    }
    virtual public void Main()
    {
    }
    #endregion
}
