using UnityEngine;

public class Jugador : MonoBehaviour
{
    // Start is called before the first frame update
    public int velocidad;//Velocidad de movimiento
    [HideInInspector] public float x;//Una variable utilizada  en las acciones.
    public int vida;//Vidas del jugador.
    bool tictac;//Se utiliza para los saltos y la cuenta entre ellos
    float tempo, crono;//Temporizadores para los saltos.
    bool saltando;//es un bool para comprobar si se está sltando.
    bool doublejump;//Desactiva o activa el doble salto.
    bool jump;//Desactiva o activa el salto mientras se cae.
    float ritmo;//Temporizador del cambio entre la velocidad normal y la rapida.
    float trotar;//Mientras no se ejecuta el timpo para cambiar la velocidad si esta en false no se reinicia el tiempo para que se vueva la velocidad normal.
    bool rapid;//Indica que se ejecutó la velocidad rapida para dejar de hacerlo.
    [SerializeField] [Range(1, 4)] float JumpPower;//Valor de la potencia del salto
    AudioSource[] speakers;//Un arrglo porque hay varios sonidos para el jugador
    [HideInInspector] public bool shift,space;//Bool que indican el evento si se preciona el botón.
    void Start()
    {
        crono = 0.3f;
        trotar = 0.5f;
        tempo = 0;
        saltando = false;
        jump = true;
        doublejump = true;
        rapid = false;
        if (JumpPower == 0)//Valor por default de la potencia del salto
        {
            JumpPower = 1.6f;
        }
        if (vida == 0)//vida por default
        {
            vida = 3;
        }
        speakers = GetComponents<AudioSource>();//El arreglo agarra todos los los audios de los sonidos

        Camera.main.GetComponent<GameMotor>().cambiaVida(vida);//se modifica la cantidad de vida mostrada en el GUI.,

        shift = false;//al principio se declara false los eventos de las teclas ya sea por schola o por pc.
        space = false;
    }

