namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The student and fixed cost of each training record (view TRAININGCOST), for the training
    /// cost report.
    /// </summary>
    public class TrainingCost : DAL._TRAININGCOST
    {
    }
}
