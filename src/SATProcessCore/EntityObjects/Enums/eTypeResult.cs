namespace SATProcessCore.EntityObjects.Enums
{
    /// <summary>
    /// Resultado de una operación (IResult).
    /// </summary>
    public enum eTypeResult
    {
        Success = 0,
        Error = 1
    }
}
