/*
 * Builds the HTML body for a login confirmation-code message and sends it. CrearPlantilla fills a
 * fixed string.Format layout with the encoded logo path and code, the footer text and the current
 * year. GenerarCorreo then passes the result to the inherited EnviarCorreo, which takes
 * recipients, subject and SMTP settings from DatosCorreo. The class holds no state, so a fresh
 * instance per send, as the facade creates, is enough.
 */
using System;
using System.Net;
using EnvioCorreo.Estructuras;

namespace EnvioCorreo.Plantillas
{
    /// <summary>
    /// Inherits only the static send routine from Correo and adds no fields.
    /// </summary>
    internal class CodigoAcceso : Correo
    {
        /// <summary>
        /// Returns the markup without sending it, so it can be called on its own to inspect the
        /// body. The layout is a card at most 600px wide, centred in a grey full-width table. It
        /// holds a logo band, the code box, an explanatory line and a dark footer band.
        /// </summary>
        internal string CrearPlantilla(DatosCodigoAcceso datosCodigoAcceso)
        {
            // Placeholders: {0} is the encoded logo path used as the img src. {1} is the encoded
            // code; it appears twice, once in a cell styled with zero height and zero font size,
            // so it is present in the text but not visibly shown, and once in the bordered box.
            // {2} is Pie, inserted verbatim. {3} is the year from the local clock. Any literal
            // brace added to the template must be doubled, or string.Format throws
            // FormatException. A null Pie renders as empty.
            string txt = string.Format
            (
                "<table bgcolor='#e9e9e9' style='border-collapse:collapse;font-family:helvetica,arial,sans-serif;font-size:16px;font-weight:400;line-height:1.5;margin:0;min-width:375px!important;padding:0;text-align:left;width:100%!important'>" +
                      "<tbody>" +
                        "<tr>" +
                          "<td style='border-collapse:collapse;padding:40px 20px'>" +
                            "<table style='border-collapse:collapse;margin:0 auto;max-width:600px;padding:0;width:100%'>" + "<tbody>" +
                                "<tr>" + "<td bgcolor='#FFF' style='border-collapse:collapse;color:#e9e9e9;font-size:0;height:0;padding:0;width:100%'>" +
                                    "{1} - Inicia sesión con el siguiente código de confirmación." +
                                "</td>" + "</tr>" +
                                "<tr>" +
                                  "<td bgcolor='#AEB6BF' style='border-collapse:collapse;padding:0;width:100%'>" +
                                    "<table style='border-collapse:collapse;padding:0;width:100%'>" +
                                      "<tbody>" +
                                        "<tr>" +
                                          "<td style='border-collapse:collapse;padding:20px 0 20px 4%;width:40%'>" +
                                            "<img src='{0}' alt='SAM SUITE' style='display:block;max-width:180px;width:100%' class='CToWUd'>" +
                                          "</td>" +
                                          "<td style='border-collapse:collapse;padding:0;width:60%'>" +
                                          "</td>" +
                                        "</tr>" +
                                      "</tbody>" +
                                    "</table>" +
                                  "</td>" +
                                "</tr>" +
                            "<tr>" +
                              "<td bgcolor='#f7f7f7' style='border-bottom:1px solid #e9e9e9;border-collapse:collapse;border-top:1px solid #e9e9e9;padding:8%;width:100%'>" +
                                        "<table style='border-collapse:collapse;padding:0;text-align:center;width:100%'>" +
                                          "<tbody>" +
                                            "<tr>" +
                                              "<td style='border-collapse:collapse;padding:0'>" +
                                                "<p style='color:#666666;font-size:14px;margin:0'>¡Te damos la bienvenida!</p>" +
                                                "<p style='color:#666666;font-size:14px;margin:0'>Inicia sesión con el siguiente código de confirmación.</p>" +
                                              "</td>" +
                                            "</tr>" +
                                            "<tr>" +
                                              "<td style='border-collapse:collapse;padding:32px 0 16px'>" +
                                                "<table style='border-collapse:collapse;display:inline-block;padding:0;vertical-align:bottom'>" +
                                                  "<tbody>" +
                                                    "<tr>" +
                                                      "<td style='border: solid thin #d8d8d8;color: #000000;font-size: 18px;font-weight: bold;letter-spacing: 2px;min-width: 160px;padding: 15px 16px;text-align: center;'>" +
                                                        "{1}" +
                                                      "</td>" +
                                                    "</tr>" +

                                                  "</tbody>" +
                                                "</table>" +
                                              "</td>" +
                                            "</tr>" +
                                          "</tbody>" +
                                        "</table>" +
                                      "</td>" +
                                "</tr>" +
                                "<tr>" +
                                  "<td bgcolor='#f7f7f7' style='border-collapse:collapse;color:#666666;font-size:12px;padding:20px;text-align:center;width:100%'>" +
                                    "Has recibido este correo electrónico porque has solicitado iniciar sesión en SAM Suite. Puedes ignorar este mensaje si no lo has solicitado." +
                                  "</td>" +
                                "</tr>" +
                                "<tr>" +
                                  "<td style='border-collapse:collapse;color:#ffffff;padding:0;width:100%'>" +
                                    "<table bgcolor='#5D6D7E' style='border-collapse:collapse;padding:0;width:100%'>" +
                                      "<tbody>" +
                                        "<tr>" +
                                          "<td style='border-collapse:collapse;padding:0 4%;width:70%'>" +
                                            "<table style='border-collapse:collapse;padding:0'>" +
                                              "<tbody>" +
                                                "<tr>" +
                                                  "<td style='border-collapse:collapse;padding:0'>" +
                                                    "<h4  style='color:#ffffff;font-size:12px;font-weight:bold;text-decoration:none;margin:15px 10px'>{2}</h4>" +
                                                  "</td>" +
                                                "</tr>" +
                                                "<tr>" +
                                                  "<td style='border-collapse:collapse;padding:0'>" +
                                                     "<h4  style='color:#ffffff;font-size:12px;font-weight:bold;text-decoration:none;margin:0px 10px 15px'>© {3} SAM Suite</h4>" +
                                                  "</td>" +
                                                "</tr>" +
                                              "</tbody>" +
                                            "</table>" +
                                          "</td>" +
                                        "</tr>" +
                                      "</tbody>" +
                                    "</table>" +
                                  "</td>" +
                                "</tr>" +
                              "</tbody>" +
                            "</table>" +
                          "</td>" +
                        "</tr>" +
                      "</tbody>" +
                    "</table>",
                WebUtility.HtmlEncode(datosCodigoAcceso.RutaLogotipo),
                WebUtility.HtmlEncode(datosCodigoAcceso.Codigo),
                datosCodigoAcceso.Pie,
                DateTime.Now.Year
                );

            // The whole body is one string with every style written inline and no CSS blocks.
            return txt;
        }

        /// <summary>
        /// Renders first and sends second, so nothing is sent if rendering throws. Any exception
        /// from the send propagates to EnviarCorreo_Plantilla_DatosCodigoAcceso, which logs and
        /// rethrows it.
        /// </summary>
        internal void GenerarCorreo(DatosCorreo datosCorreo, DatosCodigoAcceso datosCodigoAcceso)
        {
            // Example: a Codigo of A&B1 is written into the markup as A&amp;B1, which the mail
            // client displays as A&B1.
            string plantilla = CrearPlantilla(datosCodigoAcceso);
            // The body is sent with IsBodyHtml set, so the string is interpreted as markup rather
            // than shown as text.
            EnviarCorreo(datosCorreo, plantilla);
        }
    }
}
