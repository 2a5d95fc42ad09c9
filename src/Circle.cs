/*
 * Keeps a radius that grows or shrinks by a signed step and draws a fixed unit-circle outline in
 * local space, so an outside scale set from that radius gives the visible size. Shrink points the
 * step downward, and once the radius drops to zero or below it is mirrored back positive with the
 * direction flipped, so a shrinking circle bounces into growing again.
 */
using UnityEngine;

public class Circle : MonoBehaviour {
    //Circle Controls
    private LineRenderer line;
    private int segments;
    private float radius;
    private float xradius, yradius;
    private float direction;
    public Circle(){
        segments = 200;
        xradius = 1.0f;
        yradius = 1.0f;
        direction = 1.0f;
    }
	public void SetRadius(float r){
        radius = r;
    }
    public void AddRadius(float speed){
        radius += speed * direction;
        // With radius 0.003, speed 0.005 and direction -1, the radius becomes -0.002; it is then
        // made 0.002 and the direction flips to +1.
        if(radius <= 0.0){
            radius *= -1.0f;
            ChangeDirection();
        }
    }
    public void ChangeDirection(){
        direction *= -1.0f;
    }
    public void Shrink(){
        // Unlike ChangeDirection, this always sets shrinking, so repeated calls in one frame do
        // not cancel each other out.
        direction = -1.0f;
    }
    public float GetRadius(){
        return radius;
    }
	// Use this for initialization
	void Start () {
        line = gameObject.GetComponent<LineRenderer>();
        line.SetVertexCount(segments + 1);
        line.useWorldSpace = false;
        CreatePoints();
	}
    //Circle Controls
    public void CreatePoints(){
        float x;
        float y;
        float z = 0.0f;
        float angle = 20.0f;
        // The loop writes segments + 1 points, 1.8 degrees apart for 200 segments, starting at 20
        // degrees; the last point lands at 380 degrees, which is the first point again, so the
        // outline closes.
        for(int i = 0;i < (segments + 1); i++){
            x = Mathf.Sin(Mathf.Deg2Rad * angle) * xradius;
            y = Mathf.Cos(Mathf.Deg2Rad * angle) * yradius;

            line.SetPosition(i, new Vector3(x, y, z));
            angle += (360.0f / segments);
        }
    }
    /// <summary>
    /// Only the other circle is turned to shrink and nudged one step; this circle turns when the
    /// other receives its own callback.
    /// </summary>
    private void OnCollisionEnter(Collision collision){
        Debug.Log("L:LKJHL:KJLK:JL:KJLKJ");
        if(collision.gameObject.GetComponent<Circle>() != null){
                  Debug.Log("Box went through!");
            collision.gameObject.GetComponent<Circle>().Shrink();
            collision.gameObject.GetComponent<Circle>().AddRadius(MainScript.SPEED);
        }
    }
}
