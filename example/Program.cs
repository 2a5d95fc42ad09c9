using System;
using UnityEngine;

// Does Unity's part: builds the scene, then runs frames for the input lines.
public static class Program {
    public static void BuildScene() {
        // Each new GameObject adds itself to Player.scene, so clearing first keeps a rebuild from
        // doubling the objects.
        Player.Reset();
        var circle = new GameObject("Circle");
        circle.AddComponent(typeof(LineRenderer));
        circle.AddComponent(typeof(Circle));
        circle.AddComponent(typeof(SphereCollider));
        var sound = new GameObject("Sound");
        sound.AddComponent(typeof(AudioSource));
        var main = new GameObject("Main");
        ((MainScript)main.AddComponent(typeof(MainScript))).clips = new[] { sound };
        main.AddComponent(typeof(ButtonBack));
    }
    static void Main() {
        BuildScene();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
            string[] w = line.Split(' ');
            if (w[0] == "click") {
                Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
                Input.mouseDown = true;
            }
            if (w[0] == "escape") Input.held = KeyCode.Escape;
            for (int n = w[0] == "frames" ? int.Parse(w[1]) : 1; n > 0; n--) Player.Frame();
            foreach (GameObject g in Player.scene)
                if (g.GetComponent<Circle>() is Circle c)
                    Console.WriteLine($"{g.name} at ({g.transform.position.x}, {g.transform.position.y}) radius {c.GetRadius()}");
        }
    }
}
