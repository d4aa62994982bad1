/*
 * Runs a step-by-step tutorial in Escena1, with INICIO.Tuto as the step counter. Three seconds
 * after start, Start pauses the game and sets GO if the saved step is below 9. From then on,
 * Update checks the current step's condition each frame. Those conditions are resource amounts,
 * the CIUDADELA flag or warrior count. When the condition holds, Update pauses time, advances Tuto
 * and activates the matching panel in tutos. Panels presumably resume play, since the next step
 * can only be reached once the game runs again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
    /// <summary>
    /// Indexed 0 to 9, one panel per step, so it needs at least ten entries.
    /// </summary>
    public GameObject[] tutos;
    public bool GO;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        // A saved Tuto of 9 or more leaves GO false, so nothing is shown; with Tuto at 9 even the
        // last panel is skipped.
        if (Application.loadedLevelName == "Escena1" && INICIO.Tuto < 9)
        {
            Time.timeScale = 0f;
            GO = true;
        }
    }

    public virtual void Update()
    {
        if (Application.loadedLevelName == "Escena1" && GO)
        {
            // Step 0 needs no pause here because Start has already set timeScale to 0.
            if (INICIO.Tuto == 0)
            {
                // Raising Tuto before showing the panel makes each branch fire only once.
                INICIO.Tuto++;
                tutos[0].SetActive(true);
            }
            else if (INICIO.Tuto == 1 && INICIO.Wood > 0)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[1].SetActive(true);
            }
            else if (INICIO.Tuto == 2 && INICIO.Wood >= 65)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[2].SetActive(true);
            }
            else if (INICIO.Tuto == 3 && INICIO.CIUDADELA)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[3].SetActive(true);
            }
            else if (INICIO.Tuto == 4 && INICIO.Baya >= 25 && INICIO.Wood >= 135)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[4].SetActive(true);
            }
            else if (INICIO.Tuto == 5 && INICIO.CIUDADELA)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[5].SetActive(true);
            }
            else if (INICIO.Tuto == 6 && INICIO.Baya >= 40 && INICIO.Wood >= 150 && INICIO.Iron >= 50)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[6].SetActive(true);
            }
            else if (INICIO.Tuto == 7 && INICIO.CIUDADELA)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[7].SetActive(true);
            }
            else if (INICIO.Tuto == 8 && !INICIO.CIUDADELA)
            {
                Time.timeScale = 0f;
                INICIO.Tuto++;
                tutos[8].SetActive(true);
            }
            else if (INICIO.Tuto == 9 && INICIO.Guerreros >= 1 && !INICIO.CIUDADELA)
            {
                // Esperad raises Tuto before its wait, so later frames do not start a second
                // coroutine.
                StartCoroutine(Esperad());
            }
        }
    }

    public virtual IEnumerator Esperad()
    {
        INICIO.Tuto++;
        // WaitForSeconds uses scaled time, so this wait only elapses while timeScale is above 0.
        yield return new WaitForSeconds(2);
        tutos[9].SetActive(true);
        Time.timeScale = 0f;
    }

    public virtual void Main() {}
}
