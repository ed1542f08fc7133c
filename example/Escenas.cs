// Las escenas del juego, hechas en codigo con solo los objetos que sus trabajos necesitan; el arte y los sonidos
// son marcadores en blanco. The game's scenes, built in code; art and sounds are blank placeholders.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    public static void Menu()
    {
        GameObject camara = Camara(0, 0);
        LvlMng lvl = camara.GetComponent<LvlMng>();
        GameMotor motor = camara.GetComponent<GameMotor>();
        Audio(Objeto("Musica", 0, 0), "musica", 60).gameObject.AddComponent<MuteMusic>();
        Audio(Objeto("Sonido", 0, 0), "clic", 0.2f).gameObject.AddComponent<MuteSound>();
        Transform canvas = Objeto("Canvas", 0, 0).transform;
        Transform principal = Objeto("Principal", 0, 0, canvas).transform;
        Transform opciones = Objeto("Opciones", 0, 0, canvas).transform;
        opciones.gameObject.SetActive(false);
        Boton("Jugar", principal, () => lvl.sceneChange(1));
        Cambio("Opciones", principal, opciones);
        Boton("Salir", principal, lvl.salir);
        Ajuste("Music", opciones, motor.changeMusic);
        Ajuste("Sound", opciones, motor.changeSound);
        Cambio("Volver", opciones, principal);
        Texto("Muertes", canvas, "").gameObject.AddComponent<DeathCount>();
    }

    // El nivel del Jugador: de izquierda a derecha pared, jugador, monedas, Gumba, meta y pared.
    // The Jugador's level: wall, player, coins, Gumba, goal and wall from left to right.
    public static void Nivel1()
    {
        GameMotor motor = Camara(0, 1).GetComponent<GameMotor>();
        GameObject jugador = Cuerpo(Objeto("Player", 0, 1, null, "Player"), "jugador");
        Con<Jugador>(jugador, ("velocidad", 300));
        jugador.AddComponent<JugadorAnimations>();
        Audio(jugador, "salto", 0.3f);
        Bloque("Suelo", 8, -0.5f, 24, 1);
        Bloque("ParedIzq", -3.5f, 5, 1, 10);
        Bloque("ParedDer", 19.5f, 5, 1, 10);
        // Las monedas a la altura de la cabeza: se cogen al pasar por debajo. Coins at head height.
        foreach (var (nombre, x) in new[] { ("Moneda1", 3f), ("Moneda2", 5f) })
        {
            GameObject moneda = Bloque(nombre, x, 1.25f, 0.5f, 0.5f, true);
            moneda.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "moneda" };
            Audio(moneda, "moneda", 0.5f);
            moneda.AddComponent<Coin>();
        }
        GameObject gumba = Cuerpo(Objeto("Gumba", 11, 0.5f), "gumba");
        Con<GumbaMove>(gumba, ("x", -1f));
        gumba.AddComponent<ParticleSystem>();
        Bloque("meta", 17, 2, 1, 2, true);
        Transform canvas = Objeto("Canvas", 0, 0, Objeto("GUI", 0, 0).transform).transform;
        Transform inGame = Objeto("InGame", 0, 0, canvas).transform;
        Texto("TVidas", inGame, "");
        Texto("TPuntos", inGame, "Puntos: 0");
        Boton("Pausa", inGame, motor.pause);
        foreach (string nombre in new[] { "BLeft", "BRight", "BRun", "BJump" })
        {
            Objeto(nombre, 0, 0, inGame).AddComponent<GUIControls>();
        }
        Transform pausa = Objeto("pause", 0, 0, canvas).transform;
        pausa.gameObject.SetActive(false);
        Texto("LPuntos", pausa, "");
        UISounds continuar = Cambio("Continuar", pausa, inGame);
        continuar.GetComponent<Button>().onClick.AddListener(continuar.continuar);
    }

    // El nivel de PlayerMove. A la izquierda: pocion, puente, trampa y pared, con el monstruo y el generador detras;
    // a la derecha: guias, pinchos y el escalon del tirador. Pocion, guias y trampa se tocan por debajo.
    // The PlayerMove level: potion, bridge, trap and wall to the left; guides, spikes and the shooter's step to the right.
    public static void Nivel2()
    {
        GameObject camara = Camara(0, 1);
        camara.AddComponent<Rigidbody2D>().gravityScale = 0;
        camara.AddComponent<CameraMove>();
        GameObject jugador = Cuerpo(Objeto("Player", 0, 1, null, "Player"), "jugador");
        Con<PlayerMove>(jugador, ("velocidad", 5));
        jugador.AddComponent<PjLifes>();
        jugador.AddComponent<Animations>();
        Objeto("DParticles", 0, 0, jugador.transform).AddComponent<ParticleSystem>();
        Bloque("Suelo", 5, -0.5f, 30, 1);
        Bloque("ParedIzq", -6.5f, 5, 1, 10);
        Bloque("ParedDer", 15.5f, 5, 1, 10);
        Bloque("Pocion", -1.5f, 1.2f, 0.4f, 0.4f, true).AddComponent<Pocion>();
        Bloque("Puente", -3, -0.25f, 1, 0.5f, true).AddComponent<TrapLock>();
        Bloque("Trampa", -4.5f, 1.5f, 0.4f, 0.4f, true, "Trap");
        Objeto("Monstruo", -8, 0.5f).AddComponent<MonsterMove>();
        GameObject monstruo = Objeto("Monstruo", 0, 0);
        monstruo.AddComponent<MonsterMove>();
        Host.MakePrefab(monstruo);
        Con<EnemySpawn>(Objeto("Generador", -9, 0.5f), ("enemy", monstruo));
        Bloque("Pinchos", 5.5f, 1.5f, 0.6f, 0.4f).AddComponent<DeadlyTouch>();
        Bloque("Escalon", 11.5f, 0.25f, 7, 0.5f);
        // El disparo sale a la altura de la cabeza de quien esta en el escalon. Shots fly at head height on the step.
        GameObject tirador = Bloque("Tirador", 12, 1, 1, 1);
        Objeto("ShotPoint", -0.8f, 0.2f, tirador.transform);
        GameObject disparo = Bloque("Disparo", -1, 0.2f, 0.4f, 0.2f, false, "Shoot");
        disparo.AddComponent<ShootMove>();
        Host.MakePrefab(disparo);
        Con<ShootGuy>(tirador, ("disparo", disparo), ("izquierda", true));
        Transform canvas = Objeto("Canvas", 0, 0).transform;
        for (int i = 1; i <= 3; i++)
        {
            GameObject vida = Objeto("Vida" + i, 0, 0, canvas);
            vida.AddComponent<Image>().sprite = new Sprite { name = "vida" };
            Con<CambiaVidas>(vida, ("vidas", i));
        }
        // Fondos, nubes y lampara. Scenery: parallax layers, clouds and the lamp.
        Con<Parallax>(Objeto("Fondo1", 0, 2, null, "Parallax"), ("velocity", 0.5f));
        Con<Parallax>(Objeto("Fondo2", 0, 2, null, "Parallax"), ("velocity", 1f));
        Transform nubes = Objeto("Nubes", 0, 6).transform;
        Objeto("Nube1", 5, 0, nubes).AddComponent<NubesParallax>();
        Objeto("Nube2", -24, 1, nubes).AddComponent<NubesParallax>();
        Objeto("Lampara", 3, 4).AddComponent<SpriteMask>().gameObject.AddComponent<Lampara>();
        // La pluma y las guias, creadas fuera de su orden. The feather and the guides, made out of their order.
        Objeto("Win", 0, 0, Objeto("PlumaGuia", 0, 3).AddComponent<MovimientoPluma>().transform).AddComponent<ParticleSystem>();
        foreach (var (numero, x) in new[] { (3, 4.5f), (1, 1.5f), (2, 3f) })
        {
            Con<GuiasIndex>(Bloque("Guia" + numero, x, 1.2f, 0.4f, 0.4f, true, "Guias"), ("number", numero));
        }
        // El menu de pausa de Tab y Escape. The pause menu of Tab and Escape.
        Transform papiro = Objeto("Papiro", 0, 0, canvas).transform;
        papiro.gameObject.SetActive(false);
        Transform pausa = Objeto("Pause", 0, 0, papiro).transform;
        Transform opciones = Objeto("Options", 0, 0, papiro).transform;
        opciones.gameObject.SetActive(false);
        Cambio("Opciones", pausa, opciones);
        Cambio("Volver", opciones, pausa);
        Con<PlayableGUI>(canvas.gameObject, ("GUI", papiro.gameObject));
    }

    public static void Fin()
    {
        LvlMng lvl = Camara(0, 0).GetComponent<LvlMng>();
        Transform canvas = Objeto("Canvas", 0, 0).transform;
        Texto("Muertes", canvas, "").gameObject.AddComponent<DeathCount>();
        Boton("Menu", canvas, () => lvl.sceneChange("Menu"));
    }

    // Un objeto en su posicion local. An object at its local position.
    static GameObject Objeto(string nombre, float x, float y, Transform padre = null, string tag = "Untagged")
    {
        var go = new GameObject(nombre) { tag = tag };
        go.transform.SetParent(padre, false);
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    // Un componente con sus valores del Inspector, como los pone la carga de la escena.
    // A component with its Inspector values, set as scene loading sets them.
    static T Con<T>(GameObject go, params (string campo, object valor)[] valores) where T : Component, new()
    {
        T c = go.AddComponent<T>();
        foreach (var (campo, valor) in valores)
        {
            typeof(T).GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, valor);
        }
        return c;
    }

    // Un bloque con su caja, solido o trigger. A block with its box, solid or a trigger.
    static GameObject Bloque(string nombre, float x, float y, float ancho, float alto, bool trigger = false, string tag = "Untagged")
    {
        GameObject bloque = Objeto(nombre, x, y, null, tag);
        BoxCollider2D caja = bloque.AddComponent<BoxCollider2D>();
        caja.size = new Vector2(ancho, alto);
        caja.isTrigger = trigger;
        return bloque;
    }

    // Un personaje de 1x1 con fisica, sprite y Animator. A 1x1 character with a body, a sprite and an Animator.
    static GameObject Cuerpo(GameObject go, string sprite)
    {
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        go.AddComponent<Animator>();
        return go;
    }

    static GameObject Camara(float x, float y)
    {
        GameObject camara = Objeto("Main Camera", x, y, null, "MainCamera");
        camara.transform.localPosition = new Vector3(x, y, -10);
        camara.AddComponent<Camera>();
        camara.AddComponent<GameMotor>();
        camara.AddComponent<LvlMng>();
        return camara;
    }

    static AudioSource Audio(GameObject go, string clip, float duracion)
    {
        AudioSource audio = go.AddComponent<AudioSource>();
        audio.clip = new AudioClip { name = clip, length = duracion };
        return audio;
    }

    static TextMeshProUGUI Texto(string nombre, Transform padre, string texto)
    {
        TextMeshProUGUI t = Objeto(nombre, 0, 0, padre).AddComponent<TextMeshProUGUI>();
        t.text = texto;
        return t;
    }

    static Button Boton(string nombre, Transform padre, params Action[] alClic)
    {
        Button boton = Objeto(nombre, 0, 0, padre).AddComponent<Button>();
        Array.ForEach(alClic, boton.onClick.AddListener);
        return boton;
    }

    // Un boton cuyo UISounds cambia el panel padre por el tio. A button whose UISounds swaps padre for tio.
    static UISounds Cambio(string nombre, Transform padre, Transform tio)
    {
        Button boton = Boton(nombre, padre);
        UISounds ui = Con<UISounds>(boton.gameObject, ("padre", padre), ("tio", tio));
        boton.onClick.AddListener(ui.changeUI);
        return ui;
    }

    // Un boton de ajuste: cambia lo guardado y Check pone su sprite. A setting's button and its sprite.
    static void Ajuste(string nombre, Transform padre, Action cambiar)
    {
        Button boton = Boton(nombre, padre, cambiar);
        boton.gameObject.AddComponent<Image>();
        Check check = Con<Check>(boton.gameObject, ("Ia", new Sprite { name = nombre + "On" }), ("Ib", new Sprite { name = nombre + "Off" }));
        boton.onClick.AddListener(check.check);
    }
}
