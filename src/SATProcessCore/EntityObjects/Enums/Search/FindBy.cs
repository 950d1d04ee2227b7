namespace SATProcessCore.EntityObjects.Enums.Search
{
    /// <summary>Qué comprobantes de la empresa se cuentan: los que emite, los que recibe o ambos.</summary>
    public enum FindBy
    {
        Both,
        Emisor,
        Receptor
    }
}
