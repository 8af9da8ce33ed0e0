/*
 * Builds the HTML body of a password notice and sends it through the inherited routine.
 * CrearPlantilla concatenates a fixed layout around the recipient's name, a heading, the user
 * name, the new password and two footer texts. GenerarCorreo renders the body and then sends it
 * with the given DatosCorreo.
 */
using EnvioCorreo.Estructuras;
using System.Net;

namespace EnvioCorreo.Plantillas
{
    /// <summary>
    /// Stateless template; the facade creates one instance per send.
    /// </summary>
    internal class NotificacionContraseña : Correo
    {
        /// <summary>
        /// Layout: a grey full-width table holds a three-column row whose white centre cell is 500
        /// wide. That cell contains a dark logo band, the message block and a dark footer band.
        /// Nombre, Usuario and Contraseña are HTML-encoded. Encabezado, Pie and SubPie go in
        /// verbatim, so they may carry markup, and Pie follows the password paragraph directly.
        /// </summary>
        internal string CrearPlantilla(DatosNotificacionContraseña DatosNotificacionContraseña)
        {
            // Built by plain concatenation rather than string.Format, so braces in the markup need
            // no escaping, and a null field concatenates as an empty string. Example: a Usuario of
            // a<b appears in the markup as a&lt;b and is displayed as a<b.
            string txt =
			"<table width='100%' bgcolor='#eeeeee' cellpadding='0' cellspacing='0' border='0'><tr><td>" +
                "<table width='100%' cellpadding='0' cellspacing='0' border='0'>" +
                    "<tr>" +
                        "<td>&nbsp;</td>" +
                        "<td align='center' bgcolor='#ffffff' width='500'>" +
						"<table width='100%' bgcolor='#333333' style='border-collapse:collapse;padding:0'>" +
						"<tbody>" +
						    "<tr>" +
						        "<td style='border-collapse:collapse;padding:15px 0 10px 3%;width:100%'>" +
						            "<table style='border-collapse:collapse;padding:0'>" +
						                "<tbody>" +
						                    "<tr>" +
						                        "<td width='10' style='border-collapse:collapse;padding:0;width:10px'>&nbsp;</td>" +
						                        "<td style='border-collapse:collapse;padding:0;width:35px'>" +
						                            "<img title='SAM SUITE' width='120' src='https://logos.example/img/logosam.png'>" +
						                        "</td>" +
						                    "</tr>" +
						                "</tbody>" +
						            "</table>" +
						        "</td>" +
						    "</tr>" +
						"</tbody>" +
					"</table>" +
                            "<table cellpadding='0' cellspacing='0' border='0'>" +
                                "<tr>" +
                                    "<td colspan='3'>&nbsp;</td>" +
                                "</tr>" +
                                "<tr>" +
                                    "<td width='10'>&nbsp;</td>" +
                                    "<td>" +
                                        "<p style='color:#e00624;font-size:15px;margin:0px 0px 25px 0px;padding:0px 0px 15px 0px;'>¡Hola! " + WebUtility.HtmlEncode(DatosNotificacionContraseña.Nombre) + ". " + DatosNotificacionContraseña.Encabezado +
                                        "</p>" +
                                        "<img title='llave' width='50' src='https://i.pinimg.com/564x/c0/89/4d/c0894dd30f04e2c377f2c26a0e5e6630.jpg'>" +
                                        "<p style='color:#696969;font-size:14px;margin:0px 0px;padding:0px 0px;'>Usuario: " + WebUtility.HtmlEncode(DatosNotificacionContraseña.Usuario) + "" +
                                        "</p><br>" +
                                        "<p style='color:#696969;font-size:14px;margin:0px 0px;padding:0px 0px;'>Nueva Contraseña: " + WebUtility.HtmlEncode(DatosNotificacionContraseña.Contraseña) + "" +
                                        "</p>" + DatosNotificacionContraseña.Pie + "" +
                                    "</td>" +
                                    "<td width='10'>&nbsp;</td>" +
                                "</tr>" +
                                "<tr><td colspan='3'>&nbsp;</td></tr>" +
                                "<tr>" +
                                "</tr>" +
                            "</table>" +
							"<table width='100%' bgcolor='#333333' style='border-collapse:collapse;padding:0'>" +
								"<tbody>" +
								    "<tr>" +
								        "<td style='border-collapse:collapse;width:100%' align='center'>" +
								            "<table style='border-collapse:collapse;margin-right:2%;padding:0' align='left'>" +
								                "<tbody>" +
								                    "<tr>" +
								                        "<td style='border-collapse:collapse;color:#ffffff;padding:5px 0 5px 0;text-align:center;width:100%'>" +
								                            "SAM Suite - " + DatosNotificacionContraseña.SubPie +
								                        "</td>" +
								                    "</tr>" +
								                "</tbody>" +
								            "</table>" +
								        "</td>" +
								    "</tr>" +
								"</tbody>" +
							"</table>" +
                        "</td>" +
                        "<td>&nbsp;</td>" +
                    "</tr>" +
                "</table>" +
                "</td></tr>" +
                "</table>";

            // The footer cell puts fixed product text in front of SubPie, so SubPie only needs to
            // supply the variable part.
            return txt;
        }

        /// <summary>
        /// Renders first and sends second; a failure in either step propagates to the facade, which
        /// logs and rethrows it.
        /// </summary>
        internal void GenerarCorreo(DatosCorreo datosCorreo, DatosNotificacionContraseña datosNotificacionContraseña)
        {
            string plantilla = CrearPlantilla(datosNotificacionContraseña);
            // Recipients, subject and SMTP settings all come from datosCorreo; the template data
            // plays no part in addressing.
            EnviarCorreo(datosCorreo, plantilla);
        }
    }
}
