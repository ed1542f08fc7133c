using UnityEngine;

public class ShootMove : MonoBehaviour
{
    // Script del disparo que crea ShootGuy: avanza en x hacia su direccion y se destruye al chocar
    public int direccion;//-1 hacia la izquierda, 1 hacia la derecha; ShootGuy la pone en el prefab
    private float velocidad = 5;//Unidades por segundo

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.right * direccion * velocidad * Time.deltaTime);
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        // Si golpea al jugador le quita una vida; PlayerMove lo aturde por el tag Shoot
        if (col.gameObject.CompareTag("Player"))
        {
            col.gameObject.GetComponent<PjLifes>().restarVida();
        }
        Destroy(gameObject);
    }
}
