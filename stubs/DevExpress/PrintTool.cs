// Stand-in for DevExpress XtraPrinting (DevExpress.XtraPrinting.PrintTool), written for this
// project from its callers: a print tool owns a preview window and shows it without blocking.
// The callers dispose the window when it closes.
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraPrinting
{
    public class PrintTool
    {
        private PrintPreviewFormEx previewForm;

        internal PrintTool()
        {
        }

        public PrintPreviewFormEx PreviewForm
        {
            get
            {
                if (previewForm == null)
                {
                    previewForm = new PrintPreviewFormEx();
                }
                return previewForm;
            }
        }

        /// <summary>
        /// Fills the preview window with what is to be printed as it is now, and shows it.
        /// </summary>
        public void ShowPreview()
        {
            FillPreview(PreviewForm);
            PreviewForm.Show();
        }

        internal virtual void FillPreview(PrintPreviewFormEx form)
        {
        }
    }
}
