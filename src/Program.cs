using EnvioCorreo.Estructuras;
using System;

namespace EnvioCorreo
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            DatosNotificacionContraseña NO = new DatosNotificacionContraseña();
            DatosCorreo datosCorreo = new DatosCorreo();
            datosCorreo.A.Add("destinatario@correo.example");

            datosCorreo.Asunto = "Invitación";
            datosCorreo.CopiaOculta.Add("destinatario@correo-mx.example");

            datosCorreo.De = "Robot correo SAM: <operaciones@empresa.example>";
            datosCorreo.ContraseñaCorreoSalida = "<SMTP_PASSWORD>";
            datosCorreo.CorreoSalida = "robot.pruebas@correo.example";
            datosCorreo.Host = args.Length > 0 ? args[0] : "smtp.gmail.com";
            datosCorreo.Port = args.Length > 1 ? int.Parse(args[1]) : 587;
            datosCorreo.EnableSsl = args.Length > 2 ? bool.Parse(args[2]) : true;

            NO.Encabezado = "Saludos";
            NO.Nombre = "Juan Pérez López";
            NO.Usuario = "usuario3";
            NO.Contraseña = "<PASSWORD>";
            NO.Pie = "El envio del correo es automatico, y no necesita ser contestado.";
            NO.SubPie = "SAM " + DateTime.Now.Year.ToString();

            EnviarCorreo envioCorreo = new EnviarCorreo();

            envioCorreo.EnviarCorreo_Plantilla_NotificacionContraseña(datosCorreo, NO);
        }
    }
}
