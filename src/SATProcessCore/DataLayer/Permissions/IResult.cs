using SATProcessCore.EntityObjects.Enums;

namespace SATProcessCore.DataLayer.Permissions
{
    /// <summary>
    /// Resultado de una operación con su mensaje.
    /// </summary>
    public interface IResult
    {
        eTypeResult Result { get; }
        string Message { get; }
    }
}
