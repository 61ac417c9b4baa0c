/*
 * Business layer between Main and DBLayer: it fixes the target version, passes version reads and
 * writes, table setup and raw SQL through to DBLayer, and builds the ordered list of upgrade
 * scripts. LoadAllScripts returns the Script array and also fills Version.VersionTree with each
 * version's position in that array. It must therefore run before Version.GetVersionOrderIndex is
 * used, and only once, because Hashtable.Add throws on a key that is already present.
 * CreateKitNumberMap copies radio family and certification columns from the kit-number map onto
 * battery rows, then tries a prefix match for batteries still left unmatched.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FleetDatabaseUpgrade
{
    class Biz
    {
        /// <summary>
        /// The result has to be a key that LoadAllScripts registers. "4.0" is Version.V40 at index
        /// 13, the last entry, so Main ends the upgrade chain at the final script.
        /// </summary>
        public static string GetTargetVersion()
		{
			return "4.0";
		}
		
        public static string GetDBVersion()
        {
            return DBLayer.GetDBVersion();
        }

        public static void InitiDatabase()
        {
            DBLayer.InitiDatabase();
        }

        public static void UpdateVersion(string versionNumber)
        {
            DBLayer.UpdateVersion(versionNumber);
        }

        /// <summary>
        /// The number passed to VersionTree.Add must equal the Script's position in scriptlist,
        /// because Main uses it to index the returned array; inserting a version means shifting
        /// every later number by one. A null table file name gives a step with no table changes,
        /// only the stored procedure and function rebuild. Each Script reads its embedded resources
        /// in its constructor.
        /// </summary>
        public static Script[] LoadAllScripts()
        {
            List<Script> scriptlist = new List<Script>();
            scriptlist.Add(new Script(null, "V1_1.Rebuild_SP_and_Function.sql", Version.V11));
            Version.VersionTree.Add(Version.V11, 0);

            scriptlist.Add(new Script("V1_2.UpgradeScript_for_Table.sql", "V1_2.Rebuild_SP_and_Function.sql", Version.V12));
            Version.VersionTree.Add(Version.V12, 1);

            scriptlist.Add(new Script(null, "V1_3.Rebuild_SP_and_Function.sql", Version.V13));
            Version.VersionTree.Add(Version.V13, 2);

            
                        scriptlist.Add(new Script(null, "V1_4.Rebuild_SP_and_Function.sql", Version.V14));
                        Version.VersionTree.Add(Version.V14, 3);

            scriptlist.Add(new Script(null, "V1_5.Rebuild_SP_and_Function.sql", Version.V15));
            Version.VersionTree.Add(Version.V15, 4);


            scriptlist.Add(new Script("V2_0.UpgradeScript_for_Table.sql", "V2_0.Rebuild_SP_and_Function.sql", Version.V20));
            Version.VersionTree.Add(Version.V20, 5);


                        scriptlist.Add(new Script("V2_1.UpgradeScript_for_Table.sql", "V2_1.Rebuild_SP_and_Function.sql", Version.V21));
                        Version.VersionTree.Add(Version.V21, 6);

            scriptlist.Add(new Script("V3_0.UpgradeScript_for_Table.sql", "V3_0.Rebuild_SP_and_Function.sql", Version.V30));
            Version.VersionTree.Add(Version.V30, 7);

            scriptlist.Add(new Script(null, "V3_1.Rebuild_SP_and_Function.sql", Version.V31));
            Version.VersionTree.Add(Version.V31, 8);

            scriptlist.Add(new Script(null, "V3_2.Rebuild_SP_and_Function.sql", Version.V32));
            Version.VersionTree.Add(Version.V32, 9);

            scriptlist.Add(new Script(null, "V3_3.Rebuild_SP_and_Function.sql",Version.V33));
            Version.VersionTree.Add(Version.V33, 10);

            // The 3.4 files are registered under the key "3.4.1", so a database that reports
            // exactly "3.4" is not found in VersionTree.
            scriptlist.Add(new Script(null, "V3_4.Rebuild_SP_and_Function.sql",Version.V341));
            Version.VersionTree.Add(Version.V341, 11);

            scriptlist.Add(new Script("V3_5.UpgradeScript_for_Table.sql", "V3_5.Rebuild_SP_and_Function.sql", Version.V351));
			Version.VersionTree.Add(Version.V351, 12);

			scriptlist.Add(new Script(null, "V4_0.Rebuild_SP_and_Function.sql", Version.V40));
			Version.VersionTree.Add(Version.V40, 13);

            return scriptlist.ToArray();
        }
        public static void RunScript(string script)
        {
            DBLayer.RunScript(script);
        }
        /// <summary>
        /// The first statement copies the family id and six flags from RadioFamilyKitNumber onto
        /// each battery with a matching kitn. The second sets radiofamilyid to 0 where kitn has no
        /// map row, which is the set GetUnknownBattery reads next. Errors from this statement reach
        /// the caller, while errors in the prefix pass are swallowed.
        /// </summary>
        public static void CreateKitNumberMap()
        {
            DBLayer.RunScript("update a set a.RadioFamilyId= b.RadioFamilyId, a.FM = b.FM, a.TIA4950 = b.TIA4950, a.UL2504Div2 = b.UL2504Div2, a.CSA157 = b.CSA157, a.ATEX = b.ATEX, a.NFPA = b.NFPA from dbo.battery a,dbo.RadioFamilyKitNumber b where a.kitn=b.kitn;update dbo.battery set radiofamilyid=0 where kitn not in (select kitn from dbo.RadioFamilyKitNumber)");
            try
            {
                UpdateSimilarBattery();
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each unknown kit number, the search uses the text up to its last digit, takes the
        /// alphabetically first map row whose kitn starts with that prefix, and copies that row's
        /// values onto batteries with the exact kit number. Both values have their single quotes
        /// doubled because they are formatted into SQL text. Example: "AB123C" gives the search
        /// kitn like 'AB123%'.
        /// </summary>
        private static void UpdateSimilarBattery()
        {

            DataSet ds = DBLayer.GetUnknownBattery();
            const string sqlTemplate = @"
Declare @RadioFamilyid int
Declare @FM bit, @TIA4950 bit, @UL2504Div2 bit, @CSA157 bit, @ATEX bit, @NFPA bit
select top 1 @RadioFamilyid=RadioFamilyid ,@FM=FM, @TIA4950=TIA4950, @UL2504Div2=UL2504Div2, @CSA157=CSA157, @ATEX=ATEX, @NFPA=NFPA from dbo.radiofamilykitnumber where kitn like '{0}%' order by kitn asc
if @RadioFamilyid is not null
update battery set radiofamilyid=@RadioFamilyid, FM=@FM, TIA4950=@TIA4950, UL2504Div2=@UL2504Div2, CSA157=@CSA157, ATEX=@ATEX, NFPA=@NFPA where kitn='{1}'";
            string prekit = string.Empty;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A DBNull kitn turns into "" and is skipped. prekit skips a value equal to the
                // previous row's trimmed value.
                if (dr["kitn"] != null && dr["kitn"].ToString().Trim().Length > 0 && prekit != dr["kitn"].ToString().Trim())
                {
                    prekit = dr["kitn"].ToString().Trim();
                    string similarKitn = GetSimilarKitn(prekit);
                    DBLayer.RunScript(string.Format(sqlTemplate, similarKitn.Replace("'", "''"), prekit.Replace("'", "''")));
                }
            }

        }

        /// <summary>
        /// Scans from the end for the last digit and returns everything up to and including it:
        /// "AB123C" has its last digit at index 4, giving "AB123". With no digit, or a digit only
        /// at index 0 ("5XYZ"), pos stays 0 and the input comes back whole; empty input comes back
        /// empty.
        /// </summary>
        private static string GetSimilarKitn(string kitnumber)
        {
            int pos = 0;
            if (kitnumber.Length > 0)
            {
                Char[] chars = kitnumber.ToCharArray();
                for (int i = (chars.Length - 1); i >= 0; i--)
                {
                    if (Char.IsNumber(chars[i]))
                    {
                        pos = i;
                        break;
                    }
                }

                if (pos == 0)
                {
                    return kitnumber;
                }
                else
                {
                    return kitnumber.Substring(0, pos + 1);
                }
            }
            else
            {
                return kitnumber;
            }
        }
    }
}
