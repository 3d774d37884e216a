using System.Collections.Generic;
using WindowsInstaller;

namespace IxriLin
{
    partial class MsiFileComparer
    {
        /// <summary>
        /// Every row of the package's file table query; an empty list when the query fails.
        /// </summary>
        internal List<Record> QuerySelectOnDatabase(WindowsInstallerHelper database)
        {
            return database.GetTableRecords(database.MsiDatabase, FileTableSql);
        }
    }
}
