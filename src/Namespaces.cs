// Namespaces that first-commit files import but that hold nothing of this program.
namespace LORVAVEX.MINETRA.WinForms.Controls { }
namespace SATProcessCore.EntityObjects.SATWSProcess { }
