/*
 * Checks the camera scripts. These cover panning with the touch stick (Moves), its speed and
 * direction from Config, the zoom presets, a following camera, a bar turning toward the camera,
 * the delayed start camera and the loading camera. Pan builds the pan setup, and each test then
 * steps frames of chosen length and compares positions with Host.Near.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CameraTests
{
    /// <summary>
    /// BOLA is the transform the pan moves, starting at (0,0,100). The controller's first stick is
    /// replaced by one held at (x,y).
    /// </summary>
    static Moves Pan(float x, float y)
    {
        INICIO.CamMov = 1; INICIO.CamSPEED = 1; // the game's initial values (Host.New leaves 0)
        var moves = Host.Make<Moves>();
        moves.BOLA = new GameObject("BOLA").transform;
        moves.BOLA.position = new Vector3(0, 0, 100);
        moves.ctrl = Host.Make<TouchController>();
        moves.ctrl.sticks[0] = new TouchStick { pressed = true, vector = new Vector2(x, y) };
        return moves;
    }

    [Fact]
    public void StickPansTheMapAgainstItsDirection()
    {
        Host.New("Ciudad");
        Moves moves = Pan(1, 1);
        // A quarter second with stick (1,1) moves BOLA by (-12.5,0,-25), which is opposite the
        // stick on both axes.
        Engine.Frame(0.25f);
        Host.Near(new Vector3(-12.5f, 0, 75), moves.BOLA.position); // 100 a second, half across
        // An INICIO component is made only so that x1 can be called; it is disabled first.
        var hud = Host.Make<INICIO>();
        hud.enabled = false;
        hud.x1(); // double speed: the pan keeps its pace in real time
        Engine.Frame(0.25f);
        Host.Near(new Vector3(-25, 0, 50), moves.BOLA.position);
        // Releasing the stick stops the pan, so the third frame leaves BOLA where it was.
        moves.ctrl.sticks[0].pressed = false;
        Engine.Frame(0.25f);
        Host.Near(new Vector3(-25, 0, 50), moves.BOLA.position);
    }

    [Fact]
    public void PanIsHeldToItsBoundsAndStopsWhileCitadelOrChatIsOpen()
    {
        Host.New("Ciudad");
        Moves moves = Pan(1, -1);
        // Each frame first pulls BOLA inside x from -148 to 174 and z from -17 to 278, then moves
        // it. The last move therefore ends 12.5 and 25 past the bound.
        moves.BOLA.position = new Vector3(-300, 0, 400);
        Engine.Run(1, 0.25f); // pulled back to (-148, 278) before each move
        Host.Near(new Vector3(-160.5f, 0, 303), moves.BOLA.position);
        moves.ctrl.sticks[0].vector = new Vector2(-1, 1);
        moves.BOLA.position = new Vector3(300, 0, -100);
        Engine.Run(1, 0.25f); // pulled back to (174, -17)
        Host.Near(new Vector3(186.5f, 0, -42), moves.BOLA.position);
        moves.BOLA.position = Vector3.zero;
        // With CIUDADELA or CHATS set, the frame moves nothing. Once both are clear, one frame
        // moves BOLA by (12.5,0,-25) from the origin.
        INICIO.CIUDADELA = true;
        Engine.Frame(0.25f);
        INICIO.CIUDADELA = false; INICIO.CHATS = true;
        Engine.Frame(0.25f);
        Host.Near(Vector3.zero, moves.BOLA.position);
        INICIO.CHATS = false;
        Engine.Frame(0.25f);
        Host.Near(new Vector3(12.5f, 0, -25), moves.BOLA.position);
    }

    [Fact]
    public void ConfigInvertsThePanAndSetsItsSpeedFromTheBar()
    {
        Host.New("Ciudad");
        var config = Host.Make<Config>();
        config.a = Host.Obj("Normal"); config.b = Host.Obj("Inverted");
        config.c = Host.Obj("Speed", true, typeof(Scrollbar));
        Scrollbar bar = config.c.GetComponent<Scrollbar>();
        // Stick (0,1) at speed 1 moves BOLA 25 toward smaller z in a quarter second, from 100 to
        // 75.
        Moves moves = Pan(0, 1);
        Engine.Frame(0.25f);
        Assert.Equal(0.5f, bar.value); // stored speed 1 of 2
        Assert.True(config.a.activeSelf); Assert.False(config.b.activeSelf);
        Host.Near(new Vector3(0, 0, 75), moves.BOLA.position);
        // Cam() flips CamMov to -1, and the bar at 1 gives CamSPEED 2. The next frame then moves
        // BOLA 50 toward larger z, from 75 to 125, and swaps which of a and b is shown.
        config.Cam();
        bar.value = 1;
        Engine.Frame(0.25f);
        Assert.Equal(-1, INICIO.CamMov); Assert.Equal(2, INICIO.CamSPEED);
        Assert.False(config.a.activeSelf); Assert.True(config.b.activeSelf);
        Host.Near(new Vector3(0, 0, 125), moves.BOLA.position);
        config.Cam();
        Assert.Equal(1, INICIO.CamMov);
    }

    [Fact]
    public void ZoomBarPicksPresetsAndTheCameraNeverGoesBelow20()
    {
        Host.New("Ciudad");
        var bar = Host.Make<ZoomXX>("Zoom").gameObject.AddComponent<Scrollbar>();
        var cam = Host.Make<zoom>("Camera").gameObject.AddComponent<Camera>();
        // The bar's cut points lie between 0.3 and 0.31 and between 0.7 and 0.71. This gives size
        // 20 up to 0.3, 40 up to 0.7 and 70 above.
        foreach (var (value, size) in new[] { (0.3f, 20f), (0.31f, 40f), (0.7f, 40f), (0.71f, 70f) })
        {
            bar.value = value;
            Engine.Frame();
            Assert.Equal(size, cam.orthographicSize);
        }
        // With the bar inactive, a ZoomXs of 5 is raised to 20, both on the camera and in INICIO.
        bar.gameObject.SetActive(false);
        INICIO.ZoomXs = 5;
        Engine.Frame();
        Assert.Equal(20, cam.orthographicSize);
        Assert.Equal(20, INICIO.ZoomXs);
    }

    [Fact]
    public void FollowClosesOnItsTargetAndStopsWhileSlowed()
    {
        Host.New("Escena1");
        var target = new GameObject("Target").transform;
        target.position = new Vector3(10, 5, -20);
        var follow = Host.Make<SmoothFollow2D>();
        follow.target1 = target;
        follow.transform.position = new Vector3(0, 3, 0);
        Engine.Frame();
        // After one frame the follower is part of the way along x, neither still at 0 nor already
        // at 10.
        Assert.InRange(follow.transform.position.x, 0.1f, 9.9f);
        Engine.Run(3);
        // It keeps its own height of 3 and takes only the target's x and z.
        Host.Near(new Vector3(10, 3, -20), follow.transform.position);
        // At half time scale it no longer moves, even when the target jumps to the origin.
        Time.timeScale = 0.5f;
        target.position = Vector3.zero;
        Engine.Run(1);
        Host.Near(new Vector3(10, 3, -20), follow.transform.position);
    }

    [Fact]
    public void LookAtFacesTheCameraAboutTheVerticalAxis()
    {
        Host.New("Escena1");
        var eye = new GameObject("CAMVision").transform;
        // The eye is only named CAMVision and is never handed to the script. From (10,50,10) the
        // bar faces (0.7071,0,0.7071): the height is dropped, leaving a level direction. The bar's
        // layer also becomes 1.
        eye.position = new Vector3(10, 50, 10);
        var bar = Host.Make<LookAt>("BarraEnergia");
        Engine.Frame();
        Host.Near(new Vector3(0.7071f, 0, 0.7071f), bar.transform.rotation * Vector3.forward);
        Assert.Equal(1, bar.gameObject.layer);
        eye.position = new Vector3(-10, -5, 0);
        Engine.Frame();
        Host.Near(new Vector3(-1, 0, 0), bar.transform.rotation * Vector3.forward);
    }

    [Fact]
    public void StartCamTakesCamInicioPositionAfterItsWait()
    {
        Host.New("Ciudad");
        new GameObject("CamINICIO").transform.position = new Vector3(1, 2, 3);
        var cam = Host.Make<StartCam>("Main Camera");
        Engine.Run(0.5f, 0.125f); // started at 0.125: waits until 0.525
        Host.Near(Vector3.zero, cam.transform.position);
        Engine.Frame(0.125f);
        Host.Near(new Vector3(1, 2, 3), cam.transform.position);
    }

    [Fact]
    public void CameoFollowsCargAndCameo1ShowsTheCamera()
    {
        Host.New("Ciudad");
        var cameo = Host.Make<Cameo>();
        cameo.Cam = Host.Obj("LoadCam", true);
        // Cameo sets its camera's activity from INICIO.Carg on every frame: off, then on, then off
        // again.
        Engine.Frame();
        Assert.False(cameo.Cam.activeSelf);
        INICIO.Carg = true;
        Engine.Frame();
        Assert.True(cameo.Cam.activeSelf);
        INICIO.Carg = false;
        Engine.Frame();
        Assert.False(cameo.Cam.activeSelf);
        var cameo1 = Host.Make<Cameo1>();
        // Host.Obj without true gives an inactive object, so Operate is what shows Cam.
        cameo1.Cam = Host.Obj("Cam");
        cameo1.Operate();
        Assert.True(cameo1.Cam.activeSelf);
    }
}
