/*
 * Downloads the shared chat file from a web server, puts its text in INICIO.TextoChat and saves a
 * copy under the persistent data folder; AddText appends the player's message and rewrites that
 * same file. Update starts READ every frame, but the Read flag lets only the first run fetch, and
 * once AddText sets INICIO.ChatSube no run fetches at all.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChatRead : MonoBehaviour
{
    [NonSerialized]
    public static string Ruta;
    
    public bool Read;
    
    public WWW www;
    
    private int Longitud;
    
    public GameObject TEXT;
    
    public GameObject INISub;
    
    public GameObject Usuario;
    
    public GameObject playtext;
    
    public GameObject Nuevotext;
    
    public GameObject yextoup;
    
    public string User;
    
    public string a;
    
    public virtual IEnumerator READ()
    {
        if (!Read && !INICIO.ChatSube)
        {
            Read = true;
            User = "Chat1.txt";
            www = new WWW("http://www.chatserver.example/EAW2Chat/" + User);
            yield return www;
            yield return new WaitForSeconds(3);
            Ruta = Path.Combine(Application.persistentDataPath, "Pmaore1/");
            INICIO.TextoChat = www.text;
            // Ruta ends in a slash, so Ruta + User is a file inside Pmaore1; File.WriteAllText
            // does not create folders, so that folder must already exist.
            File.WriteAllText(Ruta + User, www.text);
        }
        
    }
    
    public virtual void Update()
    {
        StartCoroutine(READ());
    }
    
    public virtual void AddText()
    {
        if (Nuevotext.GetComponent<InputField>().text == string.Empty)
            return ;
        
        INICIO.ChatSube = true;
        INICIO.TextoChat = INICIO.TextoChat + "\n" + "\n" + INICIO.MiPlayerON + ":\n" + Nuevotext.GetComponent<InputField>().text;
        Nuevotext.GetComponent<InputField>().text = string.Empty;
        File.WriteAllText(Application.persistentDataPath + "/Pmaore1/Chat1.txt", INICIO.TextoChat);
        yextoup.GetComponent<TextMesh>().text = "OK";
    }
    
    public virtual void Main()
    {
    }
}
