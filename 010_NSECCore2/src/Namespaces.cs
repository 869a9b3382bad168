// Namespaces the files import without taking a type from them.
namespace NSEC.Util.Common { }
namespace Common.Utils.WCF { }
namespace NSEC.Common.Models.Common.HistoryView { }
namespace NSEC.Common.Models.Common.Setting { }
namespace NSEC.Common.Models.Reportform { }
namespace NSEC.Core.Models.HistoryView { }
namespace NSEC.Core.Models.EventInfo { }
namespace NSEC.Core.Models.LogConfig { }
namespace NSEC.Core.Models.LocalPolicy { }
namespace NSEC.Core.Models.AlarmConfig { }
namespace NSEC.Core.Configure.PO { }
namespace NSEC.Core.Views.Log { }
namespace NSEC.Core2.Views.Util { }
namespace NSEC.MP.Common.DTO { }
