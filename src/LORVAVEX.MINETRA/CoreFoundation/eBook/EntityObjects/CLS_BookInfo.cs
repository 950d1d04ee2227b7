namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    /// <summary>
    /// Un libro eBook del proyecto; la bitácora (xSPP160010) lo declara sin usar ninguno de sus datos.
    /// </summary>
    public class CLS_BookInfo
    {
    }
}
