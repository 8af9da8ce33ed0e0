/*
 * Shared sending routine. EnviarCorreo copies the sender, recipients, subject and attachments from
 * DatosCorreo into a MailMessage with an HTML body and high priority. It then sends that message
 * over an SmtpClient configured from the same object. CorreoSimple passes caller HTML through it
 * unchanged.
 */
using EnvioCorreo.Estructuras;
using Serilog;
using System;
using System.Net;
using System.Net.Mail;

namespace EnvioCorreo.Plantillas
{
    public class Correo
    {
        protected static void EnviarCorreo(DatosCorreo datosCorreo, string cuerpo)
        {
            try
            {
                MailMessage newMail = new MailMessage();
                newMail.From = new MailAddress(datosCorreo.De);

                // MailAddressCollection.Add accepts a comma-separated string, so one entry may
                // hold several addresses.
                foreach (string to in datosCorreo.A)
                {
                    newMail.To.Add(to);
                }

                foreach (string to in datosCorreo.Copia)
                {
                    newMail.CC.Add(to);
                }

                foreach (string to in datosCorreo.CopiaOculta)
                {
                    newMail.Bcc.Add(to);
                }

                foreach (Attachment attachment in datosCorreo.Adjuntos)
                {
                    newMail.Attachments.Add(attachment);
                }

                newMail.Subject = datosCorreo.Asunto;
                newMail.Body = cuerpo;
                newMail.IsBodyHtml = true;
                newMail.Priority = MailPriority.High;

                using SmtpClient smtp = new SmtpClient()
                {
                    Credentials = new NetworkCredential(datosCorreo.CorreoSalida, datosCorreo.ContraseñaCorreoSalida),
                    Host = datosCorreo.Host,
                    Port = datosCorreo.Port,
                    EnableSsl = datosCorreo.EnableSsl,
                };

                // The using declaration disposes the client at the end of the try block, after
                // Send returns or throws.
                smtp.Send(newMail);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Passes the given HTML straight through as the body.
    /// </summary>
    internal class CorreoSimple : Correo
    {
        public void GenerarCorreo(DatosCorreo datosCorreo, string html)
        {
            EnviarCorreo(datosCorreo, html);
        }
    }
}
