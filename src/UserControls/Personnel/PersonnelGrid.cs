/*
 * Declares the personnel grid as a GridBase subclass that adds no members.
 */
using System;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelGrid : GridBase
    {
    }
}
