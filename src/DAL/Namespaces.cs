// Files under src/ write "using BLL;" and "using DAL;" at file level; these declarations give
// those directives the global namespaces they name.
namespace DAL
{
}

namespace BLL
{
}
