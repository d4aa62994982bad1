/*
 * Each frame sets the camera's orthographic size to INICIO.ZoomXs, first raising ZoomXs to at
 * least 20; Start resets it to 20.
 */
using System;
using UnityEngine;

[Serializable]
public class zoom : MonoBehaviour
{
    float perspectiveZoomSpeed = 0.5f;
    public float orthoZoomSpeed = 0.5f;
    [NonSerialized]
    public static bool VISSOR;

    public virtual void Start() => INICIO.ZoomXs = 20;

    public virtual void Update()
    {
        Camera cam = GetComponent<Camera>();
        // This value is replaced below by ZoomXs, which is already at least 20.
        if (!(cam.orthographicSize >= 20))
            cam.orthographicSize = 20f;
        if (!(INICIO.ZoomXs >= 20))
            INICIO.ZoomXs = 20;
        cam.orthographicSize = INICIO.ZoomXs;
    }

    public virtual void Main() {}
}
