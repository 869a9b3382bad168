/*
 * One terminal's activity counters for one date, kept as public lower-case fields: web, IM and
 * mail counts with durations, sensitive counts, leak counts split by web and USB, and document,
 * file-operation, screenshot and print totals.
 */
using System;

namespace HyperWebServer.Model.Global.stat
{
    class EventUserCounterModel
    {
        public string uid;
        public DateTime date;
        public int network;
        public int webcount;
        public int websensitive;
        public int webduration;
        public int imcount;
        public int imsensitive;
        public int imduration;
        public int mailcount;
        public int mailduration;
        public int leakcount;
        public int leaksensitive;
        public int leakwebcount;
        public int leakwebsensitive;
        public int leakusbcount;
        public int leakusbsensitive;
        public int doccount;
        public int fileopercount;
        public int screenshotcount;
        public int printcount;
        public int printsensitive;
    }
}
