using UnityEngine;

public class Parallax : MonoBehaviour
{
    [SerializeField][Range(0,2)] private float velocity;
    [HideInInspector]public float x;

    // Update is called once per frame
    void Update()
    {
        if(x != 0)
        {
            // x is -1, 0 or 1 and is set by CameraMove. The layer moves against the camera's
            // direction, and velocity gives each layer its own depth speed.
            transform.Translate(Vector2.right * -x * velocity * Time.deltaTime);//Se mueve para crear el efecto de parallax.
                                                                                //Cuando se regresa no se mueve entonces no, para evitar el efecto colateral
                                                                                //de que se mueva.
        }
    }
}
