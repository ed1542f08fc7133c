using UnityEngine;

public class PlayerMove : MonoBehaviour
{
    private float x, y;
    [SerializeField, Range(1, 10)]
    private int velocidad;
    private bool salto;
    private bool counting;
    private float crono;
    [HideInInspector]
    public bool move;

    // metodo start que solo se ejecuta una vez cuando la escena se ejecuta, aqui ponemos nuestras varibles con sus valores
    void Start()
    {
        // Con la calidad monstruosa a la que llega nuestro juego la velocidad del personaje no era muy agradable y se necesitaba como mínimo de 1
        if (velocidad == 0)
        {
            velocidad = 1;
        }
        salto = false;
        move = true;
    }

    // Funcion que se ejecuta en cada frame que se reproduce
    void Update()
    {
        if (move)
        {
            gameObject.TryGetComponent<Rigidbody2D>(out Rigidbody2D rb);
            x = Input.GetAxis("Horizontal");
            // GetKeyDown is true for one frame only, so holding a key gives a single jump.
            y = (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.UpArrow)) ? 1 : 0;

            if (x != 0)
            {
                GetComponent<SpriteRenderer>().flipX = (x < 0) ? true : false;
                // Example: x = 1, velocidad 5 gives 100 / 60 ≈ 1.67 units per second at any frame
                // rate.
                rb.velocity = new Vector2((x * velocidad * 20) / 60f, rb.velocity.y);
                // Se comprueba si el jugador esta pegado a una pared
                if (walled(Vector2.right * ((x > 0) ? 1 : -1)))
                {
                    rb.velocity = new Vector2(0, rb.velocity.y);
                }
            }
            // While airborne no new jump is taken; grounded clears salto once the ray finds
            // ground.
            if (salto)
            {
                // Mientras el jugador esta en el aire, se comprueba si toca el suelo con el metodo Grounded
                grounded();
            }
             else
            {
                // Si el jugador se encuentra en el suelo puede volver a saltar
                if(y > 0)
                {
                    salto = true;
                   
                    // Vertical speed is cleared first so every jump gets the same impulse,
                    // whatever the current fall speed.
                    rb.velocity = new Vector2(rb.velocity.x, 0f);
                    // Impulse = velocidad * 15 * mass * 0.048; with velocidad 5 that gives a
                    // velocity change of 3.6 units per second.
                    rb.AddForce(new Vector2(0, (y * velocidad * 15 * rb.mass) * 0.048f), ForceMode2D.Impulse);
                }
                
            }
        }
        else
        {
            // Comprobacion para que el jugador se pueda mover maximo un segundo despeus de recibir impacto de enemigo/peligro
            gameObject.TryGetComponent<PjLifes>(out PjLifes vidas);
            // Recovery only happens while lives remain, so a dead player stays frozen.
            if (vidas.lifes > 0)
            {
                crono += Time.deltaTime;
                // Movement comes back one second after a hit or stun, then the timer resets for
                // the next one.
                if (crono >= 1)
                {
                    move = true;
                    crono = 0;
                }
            }
        }
    }
    
    // Metodo que sirve para matar al joyador al entrar en contacto con alguna trampa
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Trap"))
        {
            x = 0;
            y = 0;
            gameObject.TryGetComponent<PjLifes>(out PjLifes vidas);
            vidas.lifes = 0;
            move = false;
            gameObject.TryGetComponent<Rigidbody2D>(out Rigidbody2D rb);
            rb.velocity = Vector2.zero;
            // Movimiento macabro que expulsa al personaje del juego con una fuerza de 10, recibe colision y lo arrastra hacia arriba
            rb.AddForce(new Vector2(0, 1f * velocidad * 10 * rb.mass * (2 / 60f)), ForceMode2D.Impulse);
            gameObject.TryGetComponent<Collider2D>(out Collider2D area);
            // Removing the collider lets the body fall through the scene after the upward push.
            Destroy(area, 0.01f);
            Destroy(this.gameObject, 3f);
        }
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Shoot"))
        {
            // Control is taken away here; the else branch of Update gives it back after one
            // second.
            move = false;
            gameObject.TryGetComponent<Rigidbody2D>(out Rigidbody2D rb);
            rb.velocity = Vector2.zero;
            // Movimiento macabro que expulsa al personaje del juego con una fuerza de 10, recibe colision y lo arrastra hacia arriba
            rb.AddForce(new Vector2(0, 1f * velocidad * 10 * rb.mass * (2 / 60f)), ForceMode2D.Impulse);
        }
    }

    // Metodo que comprueba si el personaje esta tocando con el suelo y podria volver a saltar
    public void grounded()
    {
        RaycastHit2D hit = Physics2D.Raycast(new Vector2(transform.position.x, transform.position.y - GetComponent<BoxCollider2D>().bounds.extents.y * 1.01f), Vector2.down, 0.01f);
        if (hit)
        {
            salto = false;
        }
    }

    // Metodo para comprobar las colisiones laterales del jugador, si el jugador esta contra un muro no se puede mover hacia el
    private bool walled(Vector2 direction)
    {
        gameObject.TryGetComponent<BoxCollider2D>(out BoxCollider2D player);
        Vector2 sPosition = Vector2.zero;
        float boxLong = 0.1f;
        
        // For a side check the ray runs downward, 0.3 units outside the collider, along the full
        // height less 0.01.
        if(direction.x != 0 && direction.y == 0)
        {
            sPosition = new Vector2(transform.position.x + (player.bounds.extents.x + 0.3f) * direction.x, transform.position.y + player.bounds.extents.y * 1f);
            direction = Vector2.down;
            boxLong = player.bounds.size.y - 0.01f;
        }
        else if (direction.y != 0 && direction.x == 0)
        {
            sPosition = new Vector2(transform.position.x + (player.bounds.extents.x * -1), transform.position.y + (player.bounds.extents.y + 0.1f) * direction.y);
            direction = Vector2.right;
            boxLong = player.bounds.size.x;
        }
        RaycastHit2D hit = Physics2D.Raycast(sPosition, direction, boxLong);

        if (hit)
        {
            return true;
        }
        return false;
    }
}
