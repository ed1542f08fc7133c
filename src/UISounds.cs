using UnityEngine;


public class UISounds : MonoBehaviour
{

    public Transform padre, tio;
    private float tiempo, t;
    private bool counting, cont, cambiar;
   
    // Start is called before the first frame update
    void Start()
    {
        counting = false;
        cont = false;
        cambiar = false;
        t = 0;
        tiempo = 0;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (counting)
        {
            // Unscaled time keeps this timer running while the game is paused with timeScale 0.
            t += Time.unscaledDeltaTime;//Es como un timer, cuentan normalmente o se contaran.
            // tiempo stays 0, so the swap happens on the first frame after changeUI.
            if (t >= tiempo && cambiar)
            {
                cambiar = false;
                counting = false;
                t = 0;
                tiempo = 0;

                tio.gameObject.SetActive(true);
                padre.gameObject.SetActive(false);//Menu cambia UI
            }
            if(t >= tiempo && cont)
            {
                cont = false;
                counting = false;
                t = 0;
                tiempo = 0;

                // Resumes the game once the count ends.
                Time.timeScale = 1;//El juego sigue.
            }
        }
    }

    /// <summary>
    /// Defers the menu swap (show tio, hide padre) to the next Update.
    /// </summary>
    public void changeUI()
    {
        cambiar = true;
        counting = true; 

    }

    public void continuar()
    {
        Time.timeScale = 1;
    }

    public void pausar()
    {
        Time.timeScale = 0;
    }
}
