/*
 * Serves a task's definition through a runtime view controller and reads its formula schemes
 * directly from the database of the context given to the constructor. QueryTaskDefine passes
 * straight through to that controller. GetAllFormulaSchemeDefines queries SYS_FORMULA_SCHEME
 * through the context's Dao and builds one scheme per row, or returns an empty list when the table
 * is absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>
    /// The task, form and region definitions as the user of a context reads them. The tree defines
    /// no rights on tasks, so every task is readable.
    /// </summary>
    public interface IRunTimeViewCtlWithAuthority
    {
        TaskDefine QueryTaskDefine(int taskId);
        /// <summary>The formula schemes of a task (none where the database keeps no SYS_FORMULA_SCHEME).</summary>
        ICollection<FormulaSchemeDefine> GetAllFormulaSchemeDefines(int taskId);
    }

    internal class RunTimeViewCtlWithAuthority : IRunTimeViewCtlWithAuthority
    {
        /// <summary>
        /// Field initializers run before the constructor, so each instance gets its controller from
        /// a new manager when it is built.
        /// </summary>
        private readonly IRunTimeViewController _views = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
        private readonly IContext _context;

        public RunTimeViewCtlWithAuthority(IContext context)
        {
            _context = context;
        }

        public TaskDefine QueryTaskDefine(int taskId)
        {
            return _views.QueryTaskDefine(taskId);
        }

        public ICollection<FormulaSchemeDefine> GetAllFormulaSchemeDefines(int taskId)
        {
            List<FormulaSchemeDefine> schemes = new List<FormulaSchemeDefine>();
            // The Dao is read from the stored context on each call, so a null context passed to
            // the constructor fails here.
            IDao dao = _context.Dao;
            // Checking for the table first means a database without it yields an empty list
            // instead of a query error.
            if (!dao.ExistsTable("SYS_FORMULA_SCHEME"))
                return schemes;
            using (IDaReader reader = dao.ExecuteReader("select * from SYS_FORMULA_SCHEME where TaskID = @t order by ID",
                dao.CreateParameter("t", DbType.Int32, taskId)))
            {
                while (reader.Read())
                {
                    // TaskID comes from the argument because the loop copies only six columns.
                    // Members such as Description or UseBalance keep their defaults.
                    FormulaSchemeDefine scheme = new FormulaSchemeDefine { TaskID = taskId };
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Null columns are skipped, so the matching member keeps its default
                        // (false, 0 or null).
                        if (reader.IsDBNull(i))
                            continue;
                        object value = reader.GetValue(i);
                        // Upper-casing matches column names without regard to case. Columns not
                        // listed are ignored.
                        switch (reader.GetName(i).ToUpperInvariant())
                        {
                            case "ID": scheme.ID = Convert.ToInt32(value); break;
                            case "TITLE": scheme.Title = Convert.ToString(value); break;
                            // The flags are stored as numbers, and any nonzero value reads as
                            // true; for example, 2 gives true and 0 gives false.
                            case "AUTOEXECUTE": scheme.AutoExecute = Convert.ToInt32(value) != 0; break;
                            case "LISTINMENU": scheme.ListInMenu = Convert.ToInt32(value) != 0; break;
                            case "USECALCULATE": scheme.UseCalculate = Convert.ToInt32(value) != 0; break;
                            case "USECHECK": scheme.UseCheck = Convert.ToInt32(value) != 0; break;
                        }
                    }
                    // The query orders rows by ID, so the list follows scheme ID.
                    schemes.Add(scheme);
                }
            }
            return schemes;
        }
    }
}
