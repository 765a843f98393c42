// Stands in for Hos.CnDraw.CnPrinter of the Hos.CnDraw form/PDF engine: the output device of a job,
// whose paper size the pages take.
namespace Hos.CnDraw
{
    public class CnPrinter
    {
        private CnForm m_form;

        /// <summary>Sets the paper of the device to that of the form (size and orientation).</summary>
        public void SetFormSize(CnForm cnForm)
        {
            m_form = cnForm;
        }

        /// <summary>Page width and height in 1/100 mm: the paper set, or else that of the form printed.</summary>
        internal void GetPageSize(CnForm printed, out long width, out long height)
        {
            CnForm form = m_form ?? printed;
            width = form.Landscape ? form.PaperLength : form.PaperWidth;
            height = form.Landscape ? form.PaperWidth : form.PaperLength;
        }
    }
}
