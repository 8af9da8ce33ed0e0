/*
 * Envelope and transport settings for one outgoing message: SMTP server, credentials, sender text,
 * subject, recipient lists and attachments. Every field starts with a default, so a caller only
 * sets what differs. Correo.EnviarCorreo reads all of these fields when it builds the message and
 * client. The cargarAdjuntos overloads fill the attachment list while enforcing a cumulative size
 * cap.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace EnvioCorreo.Estructuras
{
    public class DatosCorreo : DatosMensajeCorreo
    {
        /// <summary>
        /// These are the defaults when the caller does not override them; CorreoSalida and
        /// ContraseñaCorreoSalida become the SMTP credentials.
        /// </summary>
        private string _Host = "mail.empresa.example";
        private string _CorreoSalida = "operaciones@empresa.example";
        private string _Contraseña = "<SMTP_PASSWORD>";

        public string Host
        {
            get => _Host;
            set => _Host = value;
        }

        public string CorreoSalida
        {
            get => _CorreoSalida;
            set => _CorreoSalida = value;
        }

        public string ContraseñaCorreoSalida
        {
            get => _Contraseña;
            set => _Contraseña = value;
        }

        /// <summary>
        /// MailAddress parses this value as the sender, so it must be in a valid address form or
        /// sending throws FormatException.
        /// </summary>
        private string _De = "Notificacion SAM: operaciones@empresa.example";

        public string De
        {
            get => _De;
            set => _De = value;
        }

        private int _Port = 26;

        public int Port
        {
            get => _Port;
            set => _Port = value;
        }

        private bool _EnableSsl = false;

        public bool EnableSsl
        {
            get => _EnableSsl;
            set => _EnableSsl = value;
        }

        public string Asunto { get; set; }

        /// <summary>
        /// The lists start empty rather than null because the sender iterates each one; assigning
        /// null through a setter makes sending throw.
        /// </summary>
        private List<string> _A = new List<string>();
        private List<string> _Copia = new List<string>();
        private List<string> _CopiaOculta = new List<string>();
        private List<Attachment> _Adjuntos = new List<Attachment>();

        public List<string> A
        {
            get => _A;
            set => _A = value;
        }

        public List<string> Copia
        {
            get => _Copia;
            set => _Copia = value;
        }

        public List<string> CopiaOculta
        {
            get => _CopiaOculta;
            set => _CopiaOculta = value;
        }

        public List<Attachment> Adjuntos
        {
            get => _Adjuntos;
            set => _Adjuntos = value;
        }

        public TipoDePlantilla Plantilla { get; set; }

        /// <summary>
        /// Appends each stream as an attachment and keeps a running byte total, converted to the
        /// chosen unit by integer division. The cap counts as exceeded only when the converted
        /// total is strictly greater than pesoMax. Example: with pesoMax 2 in MB, streams of 1.5 MB
        /// and 1 MB total 2621440 bytes, which truncates to 2, so both are kept.
        /// </summary>
        public bool cargarAdjuntos(List<Stream> files, int pesoMax, TipoByte tipo)
        {
            bool adjunto = true;
            long totalBytes = 0;
            long totalConv = 0;

            foreach (Stream file in files)
            {
                totalBytes += file.Length;
                // Each stream is wrapped with an empty attachment name.
                _Adjuntos.Add(new Attachment(file, ""));
                switch (tipo)
                {
                    case TipoByte.B:
                        totalConv = totalBytes;
                        break;
                    case TipoByte.KB:
                        totalConv = totalBytes / 1024;
                        break;
                    case TipoByte.MB:
                        totalConv = totalBytes / 1024 / 1024;
                        break;
                    case TipoByte.GB:
                        totalConv = totalBytes / 1024 / 1024 / 1024;
                        break;
                    // An undefined TipoByte value leaves totalConv at 0, so the cap triggers only
                    // for a negative pesoMax.
                    default:
                        break;
                }
                if (pesoMax < totalConv)
                {
                    adjunto = false;
                    // Clearing also removes attachments added by earlier calls. The total only
                    // grows, so every later file is added and then cleared again, and the list
                    // ends empty.
                    _Adjuntos.Clear();
                }
            }
            return adjunto;
        }

        /// <summary>
        /// Applies the same size rule to ready-made attachments, measuring each one by its
        /// ContentStream length and adding the object itself.
        /// </summary>
        public bool cargarAdjuntos(List<Attachment> files, int pesoMax, TipoByte tipo)
        {
            bool adjunto = true;
            long totalBytes = 0;
            long totalConv = 0;

            foreach (Attachment file in files)
            {
                totalBytes += file.ContentStream.Length;
                _Adjuntos.Add(file);
                switch (tipo)
                {
                    case TipoByte.B:
                        totalConv = totalBytes;
                        break;
                    case TipoByte.KB:
                        totalConv = totalBytes / 1024;
                        break;
                    case TipoByte.MB:
                        totalConv = totalBytes / 1024 / 1024;
                        break;
                    case TipoByte.GB:
                        totalConv = totalBytes / 1024 / 1024 / 1024;
                        break;
                    default:
                        break;
                }
                if (pesoMax < totalConv)
                {
                    adjunto = false;
                    _Adjuntos.Clear();
                }
            }
            return adjunto;
        }
    }
}
