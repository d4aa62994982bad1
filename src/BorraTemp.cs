using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BorraTemp : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // After 1 second, deletes USER under Pmaore1. A missing file is not an error, but
        // a missing folder throws.
        yield return new WaitForSeconds(1);
        System.IO.File.Delete(Application.persistentDataPath + "/Pmaore1/" + INICIO.USER);
    }

    public virtual void Update()
    {
    }

    public virtual void Main() {}
}
