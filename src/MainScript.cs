/*
 * Clones the object named Circle at each mouse click and grows every clone each frame. A clone
 * that overlaps an existing circle on creation is destroyed at once. Update scales each clone by
 * its radius, advances that radius, and turns any overlapping pair to shrink while a random clip
 * plays. The Clear button destroys every clone. Start must run before any click, because it finds
 * the template and creates the list.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class MainScript : MonoBehaviour {
    GameObject circle;
    List<GameObject> circles;
    static Vector3 constVector = new Vector3(1.0f, 1.0f, 1.0f);
    System.Random rand;
    public static float SPEED = 0.005f;
    public MainScript(){
        rand = new System.Random();
    }

    // Use this for initialization
    void Start () {
        circle = GameObject.Find("Circle");
        circles = new List<GameObject>();
    }
    void OnMouseDown(){
        GameObject cir = (GameObject)Instantiate(circle);
        // A depth of 10 puts the click point ten units in front of the camera.
        cir.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
        circles.Add(cir);
        
        // Breaking right after Remove keeps the loop from stepping through the list it has just
        // changed.
        foreach (GameObject c in circles){
            if(Vector3.Distance(c.transform.position, cir.transform.position) < (c.GetComponent<Circle>().GetRadius() + cir.GetComponent<Circle>().GetRadius())){
                Destroy(cir);
                circles.Remove(cir);
                break;
            }
        }
    }
    void OnGUI(){
        if(GUI.Button(clearBtnRect, "<size=40>Clear</size>")){
            foreach (GameObject c in circles){
                Destroy(c);
            }
            circles.Clear();
        }
    }
    // Update is called once per frame
    void Update () {
        foreach (GameObject c in circles){
            // The scale uses the radius from before this frame's AddRadius, so the drawn size
            // trails the stored radius by one step.
            c.transform.localScale = constVector * c.GetComponent<Circle>().GetRadius();
            c.GetComponent<Circle>().AddRadius(SPEED);
         
            // Each touching pair is seen twice per frame, once from each side; both then shrink.
            foreach (GameObject d in circles){
                if(d != c){
                    if(Vector3.Distance(c.transform.position, d.transform.position) < (c.GetComponent<Circle>().GetRadius() + d.GetComponent<Circle>().GetRadius())){
                        c.GetComponent<Circle>().Shrink();
                        d.GetComponent<Circle>().Shrink();
                        clips[rand.Next(clips.Length)].audio.Play();
                    }
                }
            }
        }
    }
}
