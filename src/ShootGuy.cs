/*
 * Spawns a copy of the disparo prefab at the ShotPoint child every four seconds, setting its
 * ShootMove direction from izquierda first.
 */
using UnityEngine;

public class ShootGuy : MonoBehaviour
{
    [SerializeField]
    private GameObject disparo;
    [SerializeField]
    private bool izquierda;
    private float crono;

    private void Start()
    {
        crono = 0;
    }

    private void Update()
    {
        crono += Time.deltaTime;   
        if (crono >= 4)
        {
            shoot();
            crono = 0;
        }
    }

    public void shoot()
    {
        Vector2 shootPoint = GameObject.Find(transform.gameObject.name + "/ShotPoint").transform.position;
        disparo.TryGetComponent<ShootMove>(out ShootMove Direccion);
        // The direction is set on the prefab before Instantiate, so the new copy carries that
        // value.
        Direccion.direccion = izquierda ? -1 : 1;
        Instantiate(disparo, shootPoint, Quaternion.identity);
    }
}
