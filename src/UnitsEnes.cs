/*
 * Each frame sets this object's Text from INICIO according to the GameObject's name. BAYA, WOOD,
 * GOLD and IRON show the enemy's resource counts, and Premio shows a prize; other names leave the
 * text unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UnitsEnes : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        string objectName = gameObject.name;
        Text label = GetComponent<Text>();

        if (objectName == "BAYA")
            label.text = INICIO.BayaENE + string.Empty;
        if (objectName == "WOOD")
            label.text = INICIO.WoodENE + string.Empty;
        if (objectName == "GOLD")
            label.text = INICIO.GoldENE + string.Empty;
        if (objectName == "IRON")
            label.text = INICIO.IronENE + string.Empty;
        // The prize is 1000 divided by LIGA, so LIGA 4 shows 250.
        if (objectName == "Premio")
            label.text = (1000 / INICIO.LIGA) + string.Empty;
    }

    public virtual void Main() {}
}
