/*
 * Each frame, shows object a while this object's TextMesh reads "Nada" and hides it otherwise.
 */
using System;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class GetLists : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject a;

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(0.1f);
    }

    public virtual void Update()
    {
        // The string comparison is exact and case-sensitive, and the TextMesh is looked up again
        // on every frame.
        if (GetComponent<UnityEngine.TextMesh>().text == "Nada")
            a.SetActive(true);
        else
            a.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
