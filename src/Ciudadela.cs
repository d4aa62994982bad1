/*
 * Each frame sets the sprite from the town-centre level: INICIO.CENTROCIUDAD outside battle,
 * INICIO.CENTROCIUDADENE in battle. The object named TC (1) shows one index lower when the level
 * is above zero; for example, level 3 gives Spr[2] there and Spr[3] on other objects.
 */
using System;
using UnityEngine;

[Serializable]
public class Ciudadela : MonoBehaviour
{
    public bool BATTLE;
    
    public Sprite[] Spr;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (!BATTLE)
        {
            if (gameObject.name == "TC (1)" && !(INICIO.CENTROCIUDAD <= 0))
                GetComponent<SpriteRenderer>().sprite = Spr[(int)(INICIO.CENTROCIUDAD - 1)];
            else
                GetComponent<SpriteRenderer>().sprite = Spr[(int)INICIO.CENTROCIUDAD];
            
        }
        else if (gameObject.name == "TC (1)" && INICIO.CENTROCIUDADENE > 0)
            GetComponent<SpriteRenderer>().sprite = Spr[(INICIO.CENTROCIUDADENE - 1)];
        else
            GetComponent<SpriteRenderer>().sprite = Spr[INICIO.CENTROCIUDADENE];
        
    }
    
    public virtual void Main()
    {
    }
}
