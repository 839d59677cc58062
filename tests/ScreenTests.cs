using UnityEngine;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void Job20_GuiScreenPositionPutsTheObjectOnTheScreenEdgesOfItsFlags()
    {
        Scene.Start();
        var gui = new guiScreenPosition[3];
        for (var i = 0; i < 3; i++)
        {
            gui[i] = Host.Make("gui", Vector3.zero, typeof(guiScreenPosition)).GetComponent<guiScreenPosition>();
            gui[i].bottomOn = false;
            gui[i].leftOn = i == 0;
        }
        gui[1].rightOn = gui[1].zTopOn = true;
        gui[2].zBottomOn = true;
        Engine.Frame();
        Scene.Near(new Vector3(-7.5f * 0.8045f, 0, 0), gui[0].transform.position);
        Scene.Near(new Vector3(7.5f * 0.8045f, 0, 5 * 0.8045f), gui[1].transform.position);
        Scene.Near(new Vector3(0, 0, -5 * 0.8045f), gui[2].transform.position);
    }
}
