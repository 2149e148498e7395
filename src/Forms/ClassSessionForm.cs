using System;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.Forms
{
    public class ClassSessionForm : KryptonForm
    {
        public int ClassSessionID
        {
            get { throw new NotImplementedException(); }
        }

        public DateTime EndDate
        {
            get { throw new NotImplementedException(); }
        }

        public decimal DefaultStudentCost
        {
            get { throw new NotImplementedException(); }
        }
    }
}
