/*
 * Unless INICIO.IDIOMA is 0, waits two seconds and then deletes every file directly inside
 * Pmaore1; subfolders are not searched.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

[Serializable]
public class BorraTemp3 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        if (INICIO.IDIOMA == 0)
            yield break;
        yield return new WaitForSeconds(2);
        // Directory.GetFiles throws if the folder does not exist.
        string[] files = Directory.GetFiles(Application.persistentDataPath + "/Pmaore1/", "*.*");
        for (int i = 0; i < files.Length; i++)
        {
            File.Delete(files[i]);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main() {}
}
