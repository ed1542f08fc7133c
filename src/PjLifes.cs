using UnityEngine;

public class PjLifes : MonoBehaviour
{
    // Numero de vidas que van desde 3 a 0 y el evento de morir
    [HideInInspector]
    public int lifes;
    private bool flag;
    private float crono;
    
    void Start()
    {
        // Se comprueba si el valor de lifes es 0 y si lo es se le asigna 3. Es para evitar errores si no se asigna
        if (lifes == 0)
        {
            lifes = 3;
        }
        flag = false;
    }

    void Update()
    {
        // Saved on every change, so decrements, increments and the instant kill all reach the
        // stored value without a separate save call.
        if(lifes != PlayerPrefs.GetInt("Lifes"))
        {
            PlayerPrefs.SetInt("Lifes", lifes);
        }
        // Se comprueba si las vidas llegan a 0 y se hacen desaparecer los renderers y el jugador no se puede mover
        flag = (lifes > 0) ? false : true;

        if (flag)
        {
            gameObject.TryGetComponent<PlayerMove>(out PlayerMove player);
            player.move = false;
            crono += Time.deltaTime;
            GetComponent<SpriteRenderer>().enabled = false;
            transform.Find("DParticles").GetComponent<ParticleSystem>().Play();

            // Once the timer passes 2 seconds dead runs on every following frame until the object
            // is destroyed, adding to Deaths each time.
            if (crono >= 2)
            {
                // Se hacen desaparecer los renderers y se va a la pantalla de Das Futile Sein
                dead();
            }
        }
    }

    // Metodo llamado cuando el jugador colisiona con un enemigo
    public void restarVida()
    {
        this.lifes -= 1;
    }

    private void dead()
    {
        Camera.main.gameObject.GetComponent<GameMotor>().lose();
        PlayerPrefs.SetInt("Deaths", PlayerPrefs.GetInt("Deaths") + 1);
        // The destroy is delayed 2 seconds, so the death branch above keeps running during that
        // time.
        Destroy(this.gameObject, 2f);
    }

    public void sumarVida()
    {
        this.lifes += 1;
    }
}
