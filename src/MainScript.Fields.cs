using UnityEngine;

// The part of MainScript that Unity's inspector fills in.
public partial class MainScript {
    Rect clearBtnRect = new Rect(10, 10, 200, 80);
    public GameObject[] clips;
}
