/*
 * Checks the screen-fit, sprite, animation and editor-grid scripts as the engine and editor run
 * them. FitToScreen builds three guiScreenPosition objects with different edge flags plus a
 * cameraRes fitter, then runs one frame. The static iPhoneSettings.generation, set before that
 * frame, picks the device whose layout the phone and iPad tests compare. Sheet drives
 * animatedTextureUV to a chosen time and returns its material. DrawGrid makes a scene camera the
 * current camera, calls ProGrids' OnDrawGizmos directly and keeps the printed gizmo rays.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Screen fit, sprites and the editor grid, run as the engine and the editor run them.
public class ScreenTests
{
    // Three objects fitted to the screen edges, and a camera fitter.
    static guiScreenPosition[] FitToScreen()
    {
        Host.Make("cameraRes", Vector3.zero, typeof(cameraRes));
        var gui = new guiScreenPosition[3];
        for (var i = 0; i < 3; i++)
        {
            gui[i] = Host.Make("gui", new Vector3(1, 0, 1), typeof(guiScreenPosition)).GetComponent<guiScreenPosition>();
            // Each object starts at (1, 0, 1); an axis with no flag set keeps that value, as
            // gui[0]'s z and gui[2]'s x show in the phone test.
            gui[i].bottomOn = false;
            gui[i].leftOn = i == 0;
        }
        gui[1].rightOn = gui[1].zTopOn = true;
        gui[2].zBottomOn = true;
        Engine.Frame();
        return gui;
    }

    [Fact]
    public void OnAPhoneGuiGoesToTheScreenEdgesOfItsFlags_TheCameraSortsOrthographically_FramesRunAt30()
    {
        var main = Scene.Start();
        iPhoneSettings.generation = iPhoneGeneration.iPhone4;
        Host.Make("settings", Vector3.zero, typeof(framerate), typeof(camera));
        var gui = FitToScreen();
        // On a phone the x edges sit at ±7.5 and the z edges at ±5 on the ground plane, both
        // scaled by the same 0.8045.
        Scene.Near(new Vector3(-7.5f * 0.8045f, 0, 1), gui[0].transform.position);
        Scene.Near(new Vector3(7.5f * 0.8045f, 0, 5 * 0.8045f), gui[1].transform.position);
        Scene.Near(new Vector3(1, 0, -5 * 0.8045f), gui[2].transform.position);
        Assert.Equal(5f, main.orthographicSize);
        Assert.Equal(TransparencySortMode.Orthographic, GameObject.Find("settings").camera.transparencySortMode);
        var time = Time.time;
        Engine.Frame();
        // Once framerate has run, one frame advances Time.time by 1/30 s, checked to 4 decimals.
        Assert.Equal(1f / 30, Time.time - time, 4);
    }

    [Fact]
    public void OnAnIPadTheCameraTakesItsIPadSettingsAndGuiKeepsItsScenePosition()
    {
        var camera = Scene.Start();
        iPhoneSettings.generation = iPhoneGeneration.iPadMini1Gen;
        var gui = FitToScreen();
        // On an iPad cameraRes sets a field of view of 48 and an orthographic size of 5.05.
        Assert.Equal((48f, 5.05f), (camera.fieldOfView, camera.orthographicSize));
        Assert.All(gui, g => Scene.Near(new Vector3(1, 0, 1), g.transform.position));
    }

    // A sprite sheet of `columns` x `rows` tiles at 8 frames a second, shown at a given time.
    static Material Sheet(int columns, int rows, float time)
    {
        var sheet = Host.Make("sheet", Vector3.zero, typeof(animatedTextureUV), typeof(Renderer));
        (sheet.GetComponent<animatedTextureUV>().uvAnimationTileX, sheet.GetComponent<animatedTextureUV>().uvAnimationTileY) = (columns, rows);
        // One frame of exactly the remaining gap brings Time.time to `time`.
        Engine.Frame(time - Time.time);
        return sheet.renderer.material;
    }

    [Fact]
    public void SheetsShowTheirTileByTime_SpritesRegister_AnimationsTakeTheirSpeed_ObjectsSnapToWholeUnits()
    {
        Scene.Start();
        var manager = Host.Make("SpriteManager", Vector3.zero, typeof(LinkedSpriteManager)).GetComponent<LinkedSpriteManager>();
        var sprite = Host.Make("sprite", Vector3.zero, typeof(textureOffset));
        sprite.GetComponent<textureOffset>().XonTheTexture = 256;
        var slow = Host.Make("slow", Vector3.zero, typeof(slowAnimation), typeof(Animation));
        slow.GetComponent<slowAnimation>().playSpeed = 0.4f;
        slow.animation.Play("walk");
        var snap = Host.Make("snap", new Vector3(1.3f, 0.6f, -2.7f), typeof(snapGrid));
        var material = Sheet(24, 1, 0.52f);
        // With 24 columns at 8 frames a second, 0.52 s gives frame 4.16, so tile 4 and an x offset
        // of 4/24.
        Assert.Equal((4f / 24, 0f), (material.GetTextureOffset("_MainTex").x, material.GetTextureOffset("_MainTex").y));
        Assert.Equal((1f / 24, 1f), (material.GetTextureScale("_MainTex").x, material.GetTextureScale("_MainTex").y));
        var registered = Assert.Single(manager.sprites);
        // textureOffset registers a single sprite whose left edge is the 256 set above, with a
        // size of 128 by 128 pixels.
        Assert.Equal((sprite, 1f, 1f, 256, 0, 128, 128), (registered.client, registered.width, registered.height,
            registered.left, registered.bottom, registered.pixelWidth, registered.pixelHeight));
        Assert.Equal(0.4f, slow.animation["walk"].speed);
        // (1.3, 0.6, -2.7) snaps to the nearest whole units, (1, 1, -3).
        Scene.Near(new Vector3(1, 1, -3), snap.transform.position);
    }

    [Fact]
    public void AnimatedTextureUVWrapsTheSheetAndCountsRowsDownFromTheTop()
    {
        Scene.Start();
        var material = Sheet(4, 2, 1.7f);
        // At 1.7 s the frame is 13.6, so tile 13, which wraps to 13 % 8 = 5: column 1 gives x
        // 0.25, and row 1 counted from the top of 2 rows gives y 0.
        Assert.Equal((0.25f, 0f), (material.GetTextureOffset("_MainTex").x, material.GetTextureOffset("_MainTex").y));
        Assert.Equal((0.25f, 0.5f), (material.GetTextureScale("_MainTex").x, material.GetTextureScale("_MainTex").y));
    }

    // The editor's gizmo pass, with a scene camera at (1.13, 2.2, -2.6) turned by `x` and `y` degrees.
    static (ProGrids grid, string[] rays) DrawGrid(float x, float y, bool orthographic = true)
    {
        Engine.Reset();
        var camera = Host.Make("SceneCamera", new Vector3(1.13f, 2.2f, -2.6f), typeof(Camera)).camera;
        camera.transform.rotation = Quaternion.Euler(x, y, 0);
        camera.orthographic = orthographic;
        Camera.current = camera;
        var grid = Host.Make("grid", Vector3.zero, typeof(ProGrids));
        // The message calls OnDrawGizmos as the editor's gizmo pass would, and only lines starting
        // with "gizmo ray" are kept.
        var output = Scene.Output(() => grid.SendMessage("OnDrawGizmos"));
        return (grid.GetComponent<ProGrids>(), output.Split('\n').Where(line => line.StartsWith("gizmo ray")).ToArray());
    }

    [Fact]
    public void LookingDownTheGridIsDrawnOnXZAroundTheSnappedPoint10UnitsAhead()
    {
        var (grid, rays) = DrawGrid(90, 0);
        Assert.True(grid.drawGrid_XZ && !grid.drawGrid_XY && !grid.drawGrid_YZ);
        // Looking straight down, the point 10 units ahead is (1.13, -7.8, -2.6), which snaps on a
        // 0.25 grid to (1.25, -7.75, -2.5).
        Scene.Near(new Vector3(1.25f, -7.75f, -2.5f), grid.gridCenterPos);
        Assert.Equal(63 + 43, rays.Length);
        Assert.StartsWith("gizmo ray from (-6.5, -7.8, -7.8) along (0.0, 0.0, 10.5)", rays[0]);
    }

    [Theory]
    [InlineData(0, 90, true, false, true, 11.25f, 2.25f, -2.5f)]
    [InlineData(0, 0, true, true, false, 1.25f, 2.25f, 7.5f)]
    [InlineData(0, 0, false, false, false, 0f, 0f, 0f)]
    public void ProGridsDrawsThePlaneTheCameraLooksAlong_NothingInPerspective(float x, float y, bool orthographic,
        bool xy, bool yz, float centreX, float centreY, float centreZ)
    {
        var (grid, rays) = DrawGrid(x, y, orthographic);
        Assert.Equal((false, xy, yz), (grid.drawGrid_XZ, grid.drawGrid_XY, grid.drawGrid_YZ));
        // Rays appear exactly when one of the two planes is switched on.
        Assert.Equal(xy || yz, rays.Length > 0);
        Scene.Near(new Vector3(centreX, centreY, centreZ), grid.gridCenterPos);
    }
}
