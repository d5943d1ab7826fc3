namespace PortalWebTrabajadores.Classes
{
    public class Enumerados
    {
        /// <summary>
        /// Valores de [Tipo] en [Condiciones legales portal web].
        /// </summary>
        public enum enumTipoCondicion
        {
            AvisoLegal = 0,
            Privacidad = 1,
            Cookies = 2
        }
    }
}
