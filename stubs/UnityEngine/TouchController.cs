// Stand-in for the touch-joystick asset (a device): the host sets each stick's state, pressed and
// vector, and the getters compute tilt, angle, direction and 3-D vector from it.
using System;
using UnityEngine;

public class TouchController : MonoBehaviour
{
    public TouchStick[] sticks = { new TouchStick() };

    public TouchStick GetStick(int index) => sticks[index];
}

public class TouchStick
{
    public enum StickDir { Neutral, U, UR, R, DR, D, DL, L, UL }

    /// <summary>Set by the host: whether the stick is held.</summary>
    public bool pressed;

    /// <summary>Set by the host: the stick's offset, each axis from -1 to 1.</summary>
    public Vector2 vector;

    public bool Pressed() => pressed;
    public Vector2 GetVec() => vector;
    public float GetTilt() => Math.Min(1, new Vector3(vector.x, vector.y, 0).magnitude);

    /// <summary>Degrees clockwise from up.</summary>
    public float GetAngle() => Mathf.Repeat((float)Math.Atan2(vector.x, vector.y) * Mathf.Rad2Deg, 360);

    public StickDir GetDigitalDir(bool eightWay)
    {
        if (GetTilt() < 0.5f) return StickDir.Neutral;
        int sectors = eightWay ? 8 : 4;
        int sector = (int)Math.Round(GetAngle() / (360f / sectors)) % sectors;
        return (StickDir)(1 + sector * (8 / sectors));
    }

    public Vector3 GetVec3d(bool normalized, float orientation)
    {
        Vector3 v = Quaternion.Euler(0, orientation, 0) * new Vector3(vector.x, 0, vector.y);
        return normalized ? v.normalized : v;
    }
}
