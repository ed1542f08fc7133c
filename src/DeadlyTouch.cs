using UnityEngine;

public class DeadlyTouch : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Si toca al jugador, el jugador muere automaticamente
        if (collision.gameObject.CompareTag("Player"))
        {
            // Zeroing lives only marks death; PjLifes.Update then freezes the player, plays the
            // particles and calls dead after two seconds.
            GameObject.FindGameObjectWithTag("Player").GetComponent<PjLifes>().lifes = 0;
        }
    }
}
