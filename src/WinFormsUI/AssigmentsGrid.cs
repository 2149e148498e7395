/*
 * A GridBase subclass that adds no members of its own.
 */
using System;
using TelreRo.TrainingManager.UserControls;

namespace TelreRo.TrainingManager.WinFormsUI
{
    public class AssigmentsGrid : GridBase
    {
    }
}
