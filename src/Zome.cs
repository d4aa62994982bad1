/*
 * Holds one inspector-assigned GameObject in a and has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class Zome : MonoBehaviour
{
    public GameObject a;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main() {}
}
