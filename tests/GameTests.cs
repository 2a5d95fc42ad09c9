using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
    // The stand-in's state is static.
    public GameTests() => Program.BuildScene();

    static void Click(float x, float y) {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.mouseDown = true;
        Player.Frame();
    }
    static void Frames(int n) { for (; n > 0; n--) Player.Frame(); }
    static Circle[] Clones() => Player.scene.Where(g => g.name == "Circle(Clone)").Select(g => g.GetComponent<Circle>()).ToArray();

    [Fact]
    public void ClickPlacesAGrowingCircleUnlessInsideAnother() {
        Click(460, 330);
        Frames(9);
        Circle c = Assert.Single(Clones());
        // Screen (460, 330) becomes world ((460 - 400) / 60, (330 - 300) / 60) = (1, 0.5) through
        // Camera.ScreenToWorldPoint.
        Assert.Equal(new Vector3(1, 0.5f, 0), c.gameObject.transform.position);
        // The click frame and nine more give ten steps of SPEED.
        Assert.Equal(10 * MainScript.SPEED, c.GetRadius(), 5);
        Vector3[] points = c.gameObject.GetComponent<LineRenderer>().points;
        Assert.Equal(201, points.Length);
        Assert.All(points, p => Assert.Equal(1, Vector3.Distance(p, default), 4));
        Assert.Equal(0, Vector3.Distance(points[0], points[200]), 4);
        // This point is two pixels right of the first centre, 1/30 of a unit, so no second circle
        // appears.
        Click(462, 330);
        Assert.Single(Clones());
    }

    [Fact]
    public void TouchingCirclesTurnBackWithASound() {
        var output = new StringWriter();
        Console.SetOut(output);
        // The two centres land at world x = 1 and x = 2, one unit apart.
        Click(460, 300);
        Click(520, 300);
        Frames(100);
        Circle[] c = Clones();
        float a = c[0].GetRadius(), b = c[1].GetRadius();
        Frames(1);
        Assert.True(c[0].GetRadius() < a && c[1].GetRadius() < b);
        Assert.Contains("Play Sound", output.ToString());
        // Beside the scene's Circle.
        Click(100, 550);
        Click(460, 300);
        Click(580, 300);
        Frames(300);
        Click(100, 550);
        Click(589, 300);
        Click(460, 300);
        Frames(600);
        Assert.Equal(4, output.ToString().Split('\n').Count(l => l == "Play Sound"));
    }

    [Fact]
    public void CollisionWithTheSceneCircleTurnsACircleBack() {
        Click(448, 300);
        Frames(130);
        float before = Clones()[0].GetRadius();
        Frames(1);
        Assert.True(Clones()[0].GetRadius() < before);
    }

    [Fact]
    public void ClearButtonRemovesEveryCircle() {
        Click(460, 300);
        // Screen row 550 is GUI row 600 - 550 = 50, so (100, 50) falls inside clearBtnRect.
        Click(100, 550);
        Assert.Empty(Clones());
    }

    [Fact]
    public void EscapeQuits() {
        // Frame clears held at its end, so the key is set just before the one frame.
        Input.held = KeyCode.Escape;
        Player.Frame();
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void AddRadiusMirrorsAnOvershootBelowZero() {
        var c = new Circle();
        c.SetRadius(0.003f);
        c.Shrink();
        // 0.003 - 0.005 overshoots to -0.002 and comes back as 0.002; the next add then grows it
        // to 0.007.
        c.AddRadius(0.005f);
        Assert.Equal(0.002f, c.GetRadius(), 5);
        c.AddRadius(0.005f);
        Assert.Equal(0.007f, c.GetRadius(), 5);
    }
}
