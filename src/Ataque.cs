/*
 * While INICIO.Ataque is true, every frame enables the Animator and starts another Atac coroutine,
 * each of which disables the Animator two seconds after it began.
 */
using System;
using UnityEngine;

[Serializable]
public class Ataque : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (INICIO.Ataque)
        {
            GetComponent<Animator>().enabled = true;
            StartCoroutine(Atac());
        }
    }

    public virtual System.Collections.IEnumerator Atac()
    {
        yield return new WaitForSeconds(2);
        GetComponent<Animator>().enabled = false;
    }

    public virtual void Main() {}
}
