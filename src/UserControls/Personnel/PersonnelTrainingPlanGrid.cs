/*
 * Grid for training plan rows that adds only its own component container to GridBase. The
 * GridView, click events, row count event and export that PersonnelTrainingPlan uses all come from
 * GridBase.
 */
using System.ComponentModel;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;

using TelreRo.TrainingManager.DAL;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelTrainingPlanGrid : GridBase
    {
        private System.ComponentModel.IContainer components;

        public PersonnelTrainingPlanGrid()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
