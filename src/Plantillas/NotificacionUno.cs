/*
 * Builds the HTML body for a general notice with a call-to-action button and sends it.
 * CrearPlantilla nests tables into a centred card between 220px and 600px wide. The card has a
 * header row with a fixed logo, the company name and a round company logo, followed by a large
 * system-name banner, a description block, a button linking to the system, and a footer.
 * GenerarCorreo renders that string and passes it, with the DatosCorreo envelope, to the inherited
 * EnviarCorreo. The class keeps no state between calls.
 */
using EnvioCorreo.Estructuras;
using System.Net;

namespace EnvioCorreo.Plantillas
{
    /// <summary>
    /// Stateless and inherits only the static send routine, so any number of instances can be
    /// created.
    /// </summary>
    internal class NotificacionUno : Correo
    {
        /// <summary>
        /// Returns the markup without sending anything. NombreEmpresa, LogoEmpresas, NombreSistema,
        /// TextoBoton and RutaSistema are HTML-encoded. Descripcion, SubDescripcion, TituloBoton,
        /// Pie and SubPie are inserted verbatim, so they may contain tags such as line breaks or
        /// bold text. A null field ends up as an empty string because string concatenation treats
        /// null as empty; an empty LogoEmpresas leaves the round image with an empty src.
        /// </summary>
        internal string CrearPlantilla(DatosNotificacionUno datosNotificacionUno)
        {
            // Each content row has three cells: a 6-wide spacer, the content and another spacer.
            // The 32px rows at the top and bottom pad the card vertically. LogoEmpresas and
            // RutaSistema are encoded and then placed inside the single-quoted src and href
            // attributes. An ampersand in a link such as ?a=1&b=2 becomes &amp; in the markup,
            // which HTML readers decode back to & when following the link. Descripcion sits in a
            // 24px centred block, with SubDescripcion beneath it at 16px.
            string txt = "<div style='margin:0;padding:0' bgcolor='#FFFFFF'>" +
                        "<table width='100%' height='100%' style='min-width:348px' border='0' cellspacing='0' cellpadding='0'>" +
                        "<tbody>" +
                        "<tr height='32px'></tr>" +
                            "<tr align='center'>" +
                                "<td>" +
                                    "<table border='0' cellspacing='0' cellpadding='0' style='padding-bottom:20px;max-width:600px;min-width:220px'>" +
                                        "<tbody>" +
                                            "<tr>" +
                                                "<td>" +
                                                    "<table cellpadding='0' cellspacing='0'>" +
                                                        "<tbody>" +
                                                            "<tr>" +
                                                                "<td></td>" +
                                                                "<td>" +
                                                                    "<table width='100%' border='0' cellspacing='0' cellpadding='0' style='direction:ltr;padding-bottom:7px'>" +
                                                                    "<tbody>" +
                                                                    "<tr>" +
                                                                    "<td align='left'>" +
                                                                    "<img width='92' height='32' src='http://servidor.empresa.example:81/SamV2/Content/Images/Logo.png'>" +
                                                                    "</td>" +
                                                                    "<td align='right' style='font-family:Roboto-Light,Helvetica,Arial,sans-serif'>" + WebUtility.HtmlEncode(datosNotificacionUno.NombreEmpresa) + "</td>" +
                                                                    "<td align='right' width='35'>" +
                                                                    "<img width='28' height='28' style='width:28px;height:28px;border-radius:50%' src='" + WebUtility.HtmlEncode(datosNotificacionUno.LogoEmpresas) + "' />" +
                                                                    "</td>" +
                                                                    "</tr>" +
                                                                    "</tbody>" +
                                                                "</table>" +
                                                                "<div style='font-family:Roboto-Regular,Helvetica,Arial,sans-serif;background-color:#f5f5f5;direction:ltr;padding:22px 16px;margin-bottom:6px;font-size: 3.2em; text-align: center'>" + WebUtility.HtmlEncode(datosNotificacionUno.NombreSistema) + "</div>" +
                                                            "</td>" +
                                                            "<td></td>" +
                                                            "</tr>" +

                                                            "<tr>" +
                                                                "<td width='6' height='5'><div></div></td>" +
                                                                "<td height='5'><div></div></td>" +
                                                                "<td width='6' height='5'><div></div></td>" +
                                                            "</tr>" +

                                                            "<tr>" +
                                                                "<td width='6'><div></div></td>" +
                                                            "<td>" +
                                                                "<div style='font-family:Roboto-Regular,Helvetica,Arial,sans-serif;padding-left:20px;padding-right:20px;border-bottom:thin solid #f0f0f0;color:rgba(0,0,0,0.87);font-size:24px;padding-bottom:38px;padding-top:40px;text-align:center;word-break:break-word'>" +
                                                                    "<div >" + datosNotificacionUno.Descripcion + "<br>" +
                                                                        "<a style='font-family:Roboto-Regular,Helvetica,Arial,sans-serif;color:rgba(0,0,0,0.87);font-size:16px;line-height:1.8'>" + datosNotificacionUno.SubDescripcion + "</a>" +
                                                                    "</div>" +
                                                                "</div>" +
                                                                "<div style='font-family:Roboto-Regular,Helvetica,Arial,sans-serif;font-size:13px;color:rgba(0,0,0,0.87);line-height:1.6;padding-left:20px;padding-right:20px;padding-bottom:32px;padding-top:24px'>" +
                                                                    "<div >" + datosNotificacionUno.TituloBoton + "" +
                                                                        "<div style='padding-top:24px;text-align:center'>" +
                                                                            "<a href='" + WebUtility.HtmlEncode(datosNotificacionUno.RutaSistema) + "' style='display:inline-block;text-decoration:none' target='_blank'>" +
                                                                                "<table border='0' cellspacing='0' cellpadding='0' style='background-color:#4184f3;border-radius:2px;min-width:90px'>" +
                                                                                    "<tbody>" +
                                                                                    "<tr style='height:6px'></tr>" +
                                                                                        "<tr>" +
                                                                                            "<td style='padding-left:8px;padding-right:8px;text-align:center'>" +
                                                                                                "<a style='font-family:Roboto-Regular,Helvetica,Arial,sans-serif;color:#ffffff;font-weight:400;line-height:20px;text-decoration:none;font-size:13px' target='_blank' >" + WebUtility.HtmlEncode(datosNotificacionUno.TextoBoton) + "</a>" +
                                                                                            "</td>" +
                                                                                        "</tr>" +
                                                                                    "<tr style='height:6px'></tr>" +
                                                                                    "</tbody>" +
                                                                                "</table>" +
                                                                            "</a>" +
                                                                        "</div>" +
                                                                    "</div>" +
                                                                "</div>" +
                                                            "</td>" +
                                                                "<td width='6'><div></div></td>" +
                                                            "</tr>" +
                                                            "<tr>" +
                                                                "<td></td>" +
                                                                "<td>" +
                                                                    "<div style='text-align:left'>" +
                                                                        "<div style='font-family:Roboto-Regular,Helvetica,Arial,sans-serif;color:rgba(0,0,0,0.54);font-size:12px;line-height:20px;padding-top:10px'>" +
                                                                            "<div style='text-align: center'>" + datosNotificacionUno.Pie + "</div>" +
                                                                            "<div style='direction:ltr; text-align: center;'>" + datosNotificacionUno.SubPie + "</div>" +
                                                                        "</div>" +
                                                                        "<div style='display:none!important;max-height:0px;max-width:0px'>Sistema Nuget SAM</div>" +
                                                                    "</div>" +
                                                                "</td>" +
                                                                "<td></td>" +
                                                            "</tr>" +
                                                        "</tbody>" +
                                                    "</table>" +
                                                "</td>" +
                                            "</tr>" +
                                        "</tbody>" +
                                    "</table>" +
                                "</td>" +
                            "</tr>" +
                        "<tr height='32px'></tr></tbody></table>";

            // Near the end of the string, a div with display none and zero maximum size adds fixed
            // text that does not appear in the rendered body.
            return txt;
        }

        /// <summary>
        /// Renders before sending, so no message is sent if building the string throws. Send
        /// failures from SmtpClient reach EnviarCorreo_Plantilla_NotificacionUno, which logs and
        /// rethrows them.
        /// </summary>
        internal void GenerarCorreo(DatosCorreo datosCorreo, DatosNotificacionUno datosNotificacionUno)
        {
            // The template data only shapes the body; recipients, subject and server settings come
            // from datosCorreo alone.
            string plantilla = CrearPlantilla(datosNotificacionUno);
            // Sent as an HTML body with high priority, which the shared routine sets for every
            // message.
            EnviarCorreo(datosCorreo, plantilla);
        }
    }
}
