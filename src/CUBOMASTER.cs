using UnityEngine;

/// <summary>
/// Puzzle master on the camera. Circle pieces report taps through Evaluar, OSCURECER shows and
/// hides the cube and the pieces, and daddy steps count through Sumar and Vaciar.
/// </summary>
public class CUBOMASTER : MonoBehaviour
{
    // Indexed by each piece's nombre.
    public PiezaCirculo[] piezas;
    public GameObject cubo;
    public bool resuelto;
    // daddy steps needed to solve.
    public int total;
    int seleccionada = -1;
    int pasos;

    /// <summary>
    /// The first tap selects a piece, a tap on the same piece deselects it, and a tap on another
    /// piece swaps their images and deselects both.
    /// </summary>
    void Evaluar(int nombre)
    {
        if (seleccionada == -1)
        {
            piezas[nombre].isSeleccionado = true;
            seleccionada = nombre;
        }
        else if (seleccionada == nombre)
        {
            Deseleccionar();
        }
        else
        {
            PiezaCirculo pieza = piezas[nombre];
            PiezaCirculo otra = piezas[seleccionada];
            int imagen = pieza.imagenActual;
            pieza.CambiarSprite(otra.imagenActual);
            pieza.ActualizarNombre(otra.imagenActual);
            otra.CambiarSprite(imagen);
            otra.ActualizarNombre(imagen);
            Deseleccionar();
        }

        for (int i = 0; i < piezas.Length; i++)
        {
            if (!piezas[i].acertado)
            {
                return;
            }
        }
        resuelto = true;
        for (int i = 0; i < piezas.Length; i++)
        {
            piezas[i].puedeTocarse = false;
        }
    }

    void Deseleccionar()
    {
        for (int i = 0; i < piezas.Length; i++)
        {
            piezas[i].isSeleccionado = false;
        }
        seleccionada = -1;
    }

    void Habilitar()
    {
        for (int i = 0; i < piezas.Length; i++)
        {
            piezas[i].puedeTocarse = true;
        }
    }

    void SacaCubo()
    {
        cubo.SetActive(false);
    }

    void PoneCubo()
    {
        cubo.SetActive(true);
    }

    void Aparecer()
    {
        for (int i = 0; i < piezas.Length; i++)
        {
            piezas[i].gameObject.SetActive(true);
        }
    }

    void Desaparecer()
    {
        for (int i = 0; i < piezas.Length; i++)
        {
            piezas[i].gameObject.SetActive(false);
        }
    }

    void Sumar()
    {
        pasos++;
        if (pasos == total)
        {
            resuelto = true;
        }
    }

    void Vaciar()
    {
        pasos = 0;
    }
}
