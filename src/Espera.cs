/*
 * At startup, shows Cone for a tenth of a second, then hides it and reveals Lista.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Espera : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Cone;

    public UnityEngine.GameObject Lista;

    public virtual IEnumerator Start()
    {
        Cone.SetActive(true);
        // Start runs as a coroutine, so this wait spans frames, and Lista appears only after Cone
        // is hidden.
        yield return new UnityEngine.WaitForSeconds(0.1f);
        Cone.SetActive(false);
        Lista.SetActive(true);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
