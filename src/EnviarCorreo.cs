/*
 * Public entry point of the library: each method pairs a DatosCorreo envelope with one kind of
 * template data, creates the matching template object from Plantillas, lets it render the HTML
 * body and send it through the shared SMTP routine, and logs any failure through Serilog's static
 * logger before rethrowing it. No state is kept between calls, and every call creates its own
 * template object.
 */
using EnvioCorreo.Estructuras;
using Serilog;
using System;

namespace EnvioCorreo
{
    /// <summary>
    /// Holds no fields, so one instance can be reused for any number of sends.
    /// </summary>
    public class EnviarCorreo
    {
        /// <summary>
        /// Renders a list of observation rows and sends them; DatosCorreo supplies recipients,
        /// subject and server settings, and the second argument supplies the body content.
        /// </summary>
        public void EnviarCorreo_Plantilla_TablaObservaciones(DatosCorreo datosCorreo, DatosTablaObservaciones datosTablaObservaciones)
        {
            try
            {
                Plantillas.TablaObservaciones tablaObservaciones = new Plantillas.TablaObservaciones();
                tablaObservaciones.GenerarCorreo(datosCorreo, datosTablaObservaciones);
            }
            catch (Exception ex)
            {
                // The failure is logged before it is rethrown, so it is recorded even if the
                // caller swallows the exception.
                Log.Error(ex, "Error al enviar correo con plantilla TablaObservaciones");
                throw ex;
            }
        }

        public void EnviarCorreo_Plantilla_NotificacionUno(DatosCorreo datosCorreo, DatosNotificacionUno datosNotificacionUno)
        {
            try
            {
                Plantillas.NotificacionUno notificacionUno = new Plantillas.NotificacionUno();
                notificacionUno.GenerarCorreo(datosCorreo, datosNotificacionUno);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error al enviar correo con plantilla NotificacionUno");
                throw ex;
            }
        }

        public void EnviarCorreo_Plantilla_NotificacionContraseña(DatosCorreo datosCorreo, DatosNotificacionContraseña datosNotificacionContraseña)
        {
            try
            {
                Plantillas.NotificacionContraseña NotificacionContraseña = new Plantillas.NotificacionContraseña();
                NotificacionContraseña.GenerarCorreo(datosCorreo, datosNotificacionContraseña);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error al enviar correo con plantilla NotificacionContraseña");
                throw ex;
            }
        }

        public void EnviarCorreo_Plantilla_DatosCodigoAcceso(DatosCorreo datosCorreo, DatosCodigoAcceso datosCodigoAcceso)
        {
            try
            {
                Plantillas.CodigoAcceso CodigoAcceso = new Plantillas.CodigoAcceso();
                CodigoAcceso.GenerarCorreo(datosCorreo, datosCodigoAcceso);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error al enviar correo con plantilla CodigoAcceso");
                throw ex;
            }
        }

        /// <summary>
        /// Sends the caller's HTML as the body, with no template and no encoding applied.
        /// </summary>
        public void Correo(DatosCorreo datosCorreo, string html)
        {
            try
            {
                Plantillas.CorreoSimple CorreoSimple = new Plantillas.CorreoSimple();
                CorreoSimple.GenerarCorreo(datosCorreo, html);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error al enviar correo con plantilla CorreoSimple");
                throw ex;
            }
        }
    }
}
