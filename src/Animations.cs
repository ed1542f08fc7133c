using UnityEngine;

public class Animations : MonoBehaviour
{
    // Script con las animaciones del personaje
    private bool jumping, walking, flag;

    private void Start()
    {
        jumping = false;
        walking = false;

    }

    private void Update()
    {
        // Looked up every frame; with no Animator on the object the SetBool calls below throw.
        TryGetComponent<Animator>(out Animator animator);

        // Se activan los booleanos para la animacion y desactivan dependiendo de la situacion del personaje
        if (Input.GetAxis("Horizontal") != 0)
        {
            // Si el personaje se puede mover se reproduces las animaciones
            if (gameObject.GetComponent<PlayerMove>().move)
            {
                walking = true;
            }
            // Si no, no 
            else
            {
                walking = false;
            }
        }
        else
        {
            walking = false;
        }

        // Any time off the ground counts as jumping, falls included.
        if (!grounded())
        {
            jumping = true;
        }
        else
        {
            jumping = false;
        }

        animator.SetBool("walk", walking);
        animator.SetBool("jump", jumping);
    }

    // Metodo para comprobar si el personaje esta tocanto con el suelo
    public bool grounded()
    {
        // The ray starts just below the collider's bottom edge (1.01 of the half height) so it
        // does not hit the player's own collider, and only reaches 0.01 units down.
        RaycastHit2D hit = Physics2D.Raycast(new Vector2(transform.position.x, transform.position.y - GetComponent<BoxCollider2D>().bounds.extents.y * 1.01f), Vector2.down, 0.01f);
        if (hit)
        {
            return true;
        }
        return false;
    }
}
