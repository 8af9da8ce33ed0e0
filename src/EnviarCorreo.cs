using EnvioCorreo.Estructuras;
using Serilog;
using System;

namespace EnvioCorreo
{
    public class EnviarCorreo
    {
        public void EnviarCorreo_Plantilla_TablaObservaciones(DatosCorreo datosCorreo, DatosTablaObservaciones datosTablaObservaciones)
        {
            try
            {
                DatosCorreo correo = datosCorreo;
                DatosTablaObservaciones obs = datosTablaObservaciones;
                Plantillas.TablaObservaciones tablaObservaciones = new Plantillas.TablaObservaciones();
                tablaObservaciones.GenerarCorreo(correo, obs);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error al enviar correo con plantilla TablaObservaciones");
                throw ex;
            }
        }

        public void EnviarCorreo_Plantilla_NotificacionUno(DatosCorreo datosCorreo, DatosNotificacionUno datosNotificacionUno)
        {
            try
            {
                DatosCorreo correo = datosCorreo;
                DatosNotificacionUno obs = datosNotificacionUno;
                Plantillas.NotificacionUno tablaObservaciones = new Plantillas.NotificacionUno();
                tablaObservaciones.GenerarCorreo(correo, obs);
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
                DatosCorreo correo = datosCorreo;
                DatosNotificacionContraseña obs = datosNotificacionContraseña;
                Plantillas.NotificacionContraseña NotificacionContraseña = new Plantillas.NotificacionContraseña();
                NotificacionContraseña.GenerarCorreo(correo, obs);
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
                DatosCorreo correo = datosCorreo;
                DatosCodigoAcceso obs = datosCodigoAcceso;
                Plantillas.CodigoAcceso CodigoAcceso = new Plantillas.CodigoAcceso();
                CodigoAcceso.GenerarCorreo(correo, obs);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error al enviar correo con plantilla CodigoAcceso");
                throw ex;
            }
        }

        public void Correo(DatosCorreo datosCorreo, string html)
        {
            try
            {
                DatosCorreo correo = datosCorreo;
                Plantillas.CorreoSimple CorreoSimple = new Plantillas.CorreoSimple();
                CorreoSimple.GenerarCorreo(correo, html);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error al enviar correo con plantilla CorreoSimple");
                throw ex;
            }
        }
    }
}
