/*
 * Console harness that fills a DatosCorreo and password-notice data with sample values, then sends
 * one password notice through the public facade.
 */
using EnvioCorreo.Estructuras;
using System;

namespace EnvioCorreo
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            DatosNotificacionContraseña datosNotificacionContraseña = new DatosNotificacionContraseña();
            DatosCorreo datosCorreo = new DatosCorreo();
            datosCorreo.A.Add("destinatario@correo.example");

            datosCorreo.Asunto = "Invitación";
            datosCorreo.CopiaOculta.Add("destinatario@correo-mx.example");

            datosCorreo.De = "Robot correo SAM: <operaciones@empresa.example>";
            datosCorreo.ContraseñaCorreoSalida = "<SMTP_PASSWORD>";
            datosCorreo.CorreoSalida = "robot.pruebas@correo.example";
            // Optional arguments override the SMTP host, port and SSL flag, in that order. For
            // example, the arguments host 25 false select port 25 without SSL. Any omitted
            // argument falls back to the default written here.
            datosCorreo.Host = args.Length > 0 ? args[0] : "smtp.gmail.com";
            // int.Parse and bool.Parse throw FormatException on malformed values, before anything
            // is sent.
            datosCorreo.Port = args.Length > 1 ? int.Parse(args[1]) : 587;
            datosCorreo.EnableSsl = args.Length > 2 ? bool.Parse(args[2]) : true;

            datosNotificacionContraseña.Encabezado = "Saludos";
            datosNotificacionContraseña.Nombre = "Juan Pérez López";
            datosNotificacionContraseña.Usuario = "usuario3";
            datosNotificacionContraseña.Contraseña = "<PASSWORD>";
            datosNotificacionContraseña.Pie = "El envio del correo es automatico, y no necesita ser contestado.";
            datosNotificacionContraseña.SubPie = "SAM " + DateTime.Now.Year.ToString();

            EnviarCorreo envioCorreo = new EnviarCorreo();

            envioCorreo.EnviarCorreo_Plantilla_NotificacionContraseña(datosCorreo, datosNotificacionContraseña);
        }
    }
}
