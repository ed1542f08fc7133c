/*
 * Drifts the object left at half a unit per second and, past local x -25, wraps it back to x 20.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NubesParallax : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.left * Time.deltaTime / 2);
        if (transform.localPosition.x <= -25)
        {
            transform.localPosition = new Vector3(20, transform.localPosition.y, transform.localPosition.z);
        }
    }
}
