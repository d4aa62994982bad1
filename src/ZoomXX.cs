/*
 * Each frame maps the scrollbar value to INICIO.ZoomXs: 20 up to 0.3, 40 up to 0.7, and 70 above
 * that.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ZoomXX : MonoBehaviour
{
    public virtual void Update()
    {
        float value = GetComponent<Scrollbar>().value;
        if (!(value > 0.3f))
            INICIO.ZoomXs = 20;
        else if (value > 0.3f && value <= 0.7f)
            INICIO.ZoomXs = 40;
        else if (value > 0.7f)
            INICIO.ZoomXs = 70;
    }

    public virtual void Main() {}
}
