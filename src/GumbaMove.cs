using UnityEngine;

public class GumbaMove : MonoBehaviour
{
    /// <summary>
    /// Walking direction: -1 is left, 1 is right, 0 stands still.
    /// </summary>
    [SerializeField] [Range(-1, 1)] private float x;
    private float gx;
    [SerializeField] private float velocity;
    private float count;
    private bool recoil;
    private Vector2 pos1, pos2;

    private float tempo;
    // Start is called before the first frame update
    void Start()
    {
        if (x == 0)
        {
            x = 0;
        }
        if (velocity == 0)
        {
            velocity = 1;
        }
        pos1 = Vector2.zero;
        pos2 = Vector2.zero;
        count = 0;
        tempo = 0;
        gx = 0;

        recoil = false;
    }

    // Update is called once per frame
    void Update()
    {
        TryGetComponent<Rigidbody2D>(out Rigidbody2D rb);
        TryGetComponent<Animator>(out Animator an);
        TryGetComponent<SpriteRenderer>(out SpriteRenderer sr);

        pos1 = transform.position;
        if (x != 0)
        {
            sr.flipX = x < 0 ? true : false;

            an.SetBool("mover", true); an.SetBool("correr", true);
            rb.velocity = new Vector3(x * (velocity), rb.velocity.y);

            // pos2 is sampled every 0.5 s. If the enemy is still at that sample it is treated as
            // stuck and gets a small upward push.
            if (pos1 == pos2)
            {
                rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y + 0.5f);
            }
            if (tempo >= 0.5f)
            {
                tempo = 0;
                pos2 = transform.position;
            }
            tempo += Time.deltaTime;
        }
        else
        {
            tempo = 0;
            if (an.GetBool("correr"))
            {
                an.SetBool("correr", false);
            }
            if (an.GetBool("mover"))
            {
                an.SetBool("mover", false);
            }
        }
        // After an attack the enemy waits 0.5 s, then resumes the direction saved in gx.
        if (recoil)
        {
            count += Time.deltaTime;
            if (count >= 0.5f)
            {
                an.SetBool("atacar", false);
                x = gx;
                recoil = false;
            }
        }
    }

    /*La dirección de moviemiento, si es -1 que vaya hacia la izquierda y si es 1 hacia la derecha*/
    public bool collision(Vector2 direction)
    {
        TryGetComponent<BoxCollider2D>(out BoxCollider2D bc);
        Vector2 v2 = Vector2.zero;
        float checkingDistance = 0.1f;
        //Para detectar colisones de izquierda a derecha
        v2.x = bc.bounds.extents.x * direction.x;
        v2.y = bc.bounds.extents.y;
        // The ray starts at the top front corner of the box and reaches 0.1 units ahead, so it
        // only finds obstacles right against that side.
        bool coll = Physics2D.Raycast(gameObject.transform.position + (Vector3)v2, direction, checkingDistance);//Se crea el rayo en la dierccion indicada
        if (!coll)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public bool jumpcollisions(Vector2 direction)
    {
        TryGetComponent<BoxCollider2D>(out BoxCollider2D bc);
        Vector2 v2 = Vector2.zero;
        float checkingDistance = 0.1f;
        if (direction.x != 0 && direction.y == 0)
        {
            // For a sideways check, the ray starts just past the side at the top edge and runs
            // down the full box height.
            v2 = new Vector2(transform.position.x + ((bc.bounds.extents.x + 0.1f) * direction.x), transform.position.y + (bc.bounds.extents.y * 1));
            direction = Vector2.down;
            checkingDistance = bc.bounds.size.y;
        }
        else if (direction.y != 0 && direction.x == 0)
        {
            // For a vertical check, the ray starts at the left edge just above or below the box
            // and runs across its full width.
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



    /// <summary>
    /// Stops the enemy, turns it toward the player, and starts the 0.5 s recoil counted in Update.
    /// </summary>
    private void Attack(Vector2 Mario)
    {
        TryGetComponent<SpriteRenderer>(out var sprite);
        TryGetComponent<Animator>(out var an);
        gx = x;
        x = 0;
        sprite.flipX = Mario.x < transform.position.x ? true : false;
        an.SetBool("atacar", true);
        count = 0;
        recoil = true;
    }

    private void OnCollisionEnter2D(Collision2D col)//Se detecta la primera colision entre dos objetos.
    {
        TryGetComponent<ParticleSystem>(out var ps);
        TryGetComponent<BoxCollider2D>(out var bc);
        TryGetComponent<SpriteRenderer>(out var sr);
        TryGetComponent<Animator>(out var an);

        if (!col.gameObject.CompareTag("Player"))
        {
            // Bumping into anything other than the player reverses direction only if something
            // really is ahead.
            if (collision(x >= 0 ? Vector2.right : Vector2.left))
            {
                x = -x;
            }
        }
        else
        {
            col.gameObject.TryGetComponent<Rigidbody2D>(out Rigidbody2D prb);
            // The player above the enemy means a stomp. The player bounces with an impulse of
            // 625*0.014 = 8.75 and gets 20 points.
            if (jumpcollisions(Vector2.up))
            {

                prb.AddRelativeForce(new Vector2(0, 625) * 0.014f, ForceMode2D.Impulse);
                x = 0;
                ps.Play();
                Camera.main.GetComponent<GameMotor>().sumaPuntos(20);//Si el otro objeto es el jugador, sin darle mucha importancia al animator
                Destroy(sr, 0.01f);//se explota, con invisible porque no se si lo utilize.
                Destroy(bc, 0.01f);
                //La explosion de particulas tiene su tiempo para hacerse y el desttroy por default también, por eso se destruye el gameObject con un retardo mayor por protocolo.

                Destroy(gameObject, 0.4f);
                Destroy(this, 0.01f);//No tiene sentido que se ejecute en este script.
            }
            else
            {
                Attack(col.transform.position);
                // A side hit gives a smaller bounce, 375*0.014 = 5.25, and costs the player a
                // life.
                prb.AddRelativeForce(new Vector2(0, 375) * 0.014f, ForceMode2D.Impulse);
                col.gameObject.GetComponent<Jugador>().restarVida();
            }
        }
    }
}
