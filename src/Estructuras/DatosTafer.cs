/*
 * Holds a string-to-string value table and a contract string, both initialised so that reads
 * return an empty object rather than null until a caller assigns something else. The class also
 * nests Tipo, an enum with four explicitly numbered values from 0 to 3.
 */
using System.Collections.Generic;

namespace EnvioCorreo.Estructuras
{
    internal class DatosTafer
    {
        private Dictionary<string, string> _tblValores = new Dictionary<string, string>();
        private string _Contrato = "";
        private string _Layout = "";

        public Dictionary<string, string> TblValores
        {
            get
            {
                return _tblValores;
            }
            set
            {
                _tblValores = value;
            }
        }

        public string Contrato
        {
            get
            {
                return _Contrato;
            }
            set
            {
                _Contrato = value;
            }
        }

        public enum Tipo
        {
            Layout = 0,
            Contrato = 1,
            Edicion = 2,
            Creacion = 3
        }
    }
}
