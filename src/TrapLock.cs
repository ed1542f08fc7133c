using UnityEngine;

public class TrapLock : MonoBehaviour
{
    // Script encargado de hacer desaparecer la trampa del puente al colisionar con el jugador
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            // The short delay lets the rest of the physics callbacks for this contact run before
            // the bridge piece goes.
            Destroy(this.gameObject, 0.01f);
        }
    }
}
