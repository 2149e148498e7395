/*
 * Gives the WinFormsUI AssigmentsGrid a type in this namespace, unchanged.
 */
using System;

namespace TelreRo.TrainingManager.UserControls.Assignments
{
    public class AssigmentsGrid : TelreRo.TrainingManager.WinFormsUI.AssigmentsGrid
    {
    }
}
