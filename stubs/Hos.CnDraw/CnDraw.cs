// Stands in for Hos.CnDraw.CnDraw of the Hos.CnDraw form/PDF engine: the drawing session that opens
// forms and runs the output job their pages go to. The PDF is written through PDFsharp.
using System;

namespace Hos.CnDraw
{
    public class CnDraw : IDisposable
    {
        /// <summary>Job that printed-out forms go to, from StartJob until the job ends.</summary>
        internal CnJob CurrentJob { get; private set; }

        /// <summary>Kept as given; drawing does not depend on it.</summary>
        public bool ManagedMode { get; set; }

        /// <summary>Folder of the documents written (kept as given; each job names its own file).</summary>
        public string DocumentPath { get; set; }

        /// <summary>Folder of the form templates.</summary>
        public string FormPath { get; set; }

        public void Initialize()
        {
            CurrentJob = null;
            CnFontResolver.Install();
        }

        /// <summary>
        /// Opens a form. The .cfx templates are not to be had, so the template file is not read: the page
        /// is made from the paper size and orientation the name asks for (Form&lt;paper&gt;Horizontal.cfx
        /// or Form&lt;paper&gt;Vertical.cfx with paper A3, A4, A5, B4 or B5).
        /// </summary>
        public CnForm OpenForm(string fileName)
        {
            CnFontResolver.Install();
            return CnForm.FromName(this, fileName);
        }

        /// <summary>Starts a job; forms printed out from now on become its pages.</summary>
        public void StartJob(CnJob job)
        {
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }
            job.Start();
            CurrentJob = job;
        }

        /// <summary>Aborts a job still running (an ended job stays as written).</summary>
        public void Dispose()
        {
            if (CurrentJob != null)
            {
                CurrentJob.Abort();
                CurrentJob = null;
            }
        }
    }
}
