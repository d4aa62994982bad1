/*
 * Atack makes INICIO.UserVenga the current user and starts poc. poc downloads that user's data and
 * saves it in Pmaore1 under the user's name. It then sets the flags for a single enemy and loads
 * the List scene after 0.1 seconds.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

[Serializable]
public class Venganza : MonoBehaviour
{
    string Ruta;
    string TEXTO;
    WWW www;
    string User;
    public string casta;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Atack()
    {
        INICIO.USER = INICIO.UserVenga;

        // User keeps its own copy, so poc uses this name even if INICIO.USER changes later.
        User = INICIO.USER;

        StartCoroutine(poc());
    }

    public virtual IEnumerator castar()
    {
        yield return new WaitForSeconds(0.1f);
        INICIO.@async = Application.LoadLevelAsync(casta);
    }

    public virtual IEnumerator poc()
    {
        www = new WWW("http://www.game-server.example/EAW2/" + User);
        yield return www;
        // A failed request keeps the cached file and loads nothing.
        if (!string.IsNullOrEmpty(www.error))
        {
            INICIO.ERROR = true;
            yield break;
        }
        // Ruta ends with a slash, so appending User names a file inside Pmaore1.
        Ruta = System.IO.Path.Combine(Application.persistentDataPath, "Pmaore1/");

        File.WriteAllText(Ruta + User, www.text);

        string[] FileTxt = File.ReadAllLines(Ruta + User);

        INICIO.ENEMIGOS = 1;
        INICIO.Refuerzos = false;
        INICIO.Carg = true;
        // casta must be set before castar runs, because castar reads it as the scene name.
        casta = "List";
        StartCoroutine(castar());
    }

    public virtual void Main() {}
}
