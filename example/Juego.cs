// El anfitrion: hace la parte de Unity, carga las escenas y las juega con los comandos que se escriben.
// The host: plays Unity's part, loads the scenes and plays them from the typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Juego
{
    static Juego()
    {
        // Las escenas en el orden de Build Settings. The scenes in build order.
        SceneManager.Register("Menu", Escenas.Menu);
        SceneManager.Register("Nivel1", Escenas.Nivel1);
        SceneManager.Register("Nivel2", Escenas.Nivel2);
        SceneManager.Register("Fin", Escenas.Fin);
    }

    public static void Main(string[] args)
    {
        Iniciar(args.Length > 0 ? args[0] : "Menu");
        Console.WriteLine(Estado());
        string linea;
        while (!Host.quit && (linea = Console.ReadLine()) != null)
        {
            Ejecutar(linea);
        }
    }

    // Empieza en la escena dada, como al abrirla en el editor. Starts in the given scene.
    public static void Iniciar(string escena)
    {
        Host.quit = false;
        Time.timeScale = 1;
        Input.Hold(new KeyCode[0]);
        SceneManager.LoadScene(escena);
        SceneManager.LoadPending();
    }

    // Un comando por linea y despues la linea de estado. One command a line, then the status line.
    public static void Ejecutar(string linea)
    {
        string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0)
        {
            return;
        }
        string nombre = partes.Length > 1 ? linea.Trim().Substring(partes[0].Length).Trim() : null;
        if (partes[0] == "show" && nombre != null)
        {
            Mostrar(nombre);
        }
        else if ((partes[0] == "click" || partes[0] == "down" || partes[0] == "up") && nombre != null)
        {
            Boton(partes[0], nombre);
        }
        else
        {
            Teclas(partes);
        }
        Console.WriteLine(Estado());
    }

    // KEYS [N]: las teclas unidas por + (o - para ninguna) durante N frames. Keys held for N frames.
    static void Teclas(string[] partes)
    {
        int frames = 1;
        var teclas = new List<KeyCode>();
        foreach (string t in partes[0] == "-" ? new string[0] : partes[0].Split('+'))
        {
            if (!Enum.TryParse(t, out KeyCode k) || !Enum.IsDefined(k))
            {
                Console.WriteLine("unknown command or key: " + t);
                return;
            }
            teclas.Add(k);
        }
        if (partes.Length > 2 || partes.Length == 2 && !int.TryParse(partes[1], out frames))
        {
            Console.WriteLine("unknown frame count: " + string.Join(" ", partes.Skip(1)));
            return;
        }
        Input.Hold(teclas);
        for (int i = 0; i < frames && !Host.quit; i++)
        {
            Host.Frame();
        }
    }

    // Un frame en el que el EventSystem manda el clic (OnClick) o la pulsacion (down/up) al boton.
    // A frame in which the event system sends the click (OnClick) or the pointer down/up to the button.
    static void Boton(string accion, string nombre)
    {
        GameObject go = GameObject.Find(nombre);
        if (go == null || accion == "click" && go.GetComponent<Button>() == null)
        {
            Console.WriteLine("no button " + nombre);
            return;
        }
        Host.Frame(() =>
        {
            if (accion == "click")
            {
                go.GetComponent<Button>().onClick.Invoke();
            }
            else if (accion == "down")
            {
                Array.ForEach(go.GetComponents<IPointerDownHandler>(), h => h.OnPointerDown(new PointerEventData()));
            }
            else
            {
                Array.ForEach(go.GetComponents<IPointerUpHandler>(), h => h.OnPointerUp(new PointerEventData()));
            }
        });
    }

    // show: el objeto por nombre o ruta, inactivo tambien, y lo que muestra cada componente.
    static void Mostrar(string nombre)
    {
        GameObject go = Host.Objects.FirstOrDefault(g => ("/" + Ruta(g.transform)).EndsWith("/" + nombre));
        if (go == null)
        {
            Console.WriteLine("no object " + nombre);
            return;
        }
        var partes = new List<string> { Ruta(go.transform) + (go.activeInHierarchy ? " active " : " inactive ") + go.transform.position };
        partes.AddRange(go.GetComponents<Component>().Select(Describir).Where(d => d != null));
        Console.WriteLine(string.Join(" | ", partes));
    }

    static string Ruta(Transform t) => t.parent == null ? t.name : Ruta(t.parent) + "/" + t.name;

    static string Describir(Component c) => c switch
    {
        Transform => null,
        SpriteRenderer s => $"sprite {s.sprite?.name} {(s.enabled ? "shown" : "hidden")}{(s.flipX ? " flipped" : "")}",
        Image i => $"image {i.sprite?.name} {(i.enabled ? "shown" : "hidden")}",
        TextMeshProUGUI t => $"text \"{t.text}\"",
        AudioSource a => $"audio {a.clip?.name}{(a.mute ? " muted" : "")}",
        Rigidbody2D r => "velocity " + r.velocity,
        Animator a => "animator " + string.Join(" ", a.parameters.Select(p => p.Key + "=" + p.Value)),
        SpriteMask m => $"mask cutoff {m.alphaCutoff:0.000}",
        ParticleSystem p => "particles " + (p.isPlaying ? "playing" : "stopped"),
        _ => c.GetType().Name
    };

    // El frame, la escena, la escala de tiempo, el jugador, los textos activos y lo guardado.
    // Frame, scene, time scale, player, active texts and saved settings.
    public static string Estado()
    {
        GameObject jugador = GameObject.FindGameObjectWithTag("Player");
        var partes = new List<string> { $"#{Time.frameCount} {SceneManager.GetActiveScene().name} timeScale {Time.timeScale}" };
        if (jugador != null)
        {
            partes.Add("Player " + jugador.transform.position);
        }
        partes.AddRange(Host.Objects.Where(g => g.activeInHierarchy && g.GetComponent<TextMeshProUGUI>() != null).Select(g => $"{g.name} \"{g.GetComponent<TextMeshProUGUI>().text}\""));
        partes.AddRange(new[] { "Lifes", "Deaths", "Music", "Sound" }.Select(k => $"{k} {PlayerPrefs.GetInt(k)}"));
        return string.Join(" | ", partes);
    }
}
