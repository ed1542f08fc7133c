// Lo comun de las pruebas: cada una empieza con lo guardado en blanco y juega con los comandos del ejemplo.
// What the tests share: each starts from fresh saved settings and plays through the example's commands.
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Partida
{
    // Lo que el juego escribe: sonidos, particulas, objetos destruidos, escenas. What the game writes.
    protected readonly StringWriter salida = new StringWriter();

    protected Partida()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(salida);
    }

    protected static void Jugar(string escena, params string[] comandos)
    {
        Juego.Iniciar(escena);
        Seguir(comandos);
    }

    protected static void Seguir(params string[] comandos) => Array.ForEach(comandos, Juego.Ejecutar);

    protected static GameObject Objeto(string nombre) => Host.Objects.FirstOrDefault(g => g.name == nombre);
    protected static string Texto(string nombre) => Objeto(nombre).GetComponent<TextMeshProUGUI>().text;
    protected static Vector3 Posicion(string nombre) => Objeto(nombre).transform.position;
    protected static Vector2 Velocidad(string nombre) => Objeto(nombre).GetComponent<Rigidbody2D>().velocity;
    protected static bool Activo(string nombre) => Objeto(nombre).activeInHierarchy;
    protected static string Escena => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
}
