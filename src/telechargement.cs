/*
 * Plain data holder that gives each entry its own Worker, a path, size and counters that start at
 * 0 and 1.
 */
using System;

namespace DownloadReplay
{
    public class telechargement
    {
        public programme _prog;
        public string chemin = "";
        public int val = 0;
        public int max = 1;
        public DateTime date_derniere_actualisation = DateTime.Now;
        public long size = 0;
        public Worker workerObject = new Worker();
    }
}
