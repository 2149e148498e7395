using System;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public class SetPasswordForm : TwoPanelFormBase
    {
        public string PasswordHash
        {
            get { throw new NotImplementedException(); }
        }
    }
}
