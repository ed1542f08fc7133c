using UnityEngine;
using TMPro;
public class GameMotor : MonoBehaviour
{
    private int puntos;
    // Start is called before the first frame update
    void Start()
    {
        puntos = 0;
        // A scene loaded from a paused state would otherwise stay frozen.
        Time.timeScale = 1;
    }

    public void cambiaVida(int n)
    {
        GameObject.Find("GUI/Canvas/InGame/TVidas").GetComponent<TextMeshProUGUI>().text = "Vidas: "+n;
    }
    public void sumaPuntos(int n)
    {
        puntos += n;
        // Rewrites the score label on every call, so the label always shows the running total.
        GameObject.Find("GUI/Canvas/InGame/TPuntos").GetComponent<TextMeshProUGUI>().text = "Puntos: "+puntos;
    }
    public void lose()
    {
        GetComponent<LvlMng>().restart();
    }

    public void win()
    {
        GetComponent<LvlMng>().nextStage();
    }

    public void pause()
    {
        GUIUpdate("pause");
    }

    private void GUIUpdate(string n)
    {
        // Pauses physics and scaled timers while the panel n is shown.
        Time.timeScale = 0;
        // The panel is hidden until now, and GameObject.Find only finds active objects: it is shown through the
        // Canvas first, and InGame is hidden after its score is read.
        GameObject.Find("GUI/Canvas").transform.Find(n).gameObject.SetActive(true);
        GameObject.Find("GUI/Canvas/"+n+"/LPuntos").GetComponent<TextMeshProUGUI>().text = GameObject.Find("GUI/Canvas/InGame/TPuntos").GetComponent<TextMeshProUGUI>().text;
        GameObject.Find("GUI/Canvas/InGame").SetActive(false);
    }

    public void changeMusic()
    {
        // Flips between 0 and 1. A missing key reads 0, so the first call stores 1, which
        // MuteMusic treats as muted.
        PlayerPrefs.SetInt("Music", PlayerPrefs.GetInt("Music")==0 ? 1:0);

        
    }

    public void changeSound()
    {
        PlayerPrefs.SetInt("Sound", PlayerPrefs.GetInt("Sound") == 0 ? 1 : 0);
    }
    
}
