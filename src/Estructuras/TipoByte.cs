/*
 * Unit for the attachment cap in cargarAdjuntos; each step divides the byte total by a further
 * 1024.
 */
namespace EnvioCorreo.Estructuras
{
    public enum TipoByte
    {
        B = 0,
        KB = 1,
        MB = 2,
        GB = 3
    }
}
