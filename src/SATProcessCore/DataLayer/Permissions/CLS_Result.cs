using SATProcessCore.EntityObjects.Enums;

namespace SATProcessCore.DataLayer.Permissions
{
    /// <summary>
    /// Resultado de una operación con su mensaje.
    /// </summary>
    public class CLS_Result : IResult
    {
        public CLS_Result(eTypeResult result, string message)
        {
            Result = result;
            Message = message;
        }

        public eTypeResult Result { get; }
        public string Message { get; }
    }
}
