/*
 * Fills one table of a typed data set with filler rows. InitEmptyTable clears the chosen table and
 * adds size rows whose single identifying column counts down from int.MaxValue, with "aa" in every
 * other column.
 */
namespace GuardianManager
{
    class DBUtils
    {
        /// <summary>
        /// With size 0 or negative the loop never runs and the table is only cleared; an unknown tn
        /// leaves every table untouched.
        /// </summary>
        public static void InitEmptyTable(int size, DataSet ds, TableName tn)
        {
            switch (tn)
            {
                case TableName.EventManager:
                    ds.EventManager.Clear();
                    for (int i = 0; i < size; i++)
                    {
                        // The descending values keep rows distinct: size 3 gives "2147483647",
                        // "2147483646", "2147483645".
                        ds.EventManager.AddEventManagerRow((int.MaxValue - i).ToString(),
                                                                 "aa",
                                                                 "aa",
                                                                 "aa",
                                                                 "aa",
                                                                 "aa");
                    }
                    return;
                case TableName.Account:
                    ds.Account.Clear();
                    for (int i = 0; i < size; i++)
                    {
                        // In Account rows the counted value goes in the fifth argument rather than
                        // the first.
                        ds.Account.AddAccountRow("aa",
                                                 "aa",
                                                 "aa",
                                                 "aa",
                                                 (int.MaxValue - i).ToString(),
                                                 "aa");
                    }
                    return;
                case TableName.AuthHistory:
                    ds.AuthHistory.Clear();
                    for (int i = 0; i < size; i++)
                    {
                        ds.AuthHistory.AddAuthHistoryRow((int.MaxValue - i).ToString(),
                                                 "aa",
                                                 "aa",
                                                 "aa",
                                                 "aa",
                                                 "aa");
                    }
                    return;
                default:
                    return;
            }

        }
    }
}
