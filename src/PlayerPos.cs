/*
 * Fills one ranking row and, on request, loads a battle or a visit against the player that row
 * shows. Start copies the name, rounded score and position from INI into two sets of texts, tints
 * the Image and marks the local player's own row. Atack and Ojo build a key from the shown name.
 * Their coroutines then cache that player's data under persistentDataPath, check it, set INICIO's
 * battle state and pass a scene name to castar. Update destroys the row once INICIO.Limpia is
 * true.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class PlayerPos : MonoBehaviour
{	
	
	/// <summary>
	/// Cache folder, set by each download coroutine before any file is written.
	/// </summary>
	private string Ruta;
	private string TEXTO;
	private WWW www;
	public string User;
	public GameObject Master;
	public GameObject Gold;
    public string casta;
	public GameObject Silver;
	public GameObject Bronce;
	public GameObject ATACK;
	
    public GameObject OJOs;
	public GameObject postext;	
    public GameObject playtext;
    public GameObject scoretext;
	
	public GameObject postext2;	
    public GameObject playtext2;
    public GameObject scoretext2;
	
	public int pos;
	
	
	public virtual void Start ()
	{	
	    OJOs.SetActive(true);
	    playtext.GetComponent<Text>().text = INI.PlayersList;
		// ScoreList must parse as a float with a decimal point, whatever the device's locale, or Start
		// throws; the score is rounded for display, so 1234.6 shows as 1235.
		scoretext.GetComponent<Text>().text = Mathf.Round(float.Parse(INI.ScoreList, System.Globalization.CultureInfo.InvariantCulture)) +"";
	    postext.GetComponent<Text>().text = INI.Cambia2 +"";
		
		playtext2.GetComponent<Text>().text = INI.PlayersList;
		scoretext2.GetComponent<Text>().text = Mathf.Round(float.Parse(INI.ScoreList, System.Globalization.CultureInfo.InvariantCulture)) +"";
	    postext2.GetComponent<Text>().text = INI.Cambia2 +"";
		
		// An Elementos of 25 gives full blue, since colour channels run from 0 to 1.
		var azul = INICIO.Elementos/25;
		
		
		
		Color color = GetComponent<Image>().color;
		color.b = azul;
		GetComponent<Image>().color = color;
        
		pos = INICIO.FLAGRanking;
       
	   // The own-row and league checks below can still hide these controls, so they must stay
	   // after this block.
	   if(INICIO.NewVersion == 1)
		{
			ATACK.SetActive(true);
            OJOs.SetActive(true);
		}
        
		// On the local player's row the controls are hidden and the position is saved as
		// RankingPos. Three read-modify-write steps then leave the colour at red 0.5, green 1,
		// blue 0, with alpha kept.
		if(INICIO.MiPlayerON == INI.PlayersList)
		{
			OJOs.SetActive(false);
			ATACK.SetActive(false);		
		    INICIO.RankingPos = INI.Cambia2;
            color = GetComponent<Image>().color;
            color.b = 0;
		    GetComponent<Image>().color = color;	
		    color = GetComponent<Image>().color;
		    color.r = 0.5f;
		    GetComponent<Image>().color = color;	
            color = GetComponent<Image>().color;
            color.g = 1;
		    GetComponent<Image>().color = color;	
            GetComponent<Animator>().enabled = true;		
		}
        
		if(INICIO.MiLIGA != INICIO.LIGA) ATACK.SetActive(false);
	
        // A medal shows only when INI.Cambia2 is 1 to 4 and LIGA is 1; any other position or
        // league shows none.
        if(INI.Cambia2 == 1 && INICIO.LIGA == 1)Master.SetActive(true);
	    if(INI.Cambia2 == 2 && INICIO.LIGA == 1)Gold.SetActive(true);
	    if(INI.Cambia2 == 3 && INICIO.LIGA == 1)Silver.SetActive(true);
	    if(INI.Cambia2 == 4 && INICIO.LIGA == 1)Bronce.SetActive(true);	
	}
	
	
	public virtual void Update ()
	{
	    if(true == INICIO.Limpia)	
		Destroy(gameObject);
	}  
	
    /// <summary>
    /// Builds the key as "{" plus the shown name and copies it to User, which every request path
    /// and cache file name below uses.
    /// </summary>
    public virtual void Atack()
	{
	    INICIO.CARG = true;
	    INICIO.USER = "{"+playtext.GetComponent<Text>().text;
		User = INICIO.USER;
        StartCoroutine(poc());      
	}
	
	/// <summary>
	/// casta must be set before this starts; the load's AsyncOperation is kept in INICIO.async.
	/// </summary>
	public virtual IEnumerator castar()
	{  
	    yield return new WaitForSeconds(0.1f);

		INICIO.async = SceneManager.LoadSceneAsync(casta);

	}
	
	public virtual IEnumerator poc()
	{
        www = new WWW("http://www.game-server.example/EAW2Ataques/" + User +"@");
		yield return www;
		
		Ruta =  System.IO.Path.Combine(Application.persistentDataPath , "Renridor1/");
		Directory.CreateDirectory(Ruta);
		
		// Both files must resolve inside Ruta, so a name that climbs out of the folder sets ERROR
		// and nothing is written.
		if(!DentroDeRuta(Ruta, Ruta + User + "@") || !DentroDeRuta(Ruta, Ruta + User)){ INICIO.ERROR = true; yield break;}
		
        File.WriteAllText(Ruta + User + "@" , www.text);	
		
		var FileTxt2 = System.IO.File.ReadAllLines(Ruta + User +"@");
		
		// Line five of the attack reply must be empty or "<!--"; anything else, or a reply shorter
		// than five lines, ends loading and aborts.
		if(FileTxt2.Length < 5 || FileTxt2[4] != string.Empty && FileTxt2[4] != "<!--"){ INICIO.CARG = false; INICIO.ERROR = true; yield break;}
   		
    
	    www = new WWW("http://www.game-server.example/EAW2Players/" + User);
		
		yield return www;
		
		File.WriteAllText(Ruta + User , www.text);	
	    
		INICIO.CARG = false;
	
	    var FileTxt= System.IO.File.ReadAllLines(Ruta + User);
		
		if(FileTxt.Length < 58){ INICIO.ERROR = true; yield break;}
   		
        // Only a reply of at least 58 lines reaches here. It records the opponent's shown name and
        // a single enemy, then loads Battle.
        INICIO.MiPlayerONene = playtext.GetComponent<Text>().text;
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;  
		casta = "Battle";   
        StartCoroutine(castar()); 
	}
	
	public virtual void Ojo()
	{
	    INICIO.CARG = true;
	    INICIO.USER = "{"+playtext.GetComponent<Text>().text;
		User = INICIO.USER;
        StartCoroutine(Ojosw());      
	}
	
	/// <summary>
	/// Works like the second half of poc without the attack request, and loads Visita instead of
	/// Battle.
	/// </summary>
	public virtual IEnumerator Ojosw()
	{
		www = new WWW("http://www.game-server.example/EAW2Players/" + User);
		
		yield return www;
		
		Ruta =  System.IO.Path.Combine(Application.persistentDataPath , "Renridor1/");
		Directory.CreateDirectory(Ruta);
		
		if(!DentroDeRuta(Ruta, Ruta + User)){ INICIO.ERROR = true; yield break;}
		
        File.WriteAllText(Ruta + User , www.text);	
	    
		INICIO.CARG = false;
	
	    var FileTxt= System.IO.File.ReadAllLines(Ruta + User);
		
		if(FileTxt.Length < 58){ INICIO.ERROR = true; yield break;}
   		
        INICIO.MiPlayerONene = playtext.GetComponent<Text>().text;
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;  
		casta = "Visita";   
        StartCoroutine(castar()); 
	}
	
	private static bool DentroDeRuta(string baseDir, string file)
	{
		// Both paths are normalised. Appending a separator to root stops a sibling such as
		// Renridor1x from matching, and the length test rejects the folder itself. For example,
		// User "{abc" stays inside, so true, while "{/../../x" climbs above Renridor1, so false.
		string root = System.IO.Path.GetFullPath(baseDir);
		if(!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
			root += System.IO.Path.DirectorySeparatorChar;
		string full = System.IO.Path.GetFullPath(file);
		return full.StartsWith(root, StringComparison.Ordinal) && full.Length > root.Length;
	}
}
