namespace SATProcessCore.EntityObjects.Procesos
{
    /// <summary>
    /// El descriptor de un proceso en segundo plano: su identificador, módulo, nombre y cómo corre (automático, con
    /// formulario, en el host Server0). xANR200012 lo nombra CLS_LorvavexProcess_Info.
    /// </summary>
    public class CLS_NasaProcess_Info
    {
        #region Properties

        public int Id { get; set; }
        public string PROCESSID { get; set; }
        public string MODULE { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public bool ISAUTO { get; set; }
        public bool SERVER0 { get; set; }
        public bool FORM { get; set; }
        public string SERVER0IP { get; set; }
        public int SERVER0PORT { get; set; }

        #endregion
    }
}
