using UnityEngine;

public class JugadorAnimations : MonoBehaviour
{
    // Script con las animaciones del Jugador, como Animations lo es de PlayerMove
    private void Update()
    {
        TryGetComponent<Animator>(out Animator animator);
        TryGetComponent<Rigidbody2D>(out Rigidbody2D rb);

        // Se activa saltando mientras sube y cayendo mientras cae; Jugador.grounded los desactiva al tocar el suelo
        if (rb.velocity.y > 0)
        {
            animator.SetBool("saltando", true);
        }
        if (rb.velocity.y < 0)
        {
            animator.SetBool("cayendo", true);
        }

        // Mientras salta o cae se comprueba si llega al suelo, lo que abre la ventana del segundo salto
        if (animator.GetBool("saltando") || animator.GetBool("cayendo"))
        {
            GetComponent<Jugador>().grounded(animator);
        }
    }
}
