/*
 * Colours a resource counter's Text each frame, red when the amount has reached
 * INICIO.AlmacenGeneral or fallen to zero or below, and orange otherwise. The object's name
 * chooses the counter: WOOD, BAYA, GOLD or IRON. RESTO instead turns red when INICIO.Units reaches
 * INICIO.Population. Start resets the shared INICIO.TIMERcol to 1 whenever an instance starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ColorMax : MonoBehaviour
{
    public GameObject a;
    
    public virtual void Start()
    {
        INICIO.TIMERcol = 1;
    }
    
    public virtual void Update()
    {
        if (gameObject.name == "WOOD")
        {
            // Both limits are inclusive: with AlmacenGeneral at 500, wood at 500 or 0 is red and 1
            // to 499 is orange. (1, 0.7, 0, 1) converts to an opaque orange.
            if (INICIO.Wood >= INICIO.AlmacenGeneral || INICIO.Wood <= 0)
                GetComponent<Text>().color = new Vector4(1, 0, 0, 1);
            else
                GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);
            
        }
        
        if (gameObject.name == "BAYA")
        {
            if (INICIO.Baya >= INICIO.AlmacenGeneral || INICIO.Baya <= 0)
                GetComponent<Text>().color = new Vector4(1, 0, 0, 1);
            else
                GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);
            
        }
        
        if (gameObject.name == "GOLD")
        {
            if (INICIO.Gold >= INICIO.AlmacenGeneral || INICIO.Gold <= 0)
                GetComponent<Text>().color = new Vector4(1, 0, 0, 1);
            else
                GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);
            
        }
        
        if (gameObject.name == "IRON")
        {
            if (INICIO.Iron >= INICIO.AlmacenGeneral || INICIO.Iron <= 0)
                GetComponent<Text>().color = new Vector4(1, 0, 0, 1);
            else
                GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);
            
        }
        
        if (gameObject.name == "RESTO")
        {
            // RESTO has no zero check, so it stays orange whenever units are below population,
            // including zero units.
            if (INICIO.Units >= INICIO.Population)
                GetComponent<Text>().color = new Vector4(1, 0, 0, 1);
            else
                GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);
            
        }
        
    }
    
    public virtual void Main()
    {
    }
}
