using System;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Presenters
{
    public class ExportDataPresenter
    {
        public ExportDataPresenter(ExportDataSource dataSource)
        {
            throw new NotImplementedException();
        }

        public void OpenForm(string title)
        {
            throw new NotImplementedException();
        }
    }
}
