/*
 * Maps configuration tags to the dependency handler that processes them, each tag paired with one
 * kind of dependency. The constructor stores the XML handling object and then calls Setup, which
 * builds a single TrunkingSystemHandler over that object and registers it under every tag with a
 * Value, Applicability or ValueApplicability type. GetDependencyHandler answers a lookup only when
 * both the tag and its registered type match. GetDependencyDict exposes the whole table. Within
 * this class the table is filled only once, in Setup.
 */
using System;
using System.Collections.Generic;
using phoenix_cpservices;
using custom_exception;

namespace phoenix_cpservices.Dependency
{
    public class TrunkingManager
    {
        #region Fields

        /// <summary>
        /// Set by the constructor before Setup runs, because Setup passes it on to the handler it
        /// creates.
        /// </summary>
        private CCPXmlHandling cpXmlHandling;

        /// <summary>
        /// One handler instance shared by every entry in the table, so each tag resolves to the
        /// same object.
        /// </summary>
        private DependencyHandler handlerTrunkingSystem;

        /// <summary>
        /// Fills the table. The dictionary already exists here because field initializers run
        /// before the constructor body, even though its declaration comes later in the class.
        /// </summary>
        private void Setup()
        {
            // Built from cpXmlHandling, so this relies on the constructor having assigned that
            // field first; otherwise the handler would receive null.
            handlerTrunkingSystem = new TrunkingSystemHandler(cpXmlHandling);

            // Assignment through the indexer overwrites any earlier entry for the same key instead
            // of throwing, so a repeated tag keeps only its last registration.
            dependencyDictionary["TRKS_HMSYSID"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKP_TSITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_CVRGTY"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKS_RMEN"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKPAGTGFLELH_FSTY"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKPAGTGFLELH_FSPERSFPEN"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKPAGTGFLELH_FSAGPSEN"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKPAGTGFLELL_FSTGPSEN"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            // Registered as ValueApplicability. Because lookups compare types exactly, asking for
            // this tag with Value or with Applicability returns null.
            dependencyDictionary["TRKS_TRKCHANBANDW"] = new DependencyInfo(DependencyType.ValueApplicability, handlerTrunkingSystem);
            dependencyDictionary["TRKS_HMINDID"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_RSSIAGTHR"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_RSSIPATHR"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_RSSIGVTHR"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_RSSIVETHR"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_FLTCONSK1"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_FLTCONSK2"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_FLTCONSK3"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_FLTTHRCONST1"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_FLTTHRCONST2"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSZE_FLTTHRCONST3"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKEP_EMERTY"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKEP_EMERCONACKREQ"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKEP_EMERHOTMICEN"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKP_SLITEM"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
            dependencyDictionary["TRKP_TPPSSLITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKP_TPAGTGFLITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_PHONESYS"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_TSSALITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_TSMALITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_TSSITEALITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_TSCCLITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKP_TGLSTEN"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_ATGTGPER"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_DYNTGPER"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            // Entries from here on use tags without the TRK prefix, but they are handled by the
            // same trunking handler.
            dependencyDictionary["SCANLSTELH_TRKSYSITEM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["PHNUCLELL_CALLID"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["DTMFCLELL_ACCCODE"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["DTMFCLELL_DEACCCODE"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["SR_SUSPALLSCAN"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSCCLELL_TXFREQ"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKSCCLELL_RXFREQ"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKPAGTGFLELL_TGIDNUM"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKPAGTGFLELL_TGIDNUMDEC"] = new DependencyInfo(DependencyType.Value, handlerTrunkingSystem);
            dependencyDictionary["TRKS_PPSPT"] = new DependencyInfo(DependencyType.Applicability, handlerTrunkingSystem);
        }

        /// <summary>
        /// Keyed by tag with the default string comparer, so lookups are case-sensitive:
        /// "trks_hmsysid" does not find "TRKS_HMSYSID".
        /// </summary>
        private Dictionary<string, DependencyInfo> dependencyDictionary = new Dictionary<string, DependencyInfo>();

        #endregion Fields

        #region Constructor

        /// <summary>
        /// The XML handling object is the only input. All registrations are made here, so the table
        /// is complete as soon as construction returns.
        /// </summary>
        public TrunkingManager(CCPXmlHandling cpXmlHandling)
        {
            this.cpXmlHandling = cpXmlHandling;
            // Must follow the assignment above.
            Setup();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Returns the handler only when the tag is registered and its stored type equals depType.
        /// Example: ("TRKS_RMEN", Applicability) returns the shared handler, while ("TRKS_RMEN",
        /// Value) and any unknown tag return null. Callers must check for null.
        /// </summary>
        public DependencyHandler GetDependencyHandler(string tag, DependencyType depType)
        {
            // Checking ContainsKey first keeps the indexer from throwing KeyNotFoundException for
            // tags that are not in the table.
            if (dependencyDictionary.ContainsKey(tag) && dependencyDictionary[tag].Type == depType)
            {
                return dependencyDictionary[tag].Handler;
            }

            // Covers both an unknown tag and a known tag with a different dependency type; the
            // caller cannot tell these two cases apart.
            return null;
        }

        public Dictionary<string, DependencyInfo> GetDependencyDict()
        {
            // Returns the live dictionary, not a copy, so any entry a caller adds or removes also
            // changes what GetDependencyHandler finds.
            return dependencyDictionary;
        }

        #endregion Public Methods
    }
}