    // Update is called once per frame
    void Update()
    {
        TryGetComponent<Rigidbody2D>(out Rigidbody2D rbc);//se obtienen los componentes de Rigidbody y el sprite Renderer para modificar la fisica
        TryGetComponent<SpriteRenderer>(out SpriteRenderer sprite);//y girar el sprite del player respectivamente.

        // The keyboard axis is read while A or D is held, and releasing them stops the player.
        // Otherwise x keeps the value set by the touch buttons.
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))//Teclas a y d mueven al jugador, se utiliza la x del input
        {
            x = Input.GetAxisRaw("Horizontal");//por comodidad, podría ponerse en esa posiciond e abajo sin ningún problema.
        }
        else if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D))//Al soltar a o d el jugador se detiene.
        {
            x = 0;
        }
        if (x != 0)
        {
            float n;
            if (Input.GetKey(KeyCode.LeftShift) || shift)//Si el Shift izquierdo esta presionado o el evento de la schola +>
            {
                n = 1.25f;//Entonces la velocidad de movimiento es mayor n.
            }
            else
            {
                n = 1;//Si no, la velocidad es la normal, la misma a cualquier fps.
            }

            // Example: velocidad 300 gives 300/60/1.5 ≈ 3.3 units per second at any frame rate.
            // Shift multiplies by 1.25 and the rapid phase by 1.4, up to 1.75 times.
            rbc.velocity = new Vector2(x * (rapid ? velocidad * 1.4f : velocidad) * n / 60f /1.5f, rbc.velocity.y);//El calculo de la velocidad, la multiplica x lo que se precionó, x la velocidad.
            sprite.flipX = x < 0 ? true : false;//si x es diferente de 0, flipx en en true si x es igual a -1.
            // With a wall directly ahead, horizontal speed is zeroed so the player does not stick
            // to it.
            if (jumpcollisions(Vector2.right * x))
            {
                rbc.velocity = new Vector2(0, rbc.velocity.y);
            }
        }

        if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.W) || space)//Si la barra espaciadora o la W esta precionada o el evento de la schola +>
        {
            if (!tictac)//Si tictac esta en falso, o sea que ya se cumplió el tiempo.
            {
                if (jump)//Esta en true
                {
                    // A jump starts only when not already rising faster than 0.1. The impulse is
                    // 625*0.014 = 8.75.
                    if (rbc.velocity.y <= 0.1f)//Si la velocidad y es menor a 0.1f
                    {
                        speakers[0].Play();//Reprodicir el audio de salto.,
                        rbc.AddRelativeForce(new Vector2(0, 625) * 0.014f, ForceMode2D.Impulse);//Comportarse como una fuerza haciendo que salte.
                        saltando = true;//Saltando es true
                    }
                    else if (saltando)
                    {
                       
                        rbc.velocity = new Vector2(rbc.velocity.x, rbc.velocity.y + 0.5f);//mientras se mantiene precionado se sigue añadiendo velocidad hacia arriba.
                        // Holding the key adds 0.5 per frame until vertical speed passes
                        // 625*JumpPower/100. With JumpPower 1.6 that limit is 10.
                        saltando = ((rbc.velocity.y <= (625 *(JumpPower / 100f))));//se siguen sumando hasta que llega a cierto punto.
                    }

                }
            }




        }//Si la cuenta ya se cumplió entonces se puede saltar de nuevo antes de que se cumpla nuevamente.
        if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.W) || space)
        {
            // The second jump needs the tictac window open for at least 0.1 s.
            if (tictac && tempo>=0.1f)
            {
                if (jump)//el bool jump indica si se esta cayendo y no se puede saltar.
                {
                    if (doublejump)
                    {
                        if (rbc.velocity.y <= 0.1f)
                        {
                           
                            speakers[0].Play();
                            // The double jump is stronger: impulse 750*0.014 = 10.5, held up to
                            // 750*JumpPower/100 (12 at 1.6).
                            rbc.AddRelativeForce(new Vector2(0, 750) * 0.014f, ForceMode2D.Impulse);
                            saltando = true;
                        }
                        else if (saltando && tictac)
                        {
                            rbc.velocity = new Vector2(rbc.velocity.x, rbc.velocity.y + 0.8f);
                            saltando = ((rbc.velocity.y <= 750 * (JumpPower / 100f)));//lo que indica que teclado se está manteniendo precionado porque sigue subiendo.
                            if (tictac && !saltando)
                            {
                                // Closing tictac ends the double jump until grounded opens it
                                // again.
                                tictac = false;//Para evitar que se esté saltando y no pueda volver a saltar hasta que se cumpla la cuenta de nuevo.
                            }
                        }
                    }
                }
            }
           
        }
        // While the player falls, holding the key cannot start a new jump; landing (grounded) enables it again.
        if (rbc.velocity.y < 0)
        {
            jump = false;
        }

        if (tictac)//Si ya comenzó a caer o algo así.
        {
            tempo += Time.deltaTime;//Sumale al contador
            // The tictac window lasts crono (0.3 s), then both jumps are re-enabled.
            if (tempo >= crono)//si el contador es mayor al crono
            {
                tictac = false;//tiptap
                tempo = 0;//tiptap
                if (!jump) { jump = true; } //Queda en true
                if (!doublejump) { doublejump = true; }
            }
        }
        // Alternates between normal speed for trotar (0.5 s) and the 1.4 times speed for crono
        // (0.3 s). It has its own timer, ritmo, so the jump window's tempo is left alone.
        if (!rapid)
        {
            ritmo += Time.deltaTime;
            if (ritmo >= trotar)
            {
                rapid = true;
                ritmo = 0;
            }
        }
        else if (rapid)
        {
            ritmo += Time.deltaTime;
            if (ritmo >= crono)
            {
                rapid = false;
                ritmo = 0;
            }
        }

    }

    //Si el jugador colisiona con el valor en x no con respecto al suelo entonces no es 0
    public void OnCollisionEnter2D(Collision2D col)
    {
        TryGetComponent<Animator>(out var an);
        TryGetComponent<Rigidbody2D>(out var rb);
        if (an.GetBool("saltando"))
        {
            // Landing or bumping while the animator says saltando cancels upward speed.
            rb.velocity = new Vector2(rb.velocity.x, 0);
            jump = false;
        }
    }

    /// <summary>
    /// Called from outside with the player's Animator. The ray starts 1.5 half-heights below the
    /// centre and reaches 0.1 further down.
    /// </summary>
    public void grounded(Animator an)
    {
        /*Se creo un rayo en la parte de abajo del objeto en donde está el BoxCollider2D, para seguki la dinamica se lanza el rayo
         *desde el objeto en direccion hacia a abajo y si toca algo 
         *el rayo es verdadero que fue impacto con algo.
         */
        if (Physics2D.Raycast(new Vector2(transform.position.x, transform.position.y - (GetComponent<BoxCollider2D>().bounds.extents.y * 1.5f)), Vector2.down, 0.1f))
        {
            an.SetBool("cayendo", false);
            an.SetBool("saltando", false);
            tictac = true;//Al momnento en que comienza la cida quiere decir que aun no pude saltar o doble saltar por eso se habilita.
            tempo = 0;//Temporizador en 0.
            jump = true;//Que pueda saltar.
            // A nonzero saltos count in the animator blocks the double jump for this window.
            if (an.GetInteger("saltos") != 0) { doublejump = false; }//Si la variable es diferente de 0 no se habilita el doble salto en el animator, desde aqui se controla.
        }
    }

    public bool jumpcollisions(Vector2 direction)
    {
        TryGetComponent<BoxCollider2D>(out BoxCollider2D bc);
        Vector2 v2 = Vector2.zero;
        float checkingDistance = 0.1f;
        if (direction.x != 0 && direction.y == 0)
        {
            v2 = new Vector2(transform.position.x + ((bc.bounds.extents.x + 0.1f) * direction.x), transform.position.y + (bc.bounds.extents.y * 1));
            direction = Vector2.down;
            checkingDistance = bc.bounds.size.y;
        }
        else if (direction.y != 0 && direction.x == 0)
        {
            v2 = new Vector2(transform.position.x + (bc.bounds.extents.x * -1), transform.position.y + ((bc.bounds.extents.y + 0.1f) * direction.y));
            direction = Vector2.right;
            checkingDistance = bc.bounds.size.x;
        }
        if (Physics2D.Raycast(v2, direction, checkingDistance))
        {
            return true;
        }
        else
        {
            return false;
        }
    }



    public void restarVida()
    {
        vida--;//Baja una vida
        Camera.main.GetComponent<GameMotor>().cambiaVida(vida);//Se actualiza el GUI
        // At zero lives the level restarts through GameMotor and the player object is removed.
        if (vida <= 0)//Si la vida del jugador es menro que 0
        {
            Camera.main.GetComponent<GameMotor>().lose();//se carga la escena de muerte del jgugador
            Destroy(gameObject, 0.01f);//destruye al jugador.
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // Reaching an object named exactly meta finishes the level.
        if (col.gameObject.name.Equals("meta"))
        {
            Camera.main.GetComponent<GameMotor>().win();
        }
    }
}
