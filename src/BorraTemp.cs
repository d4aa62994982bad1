using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BorraTemp : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // After 1 second, deletes USER under Pmaore1. A missing file is not an error, but
        // a missing folder throws.
        yield return new WaitForSeconds(1);
        System.IO.File.Delete(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/Pmaore1/"), INICIO.USER));
    }

    public virtual void Update()
    {
    }

    public virtual void Main() {}
}
