using UnityEngine;

public class PlayableGUI : MonoBehaviour
{
    // Script que muestra el GUI de Pause cuando se pulsan las teclas Tab o Escape
    [SerializeField]
    private GameObject GUI;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab) || Input.GetKeyDown(KeyCode.Escape))
        {
            // The active state of GUI decides whether the key pauses or resumes, so Tab and Escape
            // behave the same.
            if (!GUI.activeSelf)
            {
                // El tiempo del juego se congela si el Canvas esta activado
                Time.timeScale = 0;
                GUI.SetActive(true);
                // Si el menu de pause no esta activo se activa y se oculta el de Options, sino generaria bugs el juego al reanudarse
                // Se buscan dentro de GUI porque GameObject.Find no encuentra los objetos ocultos
                if (!GUI.transform.Find("Pause").gameObject.activeSelf)
                {
                    GUI.transform.Find("Pause").gameObject.SetActive(true);
                    if (GUI.transform.Find("Options").gameObject.activeSelf)
                    {
                        GUI.transform.Find("Options").gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                Time.timeScale = 1;
                GUI.SetActive(false);
            }
        }
    }
}
