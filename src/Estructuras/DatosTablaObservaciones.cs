/*
 * Content for the observations email: a title, a subtitle, two footers and a set of keyed rows.
 */
using System.Collections.Generic;

namespace EnvioCorreo.Estructuras
{
    public class DatosTablaObservaciones
    {
        /// <summary>
        /// Starts empty, so the template still renders with no rows; the keys only serve lookup,
        /// and each value becomes one row.
        /// </summary>
        private Dictionary<string, MensajeFila> _lstMensajes = new Dictionary<string, MensajeFila>();

        public Dictionary<string, MensajeFila> ListaMensajes
        {
            get
            {
                return _lstMensajes;
            }
            set
            {
                _lstMensajes = value;
            }
        }

        public string Titulo { get; set; }
        public string SubTitulo { get; set; }
        public string Pie { get; set; }
        public string SubPie { get; set; }
    }
}
