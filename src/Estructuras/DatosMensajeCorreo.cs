/*
 * Empty base class of DatosCorreo; it contributes no members.
 */
namespace EnvioCorreo.Estructuras
{
    public class DatosMensajeCorreo
    {
    }
}
