/*
 * Holds the mutable state of one lead-collection run in a single object that the rest of the
 * program reads and writes through plain get/set properties. The constructor gives every field a
 * starting value: empty strings, fresh empty lists, zero counters, page and scroll position 1, and
 * a UTC timestamp. SetData later swaps in whole result and log lists and refreshes that timestamp.
 * Nothing here validates values or takes a lock, so callers are responsible for ranges and for
 * ordering any updates made from several threads.
 */
namespace Obsalin
{
    using System;
    using System.Diagnostics;
    using System.Collections.Generic;

    public class AppSession
    {
        /// <summary>
        /// Each backing field has this attribute, which hides it from debugger variable windows so
        /// only the matching property appears there. It has no effect at run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string name;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string lastProcess;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string searchKeyword;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string category;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int targetLimit;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isDebug;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isLoadImage;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int page;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int scrollKe;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isProcessing;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isStopScroll;
        /// <summary>
        /// The settings object passed to the constructor is stored by reference, so later changes
        /// made through that object are visible through Cfg.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AppSettings cfg;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<LeadTarget> targets;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Lead> results;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Log> logs;
        /// <summary>
        /// Both id lists start empty, and nothing in this class adds to them, reads them or
        /// compares them with each other. Keeping them filled and consistent is the caller's job.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> listIds;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<string> listIdsStr;
        /// <summary>
        /// The three counters start at zero and are never changed by this class. Code that inserts,
        /// updates or skips a record must increment the matching counter itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int jmlInsert;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int jmlUpdate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int jmlIgnored;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime lastUpdate;

        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string LastProcess
        {
            get { return this.lastProcess; }
            set { this.lastProcess = value; }
        }

        public string SearchKeyword
        {
            get { return this.searchKeyword; }
            set { this.searchKeyword = value; }
        }

        public string Category
        {
            get { return this.category; }
            set { this.category = value; }
        }

        public int TargetLimit
        {
            get { return this.targetLimit; }
            set { this.targetLimit = value; }
        }

        public bool IsDebug
        {
            get { return this.isDebug; }
            set { this.isDebug = value; }
        }

        public bool IsLoadImage
        {
            get { return this.isLoadImage; }
            set { this.isLoadImage = value; }
        }

        public int Page
        {
            get { return this.page; }
            set { this.page = value; }
        }

        public int ScrollKe
        {
            get { return this.scrollKe; }
            set { this.scrollKe = value; }
        }

        public bool IsProcessing
        {
            get { return this.isProcessing; }
            set { this.isProcessing = value; }
        }

        public bool IsStopScroll
        {
            get { return this.isStopScroll; }
            set { this.isStopScroll = value; }
        }

        public AppSettings Cfg
        {
            get { return this.cfg; }
            set { this.cfg = value; }
        }

        /// <summary>
        /// The setter replaces the list reference rather than copying its items, so anyone still
        /// holding the old list keeps seeing the old contents.
        /// </summary>
        public List<LeadTarget> Targets
        {
            get { return this.targets; }
            set { this.targets = value; }
        }

        public List<Lead> Results
        {
            get { return this.results; }
            set { this.results = value; }
        }

        public List<Log> Logs
        {
            get { return this.logs; }
            set { this.logs = value; }
        }

        public List<string> ListIds
        {
            get { return this.listIds; }
            set { this.listIds = value; }
        }

        public List<string> ListIdsStr
        {
            get { return this.listIdsStr; }
            set { this.listIdsStr = value; }
        }

        public int JmlInsert
        {
            get { return this.jmlInsert; }
            set { this.jmlInsert = value; }
        }

        public int JmlUpdate
        {
            get { return this.jmlUpdate; }
            set { this.jmlUpdate = value; }
        }

        public int JmlIgnored
        {
            get { return this.jmlIgnored; }
            set { this.jmlIgnored = value; }
        }

        public DateTime LastUpdate
        {
            get { return this.lastUpdate; }
            set { this.lastUpdate = value; }
        }

        /// <summary>
        /// Each session gets its own new empty lists, so two sessions created here never share a
        /// collection. The settings object is the only thing they can share. The text fields start
        /// as empty strings rather than null, so callers can test or concatenate them before any
        /// value is assigned.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // The default limit is 10. No upper or lower bound is enforced, so zero or negative
            // values are stored exactly as given.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and ScrollKe both count from 1, not 0, so the first page or scroll step is
            // number 1.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            // The time is stored in UTC. Compare it against DateTime.UtcNow, not local time, or
            // elapsed-time checks will be off by the local UTC offset.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Replaces the result and log lists wholesale instead of merging into them, and accepts
        /// null as is. Counters and id lists are left untouched, and LastUpdate is refreshed even
        /// if the same lists are passed back in.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // The two assignments and the timestamp are separate steps with no lock, so a reader
            // on another thread can briefly see the new Results alongside the old Logs.
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
