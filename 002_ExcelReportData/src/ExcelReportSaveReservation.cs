/*
 * Reserves a save path for an Excel report and holds a lock file in the target folder until the
 * reservation is disposed. Acquire checks the built path, creates its folder, takes the lock, and
 * then resolves the final path while the lock is held. Dispose closes the lock.
 */
using System;
using System.IO;
using System.Threading;

namespace ExcelReportData
{
    public sealed class ExcelReportSaveReservation : IDisposable
    {
        /// <summary>
        /// Null when no lock is held. Dispose swaps it out, so it is closed once.
        /// </summary>
        private FileStream reservation;

        public string Path { get; private set; }

        private ExcelReportSaveReservation(FileStream reservation, string path)
        {
            this.reservation = reservation;
            this.Path = path;
        }

        public static ExcelReportSaveReservation Acquire(
            ExcelReportSavePolicy policy,
            string workbookName,
            DateTime reportDate,
            DateTime saveTime)
        {
            ExcelReportSavePathResult pathResult =
                ExcelReportSavePathResolver.Build(policy, workbookName, reportDate, saveTime);
            if (!pathResult.Success)
                throw new IOException("Invalid auto save path: " + pathResult.Error);

            string folderPath = System.IO.Path.GetDirectoryName(pathResult.Path);
            Directory.CreateDirectory(folderPath);
            // FileShare.None and the lock on the first byte make this the lock: a second save in
            // the same folder, in this process or another, throws IOException while it is held.
            FileStream stream = new FileStream(System.IO.Path.Combine(
                folderPath,
                ".autobase-excelreport-save.lock"),
                FileMode.OpenOrCreate,
                FileAccess.ReadWrite,
                FileShare.None);
            try
            {
                stream.Lock(0, 1);
                // Resolved again while the lock is held, after Build has already checked the
                // policy.
                ExcelReportSavePathResult result =
                    ExcelReportSavePathResolver.Resolve(policy, workbookName, reportDate, saveTime);
                // If the target already exists, this returns a reservation with no stream, so the
                // finally block releases the lock at once.
                if (result.Error == ExcelReportSavePathError.TargetExists && File.Exists(pathResult.Path))
                    return new ExcelReportSaveReservation(null, "");
                if (!result.Success)
                    throw new IOException("Auto save rejected: " + result.Error);

                ExcelReportSaveReservation reserved = new ExcelReportSaveReservation(stream, result.Path);
                // Ownership passes to the reservation. Clearing the local stops finally from
                // closing the lock.
                stream = null;
                return reserved;
            }
            finally
            {
                if (stream != null) stream.Dispose();
            }
        }

        public void Dispose()
        {
            // Exchange makes a second or concurrent Dispose see null, so the stream is disposed
            // only once.
            FileStream stream = Interlocked.Exchange(ref reservation, null);
            if (stream != null) stream.Dispose();
        }
    }
}
