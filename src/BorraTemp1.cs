/*
 * Three seconds after start, deletes the one Pmaore1 file whose name joins the player, temporary
 * points and flag values.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BorraTemp1 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        // The name takes the shape {player@points$flag}&.
        string fileName = "{" + INICIO.MiPlayerON + "@" + INICIO.PuntosTemp + "$" + INICIO.FLAG + "}&";
        System.IO.File.Delete(Application.persistentDataPath + "/Pmaore1/" + fileName);
    }

    public virtual void Update()
    {
    }

    public virtual void Main() {}
}
