/*
 * Tests for the EnviarCorreo sender, run against a netDumbster SMTP server that each test class
 * instance starts on its own. Each test builds a DatosCorreo that points at localhost and the
 * server's port. It then calls a template method, Correo or the program's entry point, and checks
 * the one message that arrives. Recibido fails unless exactly one email was received. Cuerpo reads
 * the body of that message's first part. xUnit creates a new instance for each test, so every test
 * gets a fresh server, and Dispose stops it afterwards.
 */
using EnvioCorreo;
using EnvioCorreo.Estructuras;
using netDumbster.smtp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using Xunit;

namespace EnvioCorreo.Tests
{
    public class EnviarCorreoTests : IDisposable
    {
        private readonly SimpleSmtpServer servidor = SimpleSmtpServer.Start();
        private readonly EnviarCorreo envio = new EnviarCorreo();

        public void Dispose() => servidor.Dispose();

        /// <summary>
        /// Builds the shared delivery settings with one recipient in A. Taking the port as a
        /// parameter lets a test aim at a port where nothing listens.
        /// </summary>
        private DatosCorreo Datos(int puerto)
        {
            DatosCorreo datosCorreo = new DatosCorreo { Host = "localhost", Port = puerto, EnableSsl = false, Asunto = "Prueba" };
            datosCorreo.A.Add("destino@correo.example");
            return datosCorreo;
        }

        private DatosCorreo Datos() => Datos(servidor.Configuration.Port);

        /// <summary>
        /// Assert.Single fails on zero or several messages, so every body check also confirms that
        /// exactly one send happened.
        /// </summary>
        private SmtpMessage Recibido() => Assert.Single(servidor.ReceivedEmail);

        private string Cuerpo() => Recibido().MessageParts[0].BodyData;

        [Fact]
        public void InicioDeConsola_EnviaNotificacionContraseña()
        {
            // Runs the assembly's console entry point as a static call with a string array of
            // host, port and "false". The assertions below pin the notification that the program
            // sends.
            typeof(EnviarCorreo).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "localhost", servidor.Configuration.Port.ToString(), "false" } });

            SmtpMessage correo = Recibido();
            Assert.Equal("Invitación", correo.Subject);
            Assert.Equal("operaciones@empresa.example", correo.FromAddress.Address);
            Assert.Equal("destinatario@correo.example", correo.Headers["To"]);
            Assert.Contains(correo.BccAddresses, d => d.Address == "destinatario@correo-mx.example");
            // The body arrives HTML-encoded, so accented letters show up as numeric entities and
            // angle brackets as &lt; and &gt;.
            Assert.Contains("Juan P&#233;rez L&#243;pez", Cuerpo());
            Assert.Contains("Usuario: usuario3", Cuerpo());
            Assert.Contains("Nueva Contraseña: &lt;PASSWORD&gt;", Cuerpo());
        }

        [Fact]
        public void TablaObservaciones_UnaFilaPorMensaje()
        {
            DatosTablaObservaciones datos = new DatosTablaObservaciones { Titulo = "Título", SubTitulo = "Subtítulo", Pie = "Pie", SubPie = "SubPie" };
            datos.ListaMensajes.Add("1", new MensajeFila { Titulo = "Fila uno", Mensaje = "Mensaje uno" });
            datos.ListaMensajes.Add("2", new MensajeFila { Titulo = "Fila dos", Mensaje = "Mensaje dos" });

            envio.EnviarCorreo_Plantilla_TablaObservaciones(Datos(), datos);

            // Each fragment is checked on its own; their order in the body is not asserted.
            foreach (string texto in new[] { "<h3>Título</h3>", "Subtítulo", "Fila uno", "Mensaje uno", "Fila dos", "Mensaje dos", ">Pie</td>", ">SubPie</td>" })
                Assert.Contains(texto, Cuerpo());
        }

        [Fact]
        public void NotificacionUno_BotonLlevaAlSistema()
        {
            envio.EnviarCorreo_Plantilla_NotificacionUno(Datos(), new DatosNotificacionUno { NombreSistema = "Sistema X", RutaSistema = "https://sistema.example/entrar", TextoBoton = "Entrar" });

            Assert.Contains("Sistema X</div>", Cuerpo());
            Assert.Contains("<a href='https://sistema.example/entrar'", Cuerpo());
            Assert.Contains(">Entrar</a>", Cuerpo());
        }

        [Fact]
        public void CodigoAcceso_CodigoEnVistaPreviaYCuerpo()
        {
            envio.EnviarCorreo_Plantilla_DatosCodigoAcceso(Datos(), new DatosCodigoAcceso { Codigo = "123 456", RutaLogotipo = "https://logo.example/a.png", Pie = "Pie del código" });

            Assert.Contains("123 456 - Inicia sesión", Cuerpo());
            // Splitting on the code and subtracting one counts its occurrences. Three pieces mean
            // the code appears twice, in the preview text and in the body.
            Assert.Equal(2, Cuerpo().Split("123 456").Length - 1);
            Assert.Contains("src='https://logo.example/a.png'", Cuerpo());
            Assert.Contains(">Pie del código</h4>", Cuerpo());
            // The expected year comes from the clock at run time.
            Assert.Contains("© " + DateTime.Now.Year + " SAM Suite", Cuerpo());
        }

        [Fact]
        public void Correo_HtmlComoCuerpoYCopia()
        {
            DatosCorreo datos = Datos();
            datos.Copia.Add("copia@correo.example");

            envio.Correo(datos, "<p>Hola</p>");

            Assert.Equal("<p>Hola</p>", Cuerpo());
            Assert.Equal("copia@correo.example", Recibido().Headers["Cc"]);
        }

        [Fact]
        public void CargarAdjuntos_DentroYFueraDelLimite()
        {
            DatosCorreo datos = Datos();
            Assert.True(datos.cargarAdjuntos(new List<Stream> { new MemoryStream(new byte[600]) }, 1, TipoByte.KB));
            Assert.True(datos.cargarAdjuntos(new List<Attachment> { new Attachment(new MemoryStream(new byte[400]), "b.bin") }, 1, TipoByte.KB));
            envio.Correo(datos, "<p>Adjuntos</p>");
            // The three parts are the HTML body and the two attachments added above.
            Assert.Equal(3, Recibido().MessageParts.Length);

            DatosCorreo excedido = Datos();
            // The two 600-byte streams total 1200 bytes, over the 1000 B limit. The call returns
            // false and Adjuntos stays empty, so neither stream is kept.
            Assert.False(excedido.cargarAdjuntos(new List<Stream> { new MemoryStream(new byte[600]), new MemoryStream(new byte[600]) }, 1000, TipoByte.B));
            Assert.Empty(excedido.Adjuntos);
            // 2048 bytes exceeds a 1 KB limit, so this attachment is rejected as well.
            Assert.False(excedido.cargarAdjuntos(new List<Attachment> { new Attachment(new MemoryStream(new byte[2048]), "c.bin") }, 1, TipoByte.KB));
            Assert.Empty(excedido.Adjuntos);
        }

        [Fact]
        public void Correo_SinServidorLanzaExcepcion()
        {
            // Binding to port 0 makes the OS pick a free port. Stopping the listener right away
            // leaves that port with nothing listening.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();

            Assert.Throws<SmtpException>(() => envio.Correo(Datos(puerto), "<p>Hola</p>"));
            // The failed send must not have reached the running test server.
            Assert.Equal(0, servidor.ReceivedEmailCount);
        }
    }
}
