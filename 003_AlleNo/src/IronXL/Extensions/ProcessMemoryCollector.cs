/*
 * Records one value read from a looked-up hknywe object. It then totals four memory counters over
 * every process returned by Process.GetProcesses and records each total through sxtvau.hbbsqp.
 */
using System.Diagnostics;
namespace IronXL.Extensions {
    internal sealed class ProcessMemoryCollector : hknyxa {
        public ProcessMemoryCollector(hknyzh section) : base(section) {
        }
        public override void wvylod() {
            // Because of the as cast, the method ends before recording anything both when the
            // lookup returns null and when it returns another type.
            hknywe hknywe = hknywi.kytmnu.yewtlx(typeof(hknywe)) as hknywe;
            if (hknywe == null) {
                return;
            }
            sxtvau.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 60360), hkocwy.eudxrm(845)), hknywe.povhqd);
            long workingSet = 0;
            long privateBytes = 0;
            long pagedMemory = 0;
            long pagedSystemMemory = 0;
            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++) {
                Process process = processes[i];
                // A getter throws if its process has exited or can't be read, and the catch skips
                // that process. Sums already added before the throw stay in, for example a working
                // set counted before PrivateMemorySize64 failed.
                try {
                    workingSet += process.WorkingSet64;
                    privateBytes += process.PrivateMemorySize64;
                    pagedMemory += process.PagedMemorySize64;
                    pagedSystemMemory += process.PagedSystemMemorySize64;
                } catch {
                }
            }
            sxtvau.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 60725), hkocwy.eudxrm(480)), workingSet);
            sxtvau.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 57502), hkocwy.eudxrm(846)), pagedMemory);
            sxtvau.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 61456), hkocwy.eudxrm(847)), pagedSystemMemory);
            sxtvau.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 60058), hkocwy.eudxrm(848)), privateBytes);
        }
    }
}
