/*
 * Values for the password notice; the template HTML-encodes Nombre, Usuario and Contraseña and
 * inserts the other fields verbatim.
 */
namespace EnvioCorreo.Estructuras
{
    public class DatosNotificacionContraseña
    {
        public string Nombre { get; set; }
        public string Encabezado { get; set; }
        public string Usuario { get; set; }
        public string Contraseña { get; set; }
        public string Pie { get; set; }
        public string SubPie { get; set; }
    }
}
