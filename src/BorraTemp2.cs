/*
 * Three seconds after start, deletes the Pmaore1 file named by an opening brace followed by
 * INICIO.MiPlayerON.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BorraTemp2 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        System.IO.File.Delete(Application.persistentDataPath + "/Pmaore1/" + "{" + INICIO.MiPlayerON);
    }

    public virtual void Update()
    {
    }

    public virtual void Main() {}
}
