/*
 * One row of the observations table; the template renders Titulo and Mensaje as raw HTML.
 */
namespace EnvioCorreo.Estructuras
{
    public class MensajeFila
    {
        public string Id { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
