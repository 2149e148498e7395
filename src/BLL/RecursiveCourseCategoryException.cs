using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when a course category would become its own ancestor.
    /// </summary>
    public class RecursiveCourseCategoryException : Exception
    {
        public RecursiveCourseCategoryException()
            : base("A course category cannot be placed under itself or one of its own subcategories.")
        {
        }
    }
}
