// Namespaces that first-commit files import but that hold none of the types they use.
namespace SATProcessCore.EntityObjects.Miscellaneous { }
namespace LORVAVEX.MINETRA.GLib.Criptografia { }
namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Enums { }
namespace SATProcessCore.BusinessLayer.ProjectConfigMng { }
namespace SATProcessCore.DataLayer.ProjectConfig { }
namespace SATProcessCore.EntityObjects.Core.Enums { }
namespace SATProcessCore.EntityObjects.Util { }
namespace SATProcessWinForm.Forms.Cliente.DInfoPortal { }
namespace SATProcessCore.BusinessLayer.DownloadCenter.DocumentsTypes { }
namespace NASA.PROCNASA.DTO { }
namespace NASA.PROCNASA.EntityObjects { }
namespace NASA.PROCNASA.Tools { }
namespace SATProcessCore.DataAccessLayer.SATProcess.EntityCollections { }
namespace SATProcessCore.EntityObjects.DownloadCenters { }
namespace SATProcessCore.BusinessLayer.DownloadCenter.Calculations { }
namespace SATProcessCore.EntityObjects.DownloadCenter.Calculations { }
