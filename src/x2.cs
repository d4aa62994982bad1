/*
 * Empty MonoBehaviour; its Start, Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class x2 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main() {}
}
