// Namespaces of the shared library that the program's files import with a using directive but
// take no type from. They only have to exist.

namespace TelreRo.Common.Presenters
{
}

namespace TelreRo.Data
{
}

namespace KZDataInterface
{
}

namespace Ini
{
}
