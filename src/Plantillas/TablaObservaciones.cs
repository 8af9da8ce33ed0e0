/*
 * Builds an HTML digest of titled observation rows and sends it. CrearPlantilla turns each entry
 * of ListaMensajes into a row through GenerarFila and places the rows under a subtitle inside a
 * white card on a grey band. It adds a title above the card and two footer lines below it.
 * GenerarCorreo then sends the result through the inherited routine.
 */
using EnvioCorreo.Estructuras;

namespace EnvioCorreo.Plantillas
{
    internal class TablaObservaciones : Correo
    {
        /// <summary>
        /// A row holds a bold blue title and the message text, plus two empty styled cells. Titulo
        /// and Mensaje are not encoded, so they render as HTML, and a null value renders as empty.
        /// </summary>
        internal string GenerarFila(MensajeFila mensajeFila)
        {
            string txt = "<tr>" +
                "<td style='padding:20px 5px 20px 5px;border-bottom:1px solid #d9d9d9'>" +
                "<table width='100%' cellpadding='0' cellspacing='0'><tbody>" +
                    "<tr>" +
                    "<td>" +
                    "<h3 style='text-decoration:none;font:bold 16px/20px HelveticaNeue,Helvetica,Arial,sans-serif;color:#00c' target='_blank'>" + mensajeFila.Titulo + "</h3></td></tr>" +
                    "<tr>" +
                    "<td style = 'font:15px/18px HelveticaNeue,Helvetica,Arial,sans-serif;color:#6f6f6f'><span style= 'color:#000'></span>" +
                    "</td></tr>" +
                    "<tr>" +
                    "<td style = 'font:13px/18px HelveticaNeue,Helvetica,Arial,sans-serif;color:#000'>" + mensajeFila.Mensaje + "" +
                    "</td></tr>" +
                    "<tr>" +
                    "<td style= 'font:13px/18px HelveticaNeue,Helvetica,Arial,sans-serif;color:#808080'></td></tr>" +
                    "</tbody>" +
                    "</table>" +
                    "</td>" +
                    "</tr>";

            return txt;
        }

        internal string CrearPlantilla(DatosTablaObservaciones datosTablaObservaciones)
        {
            string txtObservaciones = "";

            // Rows follow the dictionary's enumeration order, which Dictionary does not guarantee
            // to match insertion order. An empty dictionary yields no rows, leaving only the
            // subtitle in the card, while a null ListaMensajes throws NullReferenceException here.
            foreach (string item in datosTablaObservaciones.ListaMensajes.Keys)
            {
                txtObservaciones += GenerarFila(datosTablaObservaciones.ListaMensajes[item]);
            }

            // Each row string closes with its own </tr>, so the rows slot directly after the
            // subtitle row inside the same tbody. With two entries, for example, the card body is
            // the subtitle row followed by two row blocks. Titulo, SubTitulo, Pie and SubPie are
            // inserted verbatim.
            string txt = 
            "<div style='font-family:Arial,sans-serif; direction: ltr'>" +
            "<h3>" + datosTablaObservaciones.Titulo + "</h3>" +
            "<table style = 'min-width:320px' width = '100%' cellspacing = '0' cellpadding = '0'>" +
            "<tbody>" +
            "<tr>" +
            "<td style = 'padding:0 10px' bgcolor = '#f2f2f2'>" +
            "<table align = 'center' style = 'margin:0 auto 12px;width:100%;max-width:510px' cellpadding = '0' cellspacing = '0'>" +
            "<tbody>" +
            "<tr>" +
            "<td align = 'center' style = 'padding:25px 0'>" +
            "<a style = 'text-decoration:none' target = '_blank'></a>" +
            "</td>" +
            "</tr>" +
            "<tr>" +
            "<td bgcolor = '#ffffff' style='padding:25px 19px'>" +
            "<table width = '100%' cellpadding='0' cellspacing='0'>" +
            "<tbody>" +
            "<tr>" +
            "<td align = 'center' style='font:23px/28px HelveticaNeue,Helvetica,Arial,sans-serif;color:#f60;padding:0 0 24px;border-bottom:1px solid #d9d9d9'>" + datosTablaObservaciones.SubTitulo + "" +
            "</td></tr>" + txtObservaciones + 
            "</tbody></table></td></tr></tbody></table>" +
            "<table align= 'center' style= 'margin:0 auto;width:100%;max-width:510px' cellpadding= '0' cellspacing= '0'>" +
            "<tbody>" +
            "<tr>" +
            "<td align= 'center' style= 'padding:0 20px;line-height:1.64;font-family:HelveticaNeue,Helvetica,Arial,sans-serif;font-size:11px'>" + datosTablaObservaciones.Pie + "" +
            "</td>" +
            "</tr>" +
            "<tr>" +
            "<td align = 'center' style= 'padding:26px 20px 0;line-height:1.64;font-family:HelveticaNeue,Helvetica,Arial,sans-serif;font-size:11px'>" + datosTablaObservaciones.SubPie + "" +
            "</td></tr></tbody></table></td></tr></tbody></table></div>";

            return txt;
        }

        public void GenerarCorreo(DatosCorreo datosCorreo, DatosTablaObservaciones datosTablaObservaciones)
        {
            // Renders first, so only a completed string is handed to the sender.
            string plantilla = CrearPlantilla(datosTablaObservaciones);
            EnviarCorreo(datosCorreo, plantilla);
        }
    }
}
