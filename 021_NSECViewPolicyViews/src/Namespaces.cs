// Namespaces the pages import without taking a type from them.
namespace NSEC.Core.DataAccess { }
namespace NSEC.Core.Models.Collection { }
namespace NSEC.Core2.Models.Common { }
namespace NSEC.View.Collection.Util { }
