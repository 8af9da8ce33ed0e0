/*
 * Values for the NotificacionUno template, which encodes the company name, company logo, system
 * name, button text and system link, and places the description, button title and footers into the
 * markup verbatim.
 */
namespace EnvioCorreo.Estructuras
{
    public class DatosNotificacionUno
    {
        public string LogoEmpresas { get; set; }
        public string NombreEmpresa { get; set; }
        public string NombreSistema { get; set; }
        public string Descripcion { get; set; }
        public string SubDescripcion { get; set; }
        public string TituloBoton { get; set; }
        public string TextoBoton { get; set; }
        public string Pie { get; set; }
        public string SubPie { get; set; }
        public string RutaSistema { get; set; }
    }
}
