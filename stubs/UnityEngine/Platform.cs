// Stand-in for the platform helper that scales a scene to the screen: the screen's height over
// the 720 pixels the scenes are laid out for.
using UnityEngine;

public static class Platform
{
    public static float sceneScale() => Screen.height / 720f;
}
