using SATProcessCore.EntityObjects.Enums.Historics;
using System.Collections.Generic;
using System.Linq;

namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Análisis histórico de un proyecto en una ejecución, con sus detalles (uno por mes).
    /// </summary>
    public class CLS_Analysis_Info
    {
        #region Properties

        public int ID { get; set; }
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
        public AnalysisType AnalysisMode { get; set; }
        public AnalysisType ExecutedAnalysis { get; set; }
        public int ExecutionID { get; set; }
        public bool Solved { get; set; }
        public string Result { get; set; }
        public List<CLS_AnalysisDetail_Info> Details { get; set; } = new List<CLS_AnalysisDetail_Info>();

        /// <summary>Verdadero en el objeto que se entrega cuando no existe el análisis buscado.</summary>
        public bool IsNullObject { get; set; }

        /// <summary>Todos los meses del análisis ya fueron analizados por el servicio (o importados).</summary>
        public bool AllProcessed
        {
            get { return Details.Any() && Details.All(x => x.Step == eHistoricStep.Analyzed || x.Step == eHistoricStep.Import); }
        }

        #endregion
    }
}
