using UnityEngine;
using UnityEngine.SceneManagement;
public class LvlMng : MonoBehaviour
{
    //Cambia de escena con el numero
    public void sceneChange(int n)
    {
        // LoadScene does not reset timeScale, so it is set to 1 here to keep a paused game from
        // starting frozen.
        Time.timeScale = 1;
        SceneManager.LoadScene(n);
    }
    //Cambia de escena con el nombre
    public void sceneChange(string n)
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(n);
    }

    //Regresa a la escena actual
    public void restart()
    {
        Time.timeScale = 1;
        // Reloading by name restarts the level from its initial state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    //Botón de salida
    public void salir()
    {
        Application.Quit();
    }

    //pasa de escena y como la siguiente escena esta configurada para que sea la siguiente no hace falta el index
    public void nextStage()
    {
        // Relies on the levels being in consecutive build order. The last scene has no following
        // index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
