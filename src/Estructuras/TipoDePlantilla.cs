/*
 * Template selector stored on DatosCorreo.Plantilla; it defines a single value.
 */
namespace EnvioCorreo.Estructuras
{
    public enum TipoDePlantilla
    {
        TablaObservaciones = 1
    }
}
