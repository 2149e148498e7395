// CourseCatalogPresenter imports this namespace. The conversion it calls, ConvertUTCToLocalTime,
// is a method of CourseGridView, so the namespace is declared here and holds nothing.
namespace TelreRo.TrainingManager.DataBindingExtensions
{
}
