/*
 * Holds an inspector-set array of unit GameObjects and does nothing itself.
 */
using UnityEngine;

[System.Serializable]
public class Unitss : MonoBehaviour
{
    public GameObject[] Units;

    public virtual void Start()
    {
    }

    public virtual void Main() {}
}
