/*
 * Each frame shows Spr[INICIO.CAMP], so CAMP must stay a valid index into Spr or the lookup
 * throws.
 */
using System;
using UnityEngine;

[Serializable]
public class CampSprite : MonoBehaviour
{
    public Sprite[] Spr ;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        GetComponent<SpriteRenderer>().sprite = Spr[INICIO.CAMP];
    }
    
    public virtual void Main()
    {
    }
}
