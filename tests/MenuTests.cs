// El menu, los ajustes de musica y sonido, y las muertes. The menu, the music and sound settings, and the deaths.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Partida
{
    [Fact]
    public void Opciones_y_Volver_cambian_los_paneles_en_el_frame_siguiente_Jugar_Salir_y_Menu_navegan()
    {
        Jugar("Menu", "click Opciones");
        // Right after the click the main panel is still active. Only after one more step is it
        // hidden, so the switch is deferred by a frame.
        Assert.True(Activo("Principal"));
        Seguir("-");
        Assert.False(Activo("Principal"));
        Assert.True(Objeto("Canvas").transform.Find("Opciones").gameObject.activeSelf);
        Seguir("click Volver", "-", "click Jugar");
        Assert.Equal("Nivel1", Escena);
        Jugar("Fin", "click Menu");
        Assert.Equal("Menu", Escena);
        Seguir("click Salir");
        // Salir is seen through Host.quit, since nothing actually closes.
        Assert.True(Host.quit);
    }

    [Fact]
    public void Cada_clic_cambia_el_ajuste_guardado_su_sprite_y_el_mute()
    {
        Jugar("Menu", "click Opciones", "-", "click Music", "-");
        // One click on Music stores 1 under "Music", shows MusicOff and mutes only the Musica
        // source. A second click undoes all three, while Sound changes only its own.
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal("MusicOff", Objeto("Music").GetComponent<Image>().sprite.name);
        Assert.True(Objeto("Musica").GetComponent<AudioSource>().mute);
        Assert.False(Objeto("Sonido").GetComponent<AudioSource>().mute);
        Seguir("click Music", "click Sound", "-");
        Assert.Equal("MusicOn", Objeto("Music").GetComponent<Image>().sprite.name);
        Assert.Equal("SoundOff", Objeto("Sound").GetComponent<Image>().sprite.name);
        Assert.False(Objeto("Musica").GetComponent<AudioSource>().mute);
        Assert.True(Objeto("Sonido").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void Las_muertes_guardadas_se_ven_al_empezar_la_escena()
    {
        // The count is saved before the scene starts and must appear after its first step.
        PlayerPrefs.SetInt("Deaths", 4);
        Jugar("Fin", "-");
        Assert.Equal("4", Texto("Muertes"));
    }

    [Fact]
    public void Una_escena_que_no_esta_en_la_compilacion_se_avisa_y_no_se_carga()
    {
        Jugar("Fin", "-");
        // From Fin, nextStage asks for build index 4 and Iniciar asks for Nivel9 by name. Both
        // must log that they could not be loaded and leave Fin active.
        Objeto("Main Camera").GetComponent<LvlMng>().nextStage();
        Juego.Iniciar("Nivel9");
        Seguir("-");
        Assert.Equal("Fin", Escena);
        Assert.Contains("build index 4 couldn't be loaded", salida.ToString());
        Assert.Contains("'Nivel9' couldn't be loaded", salida.ToString());
    }
}
