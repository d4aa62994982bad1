/*
 * Every frame, picks the sprite this object shows from Sprites, using its GameObject name to
 * choose which static INICIO counter or flag to read, so one script serves many buttons, towers
 * and walls. UI objects have the sprite set on an Image and world objects on a SpriteRenderer, so
 * the object must carry the component its name's branch expects. BATTLE decides whether the tower
 * objects follow the player's tower level or the enemy's. The wall objects also tint themselves
 * once with a random grey on their first frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CambiaSprite : MonoBehaviour
{
    /// <summary>
    /// Set per object: false makes TOWER and TOWERM follow INICIO.TOWER, true makes TowerEne and
    /// TowerEneMask follow INICIO.TOWERene instead; the other named branches ignore it.
    /// </summary>
    public bool BATTLE;
    
    /// <summary>
    /// Indexed per object, so each array must be long enough for its branch: two entries for '-'
    /// and HUIR, three for X1, six for the tower and league objects, ten for the wall objects; a
    /// shorter array throws IndexOutOfRangeException once that index is reached.
    /// </summary>
    public Sprite[] Sprites;
    
    /// <summary>
    /// Records that the random tint has been applied, so each instance picks its shade once instead
    /// of every frame.
    /// </summary>
    public bool Col;
    
    /// <summary>
    /// Grey level of the tint, drawn from [0.8, 1] and used for red, green and blue alike.
    /// </summary>
    public float s;
    
    public virtual void Start()
    {
    }
    
    /// <summary>
    /// The name checks are independent ifs, so only the branch matching this object's name does
    /// anything; the component is looked up again on every assignment.
    /// </summary>
    public virtual void Update()
    {
        // The two ifs cover both values of INICIO.Recluta, so exactly one of the two sprites is
        // set each frame.
        if (gameObject.name == "-")
        {
            if (!INICIO.Recluta)
                GetComponent<Image>().sprite = Sprites[0];
            
            if (INICIO.Recluta)
                GetComponent<Image>().sprite = Sprites[1];
            
        }
        
        if (gameObject.name == "HUIR")
        {
            if (!INICIO.HUIRs)
                GetComponent<Image>().sprite = Sprites[0];
            
            if (INICIO.HUIRs)
                GetComponent<Image>().sprite = Sprites[1];
            
        }
        
        // Only INICIO.X1 values 0, 1 and 2 map to a sprite; any other value leaves the current
        // sprite in place. The same X1 value also sets the game speed in al.
        if (gameObject.name == "X1")
        {
            if (INICIO.X1 == 0)
                GetComponent<Image>().sprite = Sprites[0];
            
            if (INICIO.X1 == 1)
                GetComponent<Image>().sprite = Sprites[1];
            
            if (INICIO.X1 == 2)
                GetComponent<Image>().sprite = Sprites[2];
            
        }
        
        if (!BATTLE)
        {
            if (gameObject.name == "TOWER")
            {
                // Tower level 0 maps to the last sprite, index 5, and levels 1 to 5 shift down by
                // one; for example, level 3 shows Sprites[2]. Values outside 0 to 5 keep the
                // current sprite.
                if (INICIO.TOWER == 0)
                    GetComponent<SpriteRenderer>().sprite = Sprites[5];
                
                if (INICIO.TOWER == 1)
                    GetComponent<SpriteRenderer>().sprite = Sprites[0];
                
                if (INICIO.TOWER == 2)
                    GetComponent<SpriteRenderer>().sprite = Sprites[1];
                
                if (INICIO.TOWER == 3)
                    GetComponent<SpriteRenderer>().sprite = Sprites[2];
                
                if (INICIO.TOWER == 4)
                    GetComponent<SpriteRenderer>().sprite = Sprites[3];
                
                if (INICIO.TOWER == 5)
                    GetComponent<SpriteRenderer>().sprite = Sprites[4];
                
            }
            
            // Uses the same level-to-index mapping as TOWER, so both objects show the same index
            // for any given level.
            if (gameObject.name == "TOWERM")
            {
                if (INICIO.TOWER == 0)
                    GetComponent<SpriteRenderer>().sprite = Sprites[5];
                
                if (INICIO.TOWER == 1)
                    GetComponent<SpriteRenderer>().sprite = Sprites[0];
                
                if (INICIO.TOWER == 2)
                    GetComponent<SpriteRenderer>().sprite = Sprites[1];
                
                if (INICIO.TOWER == 3)
                    GetComponent<SpriteRenderer>().sprite = Sprites[2];
                
                if (INICIO.TOWER == 4)
                    GetComponent<SpriteRenderer>().sprite = Sprites[3];
                
                if (INICIO.TOWER == 5)
                    GetComponent<SpriteRenderer>().sprite = Sprites[4];
                
            }
            
        }
        else
        {
            // Enemy counterpart of the TOWER mapping, reading INICIO.TOWERene with the same shift:
            // 0 goes to index 5 and n goes to index n-1.
            if (gameObject.name == "TowerEne")
            {
                if (INICIO.TOWERene == 0)
                    GetComponent<SpriteRenderer>().sprite = Sprites[5];
                
                if (INICIO.TOWERene == 1)
                    GetComponent<SpriteRenderer>().sprite = Sprites[0];
                
                if (INICIO.TOWERene == 2)
                    GetComponent<SpriteRenderer>().sprite = Sprites[1];
                
                if (INICIO.TOWERene == 3)
                    GetComponent<SpriteRenderer>().sprite = Sprites[2];
                
                if (INICIO.TOWERene == 4)
                    GetComponent<SpriteRenderer>().sprite = Sprites[3];
                
                if (INICIO.TOWERene == 5)
                    GetComponent<SpriteRenderer>().sprite = Sprites[4];
                
            }
            
            // Mirrors TowerEne, so both enemy objects show matching indices.
            if (gameObject.name == "TowerEneMask")
            {
                if (INICIO.TOWERene == 0)
                    GetComponent<SpriteRenderer>().sprite = Sprites[5];
                
                if (INICIO.TOWERene == 1)
                    GetComponent<SpriteRenderer>().sprite = Sprites[0];
                
                if (INICIO.TOWERene == 2)
                    GetComponent<SpriteRenderer>().sprite = Sprites[1];
                
                if (INICIO.TOWERene == 3)
                    GetComponent<SpriteRenderer>().sprite = Sprites[2];
                
                if (INICIO.TOWERene == 4)
                    GetComponent<SpriteRenderer>().sprite = Sprites[3];
                
                if (INICIO.TOWERene == 5)
                    GetComponent<SpriteRenderer>().sprite = Sprites[4];
                
            }
            
        }
        
        // This UI image sits outside the BATTLE check and, unlike the world tower objects, maps
        // level n directly to Sprites[n], with level 0 at index 0.
        if (gameObject.name == "Add TOWER")
        {
            if (INICIO.TOWER == 0)
                GetComponent<Image>().sprite = Sprites[0];
            
            if (INICIO.TOWER == 1)
                GetComponent<Image>().sprite = Sprites[1];
            
            if (INICIO.TOWER == 2)
                GetComponent<Image>().sprite = Sprites[2];
            
            if (INICIO.TOWER == 3)
                GetComponent<Image>().sprite = Sprites[3];
            
            if (INICIO.TOWER == 4)
                GetComponent<Image>().sprite = Sprites[4];
            
            if (INICIO.TOWER == 5)
                GetComponent<Image>().sprite = Sprites[5];
            
        }
        
        // Leagues 1 to 5 map to indices 0 to 4; league 0 or a negative value matches nothing and
        // leaves the sprite unchanged.
        if (gameObject.name == "LIGAS")
        {
            if (INICIO.LIGA == 1)
                GetComponent<Image>().sprite = Sprites[0];
            
            if (INICIO.LIGA == 2)
                GetComponent<Image>().sprite = Sprites[1];
            
            if (INICIO.LIGA == 3)
                GetComponent<Image>().sprite = Sprites[2];
            
            if (INICIO.LIGA == 4)
                GetComponent<Image>().sprite = Sprites[3];
            
            if (INICIO.LIGA == 5)
                GetComponent<Image>().sprite = Sprites[4];
            
            // The negated less-than catches every value from 6 upward, so league 9, for example,
            // still shows Sprites[5].
            if (!(INICIO.LIGA < 6))
                GetComponent<Image>().sprite = Sprites[5];
            
        }
        
        if (gameObject.name == "Pincho")
        {
            // Runs only on the first frame, because Col stays true afterwards; this gives each
            // wall instance its own fixed shade.
            if (!Col)
            {
                Col = true;
                // With float arguments Random.Range includes both ends, so s lies in [0.8, 1]; for
                // example, s = 0.9 darkens the sprite to 90% with full alpha.
                s = UnityEngine.Random.Range(0.8f, 1f);
                // Vector4 converts implicitly to Color, mapping x, y, z and w to r, g, b and a.
                GetComponent<SpriteRenderer>().color = new Vector4(s, s, s, 1f);
            }
            
            // Wall level n from 1 to 10 shows Sprites[n-1], so level 4 shows Sprites[3]; level 0
            // or anything above 10 leaves the sprite unchanged.
            if (INICIO.Pincho == 1)
                GetComponent<SpriteRenderer>().sprite = Sprites[0];
            
            if (INICIO.Pincho == 2)
                GetComponent<SpriteRenderer>().sprite = Sprites[1];
            
            if (INICIO.Pincho == 3)
                GetComponent<SpriteRenderer>().sprite = Sprites[2];
            
            if (INICIO.Pincho == 4)
                GetComponent<SpriteRenderer>().sprite = Sprites[3];
            
            if (INICIO.Pincho == 5)
                GetComponent<SpriteRenderer>().sprite = Sprites[4];
            
            if (INICIO.Pincho == 6)
                GetComponent<SpriteRenderer>().sprite = Sprites[5];
            
            if (INICIO.Pincho == 7)
                GetComponent<SpriteRenderer>().sprite = Sprites[6];
            
            if (INICIO.Pincho == 8)
                GetComponent<SpriteRenderer>().sprite = Sprites[7];
            
            if (INICIO.Pincho == 9)
                GetComponent<SpriteRenderer>().sprite = Sprites[8];
            
            if (INICIO.Pincho == 10)
                GetComponent<SpriteRenderer>().sprite = Sprites[9];
            
        }
        
        if (gameObject.name == "PinchoEne")
        {
            // Same one-time random tint as Pincho, using this instance's own Col and s.
            if (!Col)
            {
                Col = true;
                s = UnityEngine.Random.Range(0.8f, 1f);
                GetComponent<SpriteRenderer>().color = new Vector4(s, s, s, 1f);
            }
            
            // The enemy wall level uses the same mapping, with PinchoEne n showing Sprites[n-1].
            if (INICIO.PinchoEne == 1)
                GetComponent<SpriteRenderer>().sprite = Sprites[0];
            
            if (INICIO.PinchoEne == 2)
                GetComponent<SpriteRenderer>().sprite = Sprites[1];
            
            if (INICIO.PinchoEne == 3)
                GetComponent<SpriteRenderer>().sprite = Sprites[2];
            
            if (INICIO.PinchoEne == 4)
                GetComponent<SpriteRenderer>().sprite = Sprites[3];
            
            if (INICIO.PinchoEne == 5)
                GetComponent<SpriteRenderer>().sprite = Sprites[4];
            
            if (INICIO.PinchoEne == 6)
                GetComponent<SpriteRenderer>().sprite = Sprites[5];
            
            if (INICIO.PinchoEne == 7)
                GetComponent<SpriteRenderer>().sprite = Sprites[6];
            
            if (INICIO.PinchoEne == 8)
                GetComponent<SpriteRenderer>().sprite = Sprites[7];
            
            if (INICIO.PinchoEne == 9)
                GetComponent<SpriteRenderer>().sprite = Sprites[8];
            
            if (INICIO.PinchoEne == 10)
                GetComponent<SpriteRenderer>().sprite = Sprites[9];
            
        }
        
        // UI preview of the player's wall level, using the Pincho mapping from n to n-1 but
        // setting the sprite on an Image.
        if (gameObject.name == "Add Wall")
        {
            if (INICIO.Pincho == 1)
                GetComponent<Image>().sprite = Sprites[0];
            
            if (INICIO.Pincho == 2)
                GetComponent<Image>().sprite = Sprites[1];
            
            if (INICIO.Pincho == 3)
                GetComponent<Image>().sprite = Sprites[2];
            
            if (INICIO.Pincho == 4)
                GetComponent<Image>().sprite = Sprites[3];
            
            if (INICIO.Pincho == 5)
                GetComponent<Image>().sprite = Sprites[4];
            
            if (INICIO.Pincho == 6)
                GetComponent<Image>().sprite = Sprites[5];
            
            if (INICIO.Pincho == 7)
                GetComponent<Image>().sprite = Sprites[6];
            
            if (INICIO.Pincho == 8)
                GetComponent<Image>().sprite = Sprites[7];
            
            if (INICIO.Pincho == 9)
                GetComponent<Image>().sprite = Sprites[8];
            
            if (INICIO.Pincho == 10)
                GetComponent<Image>().sprite = Sprites[9];
            
        }
        
    }
    
    public virtual void Main()
    {
    }
}
