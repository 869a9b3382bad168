// Namespaces the sources import that hold no types of their own in any assembly of the build.
namespace NSEC.Controls.Models.Services { }
namespace NSEC.Controls.Resources { }
namespace NSEC.Controls.Component { }
namespace NSEC.Core.IB { }
namespace NSEC.MP.Common.Services { }
