using UnityEngine;

public class EnemySpawn : MonoBehaviour
{
   [SerializeField] private GameObject enemy;//El enemigo que se va a invocar.
    private float tempo;//temporizador
    [SerializeField] private float SpawnTime;//El tiempo que debe trasncurrir para invocar un enemigo.
    // Start is called before the first frame update
    void Start()
    {
        if (enemy == null)//Si no se ha seleccionado un enemigo
        {
            enemy = null;//el instanciador volvera null porque no tiene un enemigo para invocar.
        }
        // A zero or negative interval would spawn every frame, so 10 s is used instead.
        if (SpawnTime <= 0)//y si no se ha  seleccionado un tiempo para invocar un enemigo ya sea por error se verán unos valores
        {
            SpawnTime = 10;//por default que sea 10 segundos.
        }
    }

    // Update is called once per frame
    void Update()
    {
        tempo += Time.deltaTime;//Añade al temporizador.
        if(tempo>= SpawnTime)//si el temporizador es mayor que el spawntime.
        {
            // An enemy spawns at this spawner's position every SpawnTime seconds of scaled time;
            // the timer then restarts.
            Instantiate(enemy,transform.position,Quaternion.identity);//Instanciará un enemigo.
            tempo =0;//El temporizador se volverá 0
        }

    }
}
