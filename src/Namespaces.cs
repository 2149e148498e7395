// Namespaces that files import although no type of theirs is used.
namespace TelreRo.TrainingManager.Data
{
}

namespace TelreRo.TrainingManager.DataLayer
{
}

namespace TelreRo.TrainingManager.Reports.ReportUserControls
{
}

// CourseCatalogPresenter imports this namespace. The conversion it calls, ConvertUTCToLocalTime,
// is a method of CourseGridView, so the namespace holds nothing.
namespace TelreRo.TrainingManager.DataBindingExtensions
{
}
