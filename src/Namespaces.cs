// Namespaces that files import although no type of theirs is used yet.
namespace TelreRo.TrainingManager.Data
{
}

namespace TelreRo.TrainingManager.DataLayer
{
}

namespace TelreRo.TrainingManager.Reports.ReportUserControls
{
}
