/*
 * Values for the access-code template: the code, a logo image path and footer text.
 */
namespace EnvioCorreo.Estructuras
{
    public class DatosCodigoAcceso
    {
        public string Codigo { get; set; }
        public string RutaLogotipo { get; set; }
        public string Pie { get; set; }
    }
}
